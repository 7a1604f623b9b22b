/*
 * Holds credit and tax options for one account: credit limit and days, charges after due, dealer
 * type, tax registration numbers and a blacklist flag.
 */
namespace RenneLia.DAL.SyncPayData.QuickPayDBEntities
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
        /// <summary>
        /// BlackList is a plain bool and reads false on a new instance, unlike the nullable Advance
        /// and BillAdjustment flags.
        /// </summary>
        public bool BlackList { get; set; }
        public string ServiceTaxNumber { get; set; }
    
        public virtual Account Account { get; set; }
    }
}
