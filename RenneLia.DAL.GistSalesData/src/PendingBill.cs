/*
 * Records one open bill for an account, with its amount, due date and paid state, and the voucher
 * bill adjustments made against it.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public partial class PendingBill
    {
        public PendingBill()
        {
            // Starts with an empty set so adjustments can be added to a new bill without a null
            // check.
            this.VoucherBillAdjustments = new HashSet<VoucherBillAdjustment>();
        }
    
        public System.Guid PendingBillId { get; set; }
        public System.DateTime Dated { get; set; }
        public short VoucherTypeId { get; set; }
        public System.Guid RefUniqueId { get; set; }
        public System.Guid AccountId { get; set; }
        public string BillNumber { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Amount is a plain decimal; which side it falls on is held separately in IsDebit.
        /// </summary>
        public bool IsDebit { get; set; }
        public bool IsOpening { get; set; }
        public bool IsPaid { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual ICollection<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
    }
}
