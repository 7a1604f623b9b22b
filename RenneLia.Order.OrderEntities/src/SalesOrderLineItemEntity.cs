/*
 * Represents one sales order line as plain properties, holding quantity and rate data, optional
 * batch, godown and expiry details and a Product reference, with no calculation between fields.
 */
using RenneLia.Master.InventoryMasterEntities;
using System;

namespace RenneLia.Order.OrderEntities
{
    public class SalesOrderLineItemEntity
    {
        public Guid Id { get; set; }
        public Guid OrderId { get; set; }
        public Int64 SequenceNumber { get; set; }
        public Guid ProductId { get; set; }
        public Decimal Quantity { get; set; }
        public Decimal Rate { get; set; }
        public Decimal Amount { get; set; }
        public String Narration { get; set; }
        public String Unit { get; set; }
        public String GodownName { get; set; }
        public String BatchNumber { get; set; }
        public DateTime? ExpDate { get; set; }
        public String ProductName { get; set; }
        public Boolean KOTReady { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }
        public Decimal Tax { get; set; }
        /// <summary>
        /// BulkRate and BulkQuantity are kept apart from Rate and Quantity; nothing here relates
        /// them or derives Amount from either pair.
        /// </summary>
        public Decimal BulkRate { get; set; }
        public Decimal BulkQuantity { get; set; }
        /// <summary>
        /// These nullable amounts and prices can stay unset, unlike Amount and Tax, which default
        /// to zero.
        /// </summary>
        public Decimal? TaxAmount { get; set; }
        public Decimal? NetAmount { get; set; }
        /// <summary>
        /// The nullable ids are set independently of the BatchNumber and GodownName strings, so the
        /// two can disagree.
        /// </summary>
        public Guid? BatchId { get; set; }
        public Guid? GodownId { get; set; }
        public Decimal? PurchaseRate { get; set; }
        public Decimal? SalesRate { get; set; }
        public Decimal? MRP { get; set; }
        public ProductEntity Product { get; set; }
    }
}
