/*
 * Pairs a purchase line item's id, quantity and rate with its purchase id, invoice number and
 * date, product and supplier name, as plain auto-properties with no logic.
 */
using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    public class SelectPurchaseLineItem
    {
        public Guid PurLineItemId { get; set; }
        public Guid PurchaseId { get; set; }
        public string InvoiceNumber { get; set; }
        public DateTime InvoiceDate { get; set; }
        public decimal Quantity { get; set; }
        public decimal PurchaseRate { get; set; }
        public Guid ProductId { get; set; }
        public string ProductName { get; set; }
        public string SupplierName { get; set; }
    }
}
