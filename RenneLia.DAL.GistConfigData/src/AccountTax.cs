/*
 * Holds the tax settings of one account: duty type, tax class, percentage, HSN code and three
 * optional GST-related codes, with references to the account and to its DutyTaxClass.
 */
using System;

namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    public partial class AccountTax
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
    }
}
