/*
 * One bill adjustment tied to a voucher line item. It names the business, voucher type, voucher,
 * line item, adjust type and account, plus an optional pending bill, the adjusted amount and the
 * ForceMarkPaid and IsDebit flags.
 */
using System;

namespace RenneLia.DAL.GistData
{
    public class VoucherBillAdjustment
    {
        public System.Guid Id { get; set; }
        public System.Guid BusinessId { get; set; }
        public short VoucherTypeId { get; set; }
        public System.Guid VoucherId { get; set; }
        public System.Guid VoucherLineItemId { get; set; }
        public short AdjustTypeId { get; set; }
        public System.Guid AccountId { get; set; }
        /// <summary>
        /// PendingBillId is the only nullable id here, so an adjustment can exist without a pending
        /// bill, while every other id is required.
        /// </summary>
        public Nullable<System.Guid> PendingBillId { get; set; }
        public decimal AdjustedAmount { get; set; }
        public bool ForceMarkPaid { get; set; }
        public bool IsDebit { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual BillAdjustType BillAdjustType { get; set; }
        public virtual PendingBill PendingBill { get; set; }
        public virtual VoucherLineItem VoucherLineItem { get; set; }
        public virtual Voucher Voucher { get; set; }
        public virtual VoucherType VoucherType { get; set; }
    }
}
