/*
 * Records how much of one voucher line is adjusted for an account. It holds the voucher type,
 * adjust type, an optional pending bill, the amount, a force-paid flag and a debit flag, and
 * refers to the related objects.
 */
using System;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public class VoucherBillAdjustment
    {
        public Guid Id { get; set; }
        public Guid BusinessId { get; set; }
        public short VoucherTypeId { get; set; }
        public Guid VoucherId { get; set; }
        public Guid VoucherLineItemId { get; set; }
        public short AdjustTypeId { get; set; }
        public Guid AccountId { get; set; }
        /// <summary>
        /// PendingBillId is nullable, so an adjustment may have no pending bill.
        /// </summary>
        public Guid? PendingBillId { get; set; }
        public decimal AdjustedAmount { get; set; }
        /// <summary>
        /// ForceMarkPaid is kept alongside AdjustedAmount as a separate flag, independent of the
        /// amount.
        /// </summary>
        public bool ForceMarkPaid { get; set; }
        public bool IsDebit { get; set; }

        public virtual Account Account { get; set; }
        public virtual PendingBill PendingBill { get; set; }
        public virtual VoucherLineItem VoucherLineItem { get; set; }
        public virtual Voucher Voucher { get; set; }
        public virtual VoucherType VoucherType { get; set; }
    }
}
