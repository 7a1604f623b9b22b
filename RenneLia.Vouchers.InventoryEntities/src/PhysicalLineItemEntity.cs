using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// One counted batch of a physical stock voucher.
    /// </summary>
    public class PhysicalLineItemEntity
    {
        public Guid Id { get; set; }
        public Guid BatchId { get; set; }
        public Guid? GodownId { get; set; }
        public decimal CurrentStock { get; set; }
        public string Rack { get; set; }
        public decimal BulkCurrentStock { get; set; }
    }
}
