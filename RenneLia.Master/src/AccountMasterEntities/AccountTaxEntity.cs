/*
 * Holds one account's tax setup: duty type and tax class ids with their linked entities, a tax
 * percentage, an HSNCode string and three optional short codes.
 */
using RenneLia.CommonEntities;
using System;

namespace RenneLia.Master.AccountMasterEntities
{
    public class AccountTaxEntity : AccountBaseEntity
    {
        public Guid AccountId { get; set; }
        public short TaxDutyTypeId { get; set; }
        public int TaxClassId { get; set; }
        /// <summary>
        /// Non-nullable, so an unset percentage reads as zero.
        /// </summary>
        public decimal TaxPercentage { get; set; }
        public string HSNCode { get; set; }
        public short? GSTReverseChargeType { get; set; }
        public short? GSTITCEligibility { get; set; }
        public short? TaxabilityType { get; set; }
        public virtual DutyTaxClassEntity DutyTaxClass { get; set; }
        public virtual DutyTaxTypeEntity DutyTaxType { get; set; }
    }
}
