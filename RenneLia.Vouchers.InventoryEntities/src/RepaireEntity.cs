using System;
using System.Collections.Generic;
using RenneLia.Master.AccountMasterEntities;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// Repair receipt header: items received from a buyer for repair.
    /// </summary>
    public class RepaireEntity
    {
        public Guid RepaireId { get; set; }
        public short VoucherTypeId { get; set; }
        public string ReferenceNumber { get; set; }
        public DateTime ReceiveDate { get; set; }
        public Guid BuyerId { get; set; }
        public string Narration { get; set; }
        public AccountEntity Account { get; set; }
        public ICollection<RepaireLineItemEntity> RepaireLineItems { get; set; }
        /// <summary>
        /// Set by the screen to ask for a message to the buyer on save; not stored.
        /// </summary>
        public bool SendAlert { get; set; }
    }
}
