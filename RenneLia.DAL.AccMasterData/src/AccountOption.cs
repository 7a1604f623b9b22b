/*
 * Holds per-account trading options keyed by AccountId. These cover advance and bill adjustment
 * flags, credit limit and days, charges after the due date, an optional dealer type linked to
 * TaxDealerType, tax registration numbers, and a blacklist flag.
 */
namespace RenneLia.DAL.AccMasterData.AccMasterEntities
{
    using System;
    
    public class AccountOption
    {
        public System.Guid AccountId { get; set; }
        public Nullable<bool> Advance { get; set; }
        public Nullable<bool> BillAdjustment { get; set; }
        public Nullable<decimal> CreditLimit { get; set; }
        public Nullable<short> CreditDays { get; set; }
        public Nullable<decimal> ChargesAfterDue { get; set; }
        public Nullable<short> DealerTypeId { get; set; }
        public string CSTNo { get; set; }
        public string LstVATNo { get; set; }
        public bool BlackList { get; set; }
        public string ServiceTaxNumber { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual TaxDealerType TaxDealerType { get; set; }
    }
}
