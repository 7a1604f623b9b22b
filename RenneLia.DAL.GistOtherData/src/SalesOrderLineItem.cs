/*
 * Holds one sales order line: product, quantity and rate, optional tax, net, batch and godown
 * details, and three optional prices.
 */
namespace RenneLia.DAL.GistOtherData.OtherEntities
{
    using System;
    
    public partial class SalesOrderLineItem
    {
        public System.Guid Id { get; set; }
        public System.Guid OrderId { get; set; }
        public long SequenceNumber { get; set; }
        public System.Guid ProductId { get; set; }
        public decimal Quantity { get; set; }
        public decimal Rate { get; set; }
        /// <summary>
        /// Amount, TaxAmount and NetAmount are stored independently. None is derived from Quantity,
        /// Rate or Tax here, so when one of them changes the caller must update the others.
        /// </summary>
        public decimal Amount { get; set; }
        public string Narration { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public decimal Tax { get; set; }
        public decimal BulkRate { get; set; }
        public decimal BulkQuantity { get; set; }
        public Nullable<decimal> TaxAmount { get; set; }
        public Nullable<decimal> NetAmount { get; set; }
        /// <summary>
        /// BatchId and GodownId are nullable, so a line need not refer to a batch or a godown, and
        /// setting them does not load ProductBatch or Godown.
        /// </summary>
        public Nullable<System.Guid> BatchId { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public Nullable<decimal> PurchaseRate { get; set; }
        public Nullable<decimal> SalesRate { get; set; }
        public Nullable<decimal> MRP { get; set; }
    
        public virtual SalesOrder SalesOrder { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual Product Product { get; set; }
        public virtual Godown Godown { get; set; }
    }
}
