/*
 * Records one extra charge or deduction against a transaction of a given voucher type, naming the
 * account and amount.
 */
using System;

namespace RenneLia.DAL.GistData
{
    public partial class PurchaseSalesExpence
    {
        public System.Guid Id { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid TransactionId { get; set; }
        public short VoucherTypeId { get; set; }
        public System.Guid AccountId { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// LessAmount is stored beside Amount without changing it; the sign of Amount is whatever
        /// the caller set.
        /// </summary>
        public bool LessAmount { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        /// <summary>
        /// The three calculation fields are nullable and not checked against Amount.
        /// </summary>
        public Nullable<bool> CalculateOnBasic { get; set; }
        public Nullable<bool> IsPercentage { get; set; }
        public Nullable<decimal> Percentage { get; set; }
        public virtual Account Account { get; set; }
        public virtual VoucherType VoucherType { get; set; }
    }
}
