/*
 * Opening stock of one batch in one godown for one year: loose and bulk quantities with their
 * rates, rack, deal, bags and bardana, and the amount. Batch details such as number, dates, color,
 * size and barcode are repeated here beside BatchId and ProductId.
 * ProductOpeningEntity.BatchOpening holds these rows.
 */
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class ProductBatchOpeningEntity : InventoryBaseEntity
    {
        public Guid OpeningId { get; set; }
        public Guid BatchId { get; set; }
        public Guid YearId { get; set; }
        /// <summary>
        /// A long here, unlike the string SerialNumber on ProductBatchSerialEntity.
        /// </summary>
        public long SerialNumber { get; set; }
        public Guid GodownId { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal? SalesRateB { get; set; }
        public decimal? SalesRateC { get; set; }
        public decimal MRP { get; set; }
        public decimal PTR { get; set; }
        public decimal BulkOpeningQuantity { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        public string Rack { get; set; }
        public decimal OpeningQuantity { get; set; }
        public string Deal { get; set; }
        public int? Bags { get; set; }
        public decimal? Bardana { get; set; }
        /// <summary>
        /// Stored as given, since nothing here computes it from the quantities and rates.
        /// </summary>
        public decimal Amount { get; set; }
        public bool IsActive { get; set; }
        public bool IsEstimate { get; set; }
        public string GodownName { get; set; }
        public string BarCode { get; set; }
        public Guid ProductId { get; set; }
        public DateTime? MfgDate { get; set; }
        public DateTime? ExpDate { get; set; }
        public string BatchNumber { get; set; }
        public string ColorName { get; set; }
        public string SizeName { get; set; }
        public Guid? SizeId { get; set; }
        public Guid? ColorId { get; set; }
        public string QuantityFormat { get; set; }
        public DateTime? OpeningDate { get; set; }
    }
}
