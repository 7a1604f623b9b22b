/*
 * Holds one account's tax settings: duty type, tax class, percentage, HSN code and GST options,
 * with references to the account and its product tax type.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    
    public partial class AccountTax
    {
        public System.Guid AccountId { get; set; }
        public short TaxDutyTypeId { get; set; }
        public int TaxClassId { get; set; }
        /// <summary>
        /// Non-nullable, so an unset percentage reads as 0 rather than null.
        /// </summary>
        public decimal TaxPercentage { get; set; }
        public string HSNCode { get; set; }
        public Nullable<short> GSTReverseChargeType { get; set; }
        public Nullable<short> GSTITCEligibility { get; set; }
        public Nullable<short> TaxabilityType { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual ProductTaxType ProductTaxType { get; set; }
    }
}
