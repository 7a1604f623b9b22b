/*
 * Tracks one open bill of an account: date, number, optional due date, amount and side, with flags
 * for opening balances and paid state. Adjustments made against it by vouchers are collected in
 * VoucherBillAdjustments.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    using System.Collections.Generic;
    
    public class PendingBill
    {
        public PendingBill()
        {
            this.VoucherBillAdjustments = new HashSet<VoucherBillAdjustment>();
        }
    
        public System.Guid PendingBillId { get; set; }
        public System.DateTime Dated { get; set; }
        public short VoucherTypeId { get; set; }
        /// <summary>
        /// RefUniqueId has no matching navigation property in this class, so it is a bare id.
        /// </summary>
        public System.Guid RefUniqueId { get; set; }
        public System.Guid AccountId { get; set; }
        public string BillNumber { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// The side of Amount is carried by IsDebit rather than by a separate debit and credit
        /// pair.
        /// </summary>
        public bool IsDebit { get; set; }
        public bool IsOpening { get; set; }
        /// <summary>
        /// IsPaid is stored, not worked out from the adjustments, so it agrees with them only if
        /// the writer updates it.
        /// </summary>
        public bool IsPaid { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual ICollection<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
    }
}
