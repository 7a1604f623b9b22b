/*
 * Holds one purchase order line: decimal quantities, rates and amounts, with references back to
 * its order and product.
 */
namespace RenneLia.DAL.GistOtherData.OtherEntities
{
    using System;
    
    public partial class PurchaseOrderLineItem
    {
        public System.Guid Id { get; set; }
        public System.Guid OrderId { get; set; }
        public long SequenceNumber { get; set; }
        public System.Guid ProductId { get; set; }
        public decimal Quantity { get; set; }
        public decimal Rate { get; set; }
        /// <summary>
        /// Amount is stored, not computed. With Quantity 2 and Rate 5 it still holds whatever was
        /// set, for example 0 if it was never assigned, so callers must set it alongside Quantity
        /// and Rate.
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
    
        public virtual PurchaseOrder PurchaseOrder { get; set; }
        public virtual Product Product { get; set; }
    }
}
