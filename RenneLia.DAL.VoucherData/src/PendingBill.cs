/*
 * Records one bill for an account: its date, voucher type, a RefUniqueId, bill number, optional
 * due date, amount, a debit flag and opening and paid flags. It also collects the
 * VoucherBillAdjustments made against it, which the constructor starts as an empty HashSet.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public  class PendingBill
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
        public Nullable<System.DateTime> DueDate { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// IsDebit, IsOpening and IsPaid are stored bools defaulting to false. IsPaid is not
        /// computed from VoucherBillAdjustments or Amount here, so adding adjustments does not
        /// change it.
        /// </summary>
        public bool IsDebit { get; set; }
        public bool IsOpening { get; set; }
        public bool IsPaid { get; set; }

        public virtual Account Account { get; set; }
        public virtual ICollection<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
    }
}
