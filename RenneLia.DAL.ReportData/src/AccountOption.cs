/*
 * Holds per-account credit and dealer options: advance and bill-adjustment flags, credit limit and
 * days, charges after the due date, dealer type and registration numbers, with references to the
 * account and dealer type.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    
    public partial class AccountOption
    {
        public System.Guid AccountId { get; set; }
        public Nullable<bool> Advance { get; set; }
        public Nullable<bool> BillAdjustment { get; set; }
        public Nullable<decimal> CreditLimit { get; set; }
        /// <summary>
        /// A nullable short, so null means no value is set and the largest possible number of days
        /// is 32767.
        /// </summary>
        public Nullable<short> CreditDays { get; set; }
        public Nullable<decimal> ChargesAfterDue { get; set; }
        public Nullable<short> DealerTypeId { get; set; }
        public string CSTNo { get; set; }
        public string LstVATNo { get; set; }
        /// <summary>
        /// Non-nullable, so a new instance reads false here.
        /// </summary>
        public bool BlackList { get; set; }
        public string ServiceTaxNumber { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual TaxDealerType TaxDealerType { get; set; }
    }
}
