/*
 * Tracks an open bill for an account: its date, voucher type, a reference id, number, optional due
 * date and amount. Flags mark whether it is a debit, an opening entry and paid. Bill adjustment
 * rows link to it to record settlements against it.
 */
namespace RenneLia.DAL.AccMasterData.AccMasterEntities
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
        public System.Guid RefUniqueId { get; set; }
        public System.Guid AccountId { get; set; }
        public string BillNumber { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Amount is a plain decimal; the side it falls on is given by IsDebit rather than by its
        /// sign.
        /// </summary>
        public bool IsDebit { get; set; }
        public bool IsOpening { get; set; }
        public bool IsPaid { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual ICollection<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
    }
}
