/*
 * Represents one purchase order line as plain properties; Amount and Tax are stored values that
 * nothing here derives from Quantity and Rate.
 */
using RenneLia.Master.InventoryMasterEntities;
using System;

namespace RenneLia.Order.OrderEntities
{
    public class PurchaseOrderLineItemEntity
    {
        public Guid Id { get; set; }
        public Guid OrderId { get; set; }
        public Int64 SequenceNumber { get; set; }
        public Guid ProductId { get; set; }
        public Decimal Quantity { get; set; }
        public Decimal Rate { get; set; }
        public Decimal Amount { get; set; }
        public String Narration { get; set; }
        public Decimal Tax { get; set; }
        /// <summary>
        /// The audit fields are nullable, so a line may lack creation or update stamps.
        /// </summary>
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }
        public ProductEntity Product { get; set; }
    }
}
