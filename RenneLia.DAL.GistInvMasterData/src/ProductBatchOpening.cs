/*
 * Records the opening stock of one batch in one godown for one year, with its rates, quantities,
 * amount, rack and optional bag details, linked to its ProductBatch and Godown.
 */
namespace RenneLia.DAL.GistInvMasterData.ProductEntities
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
        /// OpeningQuantity and BulkOpeningQuantity are separate required decimals, so both read 0
        /// unless set.
        /// </summary>
        public decimal OpeningQuantity { get; set; }
        public Nullable<System.DateTime> OpeningDate { get; set; }
        public string Deal { get; set; }
        /// <summary>
        /// Bags is a nullable int and Bardana a nullable decimal, so either may be absent.
        /// </summary>
        public Nullable<int> Bags { get; set; }
        public Nullable<decimal> Bardana { get; set; }
        /// <summary>
        /// A stored value; nothing in this class derives it from quantity and rate.
        /// </summary>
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
