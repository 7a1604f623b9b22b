/*
 * Holds an account's tax setup keyed by AccountId. It links a required duty/tax type and tax class
 * with a percentage and HSN code, plus optional codes for reverse charge, input credit eligibility
 * and taxability.
 */
namespace RenneLia.DAL.AccMasterData.AccMasterEntities
{
    using System;
    
    public class AccountTax
    {
        public System.Guid AccountId { get; set; }
        public short TaxDutyTypeId { get; set; }
        public int TaxClassId { get; set; }
        public decimal TaxPercentage { get; set; }
        public string HSNCode { get; set; }
        public Nullable<short> GSTReverseChargeType { get; set; }
        public Nullable<short> GSTITCEligibility { get; set; }
        public Nullable<short> TaxabilityType { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual DutyTaxClass DutyTaxClass { get; set; }
        public virtual DutyTaxType DutyTaxType { get; set; }
    }
}
