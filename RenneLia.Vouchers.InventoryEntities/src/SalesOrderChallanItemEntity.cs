using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// One pending row of a sales order or delivery challan, offered for billing; IsChallan tells
    /// which.
    /// </summary>
    public class SalesOrderChallanItemEntity
    {
        public Guid Id { get; set; }
        public Guid ProductId { get; set; }
        public decimal Quantity { get; set; }
        public decimal Rate { get; set; }
        public decimal Amount { get; set; }
        public decimal BulkRate { get; set; }
        public decimal BulkQuantity { get; set; }
        public Guid? BatchId { get; set; }
        public Guid? GodownId { get; set; }
        public decimal DiscountPercentage { get; set; }
        public bool IsChallan { get; set; }
        public string ProductName { get; set; }
        public decimal TaxPercentage { get; set; }
    }
}
