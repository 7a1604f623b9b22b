using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// One row of a pending purchase order, offered while entering a purchase.
    /// </summary>
    public class PurchaseOrderItemEntity
    {
        public Guid ProductId { get; set; }
        public decimal Quantity { get; set; }
        public decimal Rate { get; set; }
        public decimal Amount { get; set; }
        public string ProductName { get; set; }
    }
}
