/*
 * Holds one earlier sold row with its invoice number and date, batch number and expiry, and
 * product, colour and size as text, so it can be shown on its own. It carries a single nullable
 * Discount and a single Tax, rather than the separate discount and tax slots of
 * SalesLineItemEntity.
 */
using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// Earlier sale of a product, shown as history while entering a sale.
    /// </summary>
    public class SalesHistoryLineItemEntity
    {
        public Guid BatchId { get; set; }
        public decimal Quantity { get; set; }
        public string Deal { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public decimal? Tax { get; set; }
        public string BatchNumber { get; set; }
        public string Color { get; set; }
        public decimal? Discount { get; set; }
        public DateTime? ExpDate { get; set; }
        public DateTime InvoiceDate { get; set; }
        public string InvoiceNumber { get; set; }
        public Guid LineItemId { get; set; }
        public Guid ProductId { get; set; }
        public string ProductName { get; set; }
        public string Size { get; set; }
    }
}
