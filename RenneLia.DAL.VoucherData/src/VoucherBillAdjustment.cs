/*
 * Records how much of one voucher line item is applied against an account, optionally against a
 * pending bill, with a debit flag and a force-paid flag. It links to its voucher, voucher type,
 * line item, account and pending bill. VoucherId and VoucherTypeId are stored here directly
 * alongside VoucherLineItemId.
 */
using System;

namespace RenneLia.DAL.VoucherData.VoucherEntities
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
        public Nullable<System.Guid> PendingBillId { get; set; }
        public decimal AdjustedAmount { get; set; }
        public bool ForceMarkPaid { get; set; }
        public bool IsDebit { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual PendingBill PendingBill { get; set; }
        public virtual VoucherLineItem VoucherLineItem { get; set; }
        public virtual Voucher Voucher { get; set; }
        public virtual VoucherType VoucherType { get; set; }
    }
}
