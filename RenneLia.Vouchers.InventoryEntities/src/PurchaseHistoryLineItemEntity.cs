/*
 * Holds one earlier purchase row together with the batch number and dates and the product, colour
 * and size names, so it can be shown from this one object. It repeats the stored figures of
 * PurchaseLineItemEntity but leaves out the account ids, the excise fields and the extra tax
 * fields.
 */
using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// Last purchase of a product, shown as history while entering a purchase.
    /// </summary>
    public class PurchaseHistoryLineItemEntity
    {
        public Guid PurLineItemId { get; set; }
        public Guid PurchaseId { get; set; }
        public Guid? GodownId { get; set; }
        public Guid BatchId { get; set; }
        public string Rack { get; set; }
        public decimal Quantity { get; set; }
        public string Deal { get; set; }
        public Guid? UnitId { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public decimal Amount { get; set; }
        public decimal? Discount1 { get; set; }
        public decimal? Discount2 { get; set; }
        public decimal? Discount3 { get; set; }
        public decimal? Tax { get; set; }
        /// <summary>
        /// ActualCostPerQty and TotalAmount are stored decimals. They are not derived here from the
        /// rate, the discounts or the tax.
        /// </summary>
        public decimal ActualCostPerQty { get; set; }
        public decimal TotalAmount { get; set; }
        public string BatchNumber { get; set; }
        public Guid? ColorId { get; set; }
        public string ColorName { get; set; }
        public DateTime? ExpDate { get; set; }
        public DateTime? MfgDate { get; set; }
        public Guid ProductId { get; set; }
        public string ProductName { get; set; }
        public Guid? SizeId { get; set; }
        public string SizeName { get; set; }
    }
}
