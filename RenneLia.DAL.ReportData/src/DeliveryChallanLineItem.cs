/*
 * Holds one line of a delivery challan: a batch, an optional godown and unit, quantities and rates
 * in both normal and bulk terms, tax and discount percentages, and a stored Amount. The
 * SalesLineItems collection lets sales lines link back to this challan line.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    using System.Collections.Generic;
    
    public class DeliveryChallanLineItem
    {
        public DeliveryChallanLineItem()
        {
            this.SalesLineItems = new HashSet<SalesLineItem>();
        }
    
        public System.Guid Id { get; set; }
        public System.Guid ChallanId { get; set; }
        /// <summary>
        /// BatchId is non-nullable while GodownId and UnitId are optional, so every line names a
        /// batch.
        /// </summary>
        public System.Guid BatchId { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public long SerialNumber { get; set; }
        public string AdditionalDescription { get; set; }
        /// <summary>
        /// Quantity and BulkQuantity, with their rates, are kept side by side; this class does not
        /// convert between them, so code reading one pair must not assume the other mirrors it.
        /// </summary>
        public decimal Quantity { get; set; }
        public Nullable<System.Guid> UnitId { get; set; }
        public string Rack { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal BulkQuantity { get; set; }
        public Nullable<System.Guid> BulkUnitId { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        /// <summary>
        /// Amount is stored, not derived here from the quantities, rates, TaxPercentage or
        /// DiscountPercentage, so it matches them only if the writer kept it so.
        /// </summary>
        public decimal Amount { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public decimal DiscountPercentage { get; set; }
    
        public virtual DeliveryChallan DeliveryChallan { get; set; }
        public virtual Unit Unit { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
    }
}
