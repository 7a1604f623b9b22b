/*
 * Stores per-account trading options keyed by AccountId: advance and bill-adjustment flags, credit
 * limit and days, charges after due, and CST and VAT numbers. DealerTypeId pairs with the
 * TaxDealerType reference, and every option may be null.
 */
using System;

namespace RenneLia.DAL.GistData
{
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
    
        public virtual Account Account { get; set; }
        public virtual TaxDealerType TaxDealerType { get; set; }
    }
}
