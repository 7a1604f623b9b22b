/*
 * Records how much of a voucher line is adjusted for an account, optionally against a PendingBill.
 * It carries the adjustment kind, the debit side flag, and a flag to force the bill to be marked
 * paid. It links to Account, PendingBill, BillAdjustType and VoucherType.
 */
namespace RenneLia.DAL.AccMasterData.AccMasterEntities
{
    using System;
    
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
        /// PendingBillId is nullable, so an adjustment can exist without a bill; PendingBill is
        /// then null.
        /// </summary>
        public Nullable<System.Guid> PendingBillId { get; set; }
        public decimal AdjustedAmount { get; set; }
        public bool ForceMarkPaid { get; set; }
        public bool IsDebit { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual PendingBill PendingBill { get; set; }
        public virtual BillAdjustType BillAdjustType { get; set; }
        public virtual VoucherType VoucherType { get; set; }
    }
}
