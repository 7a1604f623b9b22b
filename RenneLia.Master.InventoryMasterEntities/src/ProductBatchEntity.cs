/*
 * One batch of a product, holding its rates, tax percentages and tax type ids, barcode, dates, and
 * an optional color and size. Color and size appear both as nullable ids and as navigation
 * objects, and nothing here keeps the two in step. The product name, unit names, quantity format
 * and alias are carried alongside the batch fields.
 */
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class ProductBatchEntity : InventoryBaseEntity
    {
        public Guid BatchId { get; set; }
        public Guid ProductId { get; set; }
        /// <summary>
        /// Nullable, so a batch can exist with no color id or size id.
        /// </summary>
        public Guid? ColorId { get; set; }
        public Guid? SizeId { get; set; }
        public string BatchNumber { get; set; }
        public DateTime? ExpDate { get; set; }
        public DateTime? MfgDate { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public decimal PTR { get; set; }
        /// <summary>
        /// SalesRateB and SalesRateC are optional, while SalesRate, MRP and PTR always hold a
        /// value, which is 0 when unset.
        /// </summary>
        public decimal? SalesRateB { get; set; }
        public decimal? SalesRateC { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        public decimal UnitConversionRate { get; set; }
        public decimal SalesTaxPercentage { get; set; }
        public decimal PurchaseTaxPercentage { get; set; }
        public decimal DiscountPercentage { get; set; }
        public Int16 PurchaseTaxTypeId { get; set; }
        public Int16 SalesTaxTypeId { get; set; }
        public string BarCode { get; set; }
        public bool IsActive { get; set; }
        public ColorMasterEntity ColorMaster { get; set; }
        public SizeMasterEntity SizeMaster { get; set; }
        public string HSNCode { get; set; }
        public string ProductName { get; set; }
        public string PurchaseUnitName { get; set; }
        public string SalesUnitName { get; set; }
        public string QuantityFormat { get; set; }
        public decimal? WarrantyYears { get; set; }
        public bool EnableSerialNumber { get; set; }
        public string Alias { get; set; }
    }
}
