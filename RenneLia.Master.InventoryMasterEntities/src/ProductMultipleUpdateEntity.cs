/*
 * Flat row combining a product, its group, a godown and a batch, with names, barcode, deal, dates,
 * rates, opening stock and value, and tax percentages. Every id and number is non-nullable, so
 * unset ones read as Guid.Empty or 0, while both dates can be null.
 */
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class ProductMultipleUpdateEntity
    {
        public Guid ProductId { get; set; }
        public Guid BatchId { get; set; }
        public Guid GroupId { get; set; }
        public Guid GodownId { get; set; }
        public string ProductName { get; set; }
        public string GroupName { get; set; }
        public string GodownName { get; set; }
        public string BatchNumber { get; set; }
        public string Barcode { get; set; }
        public string Deal { get; set; }
        public DateTime? ExpDate { get; set; }
        public DateTime? OpeningDate { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public decimal OpeningStock { get; set; }
        public decimal OpeningValue { get; set; }
        public decimal PurchaseTaxPercentage { get; set; }
        public decimal SalesTaxPercentage { get; set; }
    }
}
