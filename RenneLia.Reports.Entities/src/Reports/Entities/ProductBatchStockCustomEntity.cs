/*
 * Flat record of one product batch's stock. It holds the product's identity and group, the batch
 * number with manufacture and expiry dates, color and size, and the balance quantity. It also
 * holds the purchase the batch came from, with its supplier and invoice, plus rate, tax and
 * discount figures. It has no OLVColumn attributes, so it carries no ObjectListView column
 * settings.
 */
using System;

namespace RenneLia.Reports.Entities
{
    public class ProductBatchStockCustomEntity
    {
        public Guid BatchLineItemId { get; set; }
        public Guid ProductId { get; set; }
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        public string ProductGroupName { get; set; }
        public string BatchNumber { get; set; }
        /// <summary>
        /// The dates, color, size and unit ids, tax and discount percentages and ActualCostPerQty
        /// are nullable, so a batch lacking any of them can hold null. Quantities, rates, MRP and
        /// OpeningValue are plain decimals and read zero when unset.
        /// </summary>
        public DateTime? ExpDate { get; set; }
        public DateTime? MfgDate { get; set; }
        public Guid? ColorId { get; set; }
        public Guid? SizeId { get; set; }
        public string ColorName { get; set; }
        public string SizeName { get; set; }
        public decimal BalanceQuantity { get; set; }
        public Guid? SalesUnitId { get; set; }
        public string SalesUnitName { get; set; }
        public Guid PurchaseId { get; set; }
        public DateTime PurchaseOpeningDate { get; set; }
        public string PurchaseInvoiceNumber { get; set; }
        public string SupplierName { get; set; }
        public decimal PurchaseOpeningQuantity { get; set; }
        public string Deal { get; set; }
        public Guid? PurchaseUnitId { get; set; }
        public string PurchaseUnitName { get; set; }
        public decimal PurRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal BulkPurRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        public decimal? SalesTaxPercentage { get; set; }
        public decimal MRP { get; set; }
        public decimal OpeningValue { get; set; }
        public decimal? PurchaseDiscount1Percentage { get; set; }
        public decimal? PurchaseDiscount2Percentage { get; set; }
        public decimal? PurchaseDiscount3Percentage { get; set; }
        public decimal? PurchaseTaxPercentage { get; set; }
        public decimal? ActualCostPerQty { get; set; }
    }
}
