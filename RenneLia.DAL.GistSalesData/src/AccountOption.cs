/*
 * Keeps credit and tax settings for one account, such as credit limit and days, late charges,
 * dealer type, tax numbers and a blacklist flag. It links to its Account and to a TaxDealerType.
 */
namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    using System;

    public class AccountOption
    {
        public System.Guid AccountId { get; set; }
        public Nullable<bool> Advance { get; set; }
        public Nullable<bool> BillAdjustment { get; set; }
        /// <summary>
        /// The limit, the days and the late charges are all nullable. Null means no value was set,
        /// and callers must not read it as zero.
        /// </summary>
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
