/*
 * Flat export row for one product batch: product fields, batch number, barcode and dates, color
 * and size as names, rates, opening quantity and value, and category, manufacturer, group and
 * purchase unit as names rather than ids.
 */
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class ProductWithBatchExportEntity : InventoryBaseEntity
    {
        public Guid ProductId { get; set; }
        public Guid BatchId { get; set; }
        public string ProductName { get; set; }
        public string Alias { get; set; }
        public string HSNCode { get; set; }
        public long PCodeSerial { get; set; }
        public decimal? MinStock { get; set; }
        public decimal? ReOrderLevel { get; set; }
        public decimal? SalesTaxPercentage { get; set; }
        public decimal? DiscountPercentage { get; set; }
        public string Color { get; set; }
        public string Size { get; set; }
        public decimal PTR { get; set; }
        public decimal PurchaseRate { get; set; }
        /// <summary>
        /// OpeningQty and OpeningVlu are stored as given, since nothing here derives the value from
        /// the quantity and a rate.
        /// </summary>
        public decimal OpeningQty { get; set; }
        public decimal MRP { get; set; }
        public string Deal { get; set; }
        public decimal OpeningVlu { get; set; }
        /// <summary>
        /// Named SaleRate here rather than SalesRate as on ProductBatchEntity, so mapping between
        /// the two by name needs an explicit rule.
        /// </summary>
        public decimal SaleRate { get; set; }
        public decimal? SaleRateB { get; set; }
        public decimal? SaleRateC { get; set; }
        public string Category { get; set; }
        public string Manufacturer { get; set; }
        public string ProductGroup { get; set; }
        public string PurUnit { get; set; }
        public string BatchNumber { get; set; }
        public string Barcode { get; set; }
        public DateTime? ExpDate { get; set; }
        public DateTime? MfgDate { get; set; }
    }
}
