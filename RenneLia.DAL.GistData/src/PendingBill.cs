/*
 * Tracks one bill for an account: its date, voucher type, reference id, bill number, optional due
 * date, amount, and debit, opening and paid flags. It also holds the voucher bill adjustments tied
 * to it, which the constructor starts as an empty set.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    using System.Collections.Generic;
    
    public partial class PendingBill
    {
        public PendingBill()
        {
            this.VoucherBillAdjustments = new HashSet<VoucherBillAdjustment>();
        }
        
        public System.Guid PendingBillId { get; set; }
        public System.DateTime Dated { get; set; }
        public short VoucherTypeId { get; set; }
        public System.Guid RefUniqueId { get; set; }
        public System.Guid AccountId { get; set; }
        public string BillNumber { get; set; }
        /// <summary>
        /// DueDate is nullable, so any check against the due date must handle bills that have none.
        /// </summary>
        public Nullable<System.DateTime> DueDate { get; set; }
        public decimal Amount { get; set; }
        public bool IsDebit { get; set; }
        public bool IsOpening { get; set; }
        public bool IsPaid { get; set; }
        
        public virtual Account Account { get; set; }
        public virtual ICollection<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
    }
}
