using System;
using System.Collections.Generic;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// Physical stock count voucher header with its counted rows.
    /// </summary>
    public class PhysicalStockEntity
    {
        public Guid PhysicalId { get; set; }
        public string VoucherNumber { get; set; }
        public DateTime PhysicalDate { get; set; }
        public string ReferenceNumber { get; set; }
        public string Narration { get; set; }
        public ICollection<PhysicalLineItemEntity> PhysicalLineItems { get; set; }
    }
}
