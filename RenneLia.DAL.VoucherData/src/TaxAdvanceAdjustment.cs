/*
 * Records a taxed advance against an account: the amount, tax rate, reference number and date, a
 * debit flag and a serial number. It also holds optional links to up to two voucher line items and
 * to a sale it was adjusted against.
 */
using System;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public class TaxAdvanceAdjustment
    {
        public System.Guid AdvanceId { get; set; }
        public System.Guid AccountId { get; set; }
        public Nullable<System.Guid> VoucherLineItemId { get; set; }
        public Nullable<System.Guid> RefundVoucherLineItemId { get; set; }
        public Nullable<System.Guid> AdjustedSalesId { get; set; }
        public string RefNumber { get; set; }
        public System.DateTime RefDate { get; set; }
        public decimal Amount { get; set; }
        public decimal TaxPercentage { get; set; }
        public short SerialNumber { get; set; }
        public bool IsDebit { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual Sale Sale { get; set; }
        /// <summary>
        /// VoucherLineItem and VoucherLineItem1 match the two nullable line-item Ids above. The
        /// mapping sets which navigation follows VoucherLineItemId and which follows
        /// RefundVoucherLineItemId.
        /// </summary>
        public virtual VoucherLineItem VoucherLineItem { get; set; }
        public virtual VoucherLineItem VoucherLineItem1 { get; set; }
    }
}
