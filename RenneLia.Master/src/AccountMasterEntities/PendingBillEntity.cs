/*
 * Tracks one bill for an account: its date, voucher type, reference id, bill number, optional due
 * date and amount, plus flags for the debit side, an opening entry and the paid state.
 */
using System;

namespace RenneLia.Master.AccountMasterEntities
{
    public class PendingBillEntity : AccountBaseEntity
    {
        public Guid PendingBillId { get; set; }
        public DateTime Dated { get; set; }
        public short VoucherTypeId { get; set; }
        public Guid RefUniqueId { get; set; }
        public Guid AccountId { get; set; }
        public string BillNumber { get; set; }
        /// <summary>
        /// Nullable, so a bill can have no due date.
        /// </summary>
        public DateTime? DueDate { get; set; }
        public decimal Amount { get; set; }
        public bool IsDebit { get; set; }
        public bool IsOpening { get; set; }
        public bool IsPaid { get; set; }
    }
}
