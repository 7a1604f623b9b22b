/*
 * Holds a return row with two discounts and one tax, each a nullable percentage paired with an
 * amount, plus stored Amount, LineItemAmount and TaxableValue fields that nothing here derives
 * from the rates. It matches PurchaseReturnLineItemEntity apart from CreatedOn, and it links to
 * its ProductBatchEntity, which stays null until assigned.
 */
using System;
using RenneLia.Master.InventoryMasterEntities;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// One sales return row.
    /// </summary>
    public class SalesReturnLineItemEntity
    {
        public Guid Id { get; set; }
        public Guid BatchId { get; set; }
        public Guid? GodownId { get; set; }
        public decimal Quantity { get; set; }
        public string Deal { get; set; }
        public decimal DealQuantity { get; set; }
        public string Rack { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public decimal Amount { get; set; }
        public decimal? Discount1 { get; set; }
        public decimal? Discount1Amount { get; set; }
        public decimal? Discount2 { get; set; }
        public decimal? Discount2Amount { get; set; }
        public Guid? DiscountAccountId { get; set; }
        public decimal? Tax { get; set; }
        public decimal? TaxAmount { get; set; }
        public Guid? TaxAccountId { get; set; }
        public decimal LineItemAmount { get; set; }
        /// <summary>
        /// CreatedOn is nullable, so a row can exist before any creation time is set.
        /// </summary>
        public DateTime? CreatedOn { get; set; }
        public decimal BulkQuantity { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        /// <summary>
        /// SerialNumber is a non-nullable long, so every row has one, zero when unset. This class
        /// does not enforce that it is unique.
        /// </summary>
        public long SerialNumber { get; set; }
        public decimal TaxableValue { get; set; }
        public ProductBatchEntity ProductBatch { get; set; }
        public Guid ProductId { get; set; }
    }
}
