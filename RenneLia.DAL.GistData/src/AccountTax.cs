/*
 * Gives an account one tax duty type, tax class and percentage, keyed by AccountId. TaxDutyTypeId
 * and TaxClassId pair with the DutyTaxType and DutyTaxClass references.
 */
using System;

namespace RenneLia.DAL.GistData
{
    public class AccountTax
    {
        public System.Guid AccountId { get; set; }
        public short TaxDutyTypeId { get; set; }
        public int TaxClassId { get; set; }
        public decimal TaxPercentage { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual DutyTaxClass DutyTaxClass { get; set; }
        public virtual DutyTaxType DutyTaxType { get; set; }
    }
}
