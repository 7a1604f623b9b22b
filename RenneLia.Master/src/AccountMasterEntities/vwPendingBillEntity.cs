/*
 * Read shape of a pending bill that adds the account name and replaces the amount with a nullable
 * balance. Unlike PendingBillEntity, it has no paid flag.
 */
using System;

namespace RenneLia.Master.AccountMasterEntities
{
    public class vwPendingBillEntity : AccountBaseEntity
    {
        public Guid PendingBillId { get; set; }
        public DateTime Dated { get; set; }
        public short VoucherTypeId { get; set; }
        public Guid RefUniqueId { get; set; }
        public Guid AccountId { get; set; }
        public string AccountName { get; set; }
        public string BillNumber { get; set; }
        public DateTime? DueDate { get; set; }
        /// <summary>
        /// Nullable, so a missing balance is null rather than zero.
        /// </summary>
        public decimal? BalanceAmount { get; set; }
        public bool IsDebit { get; set; }
        public bool IsOpening { get; set; }
    }
}
