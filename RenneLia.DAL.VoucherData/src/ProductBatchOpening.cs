/*
 * The opening stock of one batch in one year and godown, with the rates, quantity and amount it
 * opens at. Each opening links back to its batch and godown.
 */
namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    using System;
    
    public class ProductBatchOpening
    {
        public System.Guid OpeningId { get; set; }
        public System.Guid BatchId { get; set; }
        public System.Guid YearId { get; set; }
        public long SerialNumber { get; set; }
        public System.Guid GodownId { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public string Rack { get; set; }
        /// <summary>
        /// OpeningQuantity and BulkOpeningQuantity are kept side by side. Each has its own pair of
        /// purchase and sales rates.
        /// </summary>
        public decimal OpeningQuantity { get; set; }
        public Nullable<System.DateTime> OpeningDate { get; set; }
        public string Deal { get; set; }
        /// <summary>
        /// Bags and Bardana are nullable, unlike the other quantity columns.
        /// </summary>
        public Nullable<int> Bags { get; set; }
        public Nullable<decimal> Bardana { get; set; }
        public decimal Amount { get; set; }
        public bool IsActive { get; set; }
        public Nullable<decimal> SalesRateB { get; set; }
        public Nullable<decimal> SalesRateC { get; set; }
        public decimal BulkOpeningQuantity { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        public decimal PTR { get; set; }
    
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual Godown Godown { get; set; }
    }
}
