/*
 * Holds one row's figures as plain decimals, none of them nullable, so every quantity, rate and
 * percentage always has a value and an unset one reads as zero. Amount is stored, not computed
 * from Quantity and the rates.
 */
using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// One delivery challan row.
    /// </summary>
    public class DeliveryChallanLineItemEntity
    {
        public Guid Id { get; set; }
        public Guid BatchId { get; set; }
        /// <summary>
        /// GodownId is the only optional key on the row. BatchId and ProductId are non-nullable.
        /// </summary>
        public Guid? GodownId { get; set; }
        public decimal Quantity { get; set; }
        public decimal DiscountPercentage { get; set; }
        public string Rack { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal BulkQuantity { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        public decimal Amount { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? UpdatedBy { get; set; }
        public Guid ProductId { get; set; }
    }
}
