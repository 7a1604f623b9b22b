/*
 * Holds one product's purchase figures together with its batch number and dates, and the colour,
 * size and supplier as plain text, so the row can be shown from this object alone. It refers to
 * other records only by id, never by object reference, and it computes and checks nothing.
 */
using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// Cheapest earlier purchase of a product, shown while entering a purchase.
    /// </summary>
    public class BestPurchaseLineItem
    {
        public Guid PurchaseId { get; set; }
        public Guid BatchId { get; set; }
        public decimal Quantity { get; set; }
        public string Deal { get; set; }
        public Guid? UnitId { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        /// <summary>
        /// The three discounts and Tax are nullable, so a row can show that no discount or tax was
        /// recorded, which is not the same as a recorded zero. PurchaseRate, SalesRate and MRP are
        /// not nullable and always hold a value.
        /// </summary>
        public decimal? Discount1 { get; set; }
        public decimal? Discount2 { get; set; }
        public decimal? Discount3 { get; set; }
        public decimal? Tax { get; set; }
        public string BatchNumber { get; set; }
        public string ColorName { get; set; }
        public DateTime? ExpDate { get; set; }
        public DateTime? MfgDate { get; set; }
        public Guid ProductId { get; set; }
        public string SizeName { get; set; }
        public string SupplierName { get; set; }
    }
}
