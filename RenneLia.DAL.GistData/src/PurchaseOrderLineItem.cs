/*
 * A single product line of a purchase order, holding quantity, rate and amount with references to
 * the product and the parent order.
 */
using System;

namespace RenneLia.DAL.GistData
{
    public partial class PurchaseOrderLineItem
    {
        public System.Guid Id { get; set; }
        public System.Guid OrderId { get; set; }
        public long SequenceNumber { get; set; }
        public System.Guid ProductId { get; set; }
        public decimal Quantity { get; set; }
        public decimal Rate { get; set; }
        /// <summary>
        /// Amount is stored as given; nothing here checks it against Quantity and Rate.
        /// </summary>
        public decimal Amount { get; set; }
        public string Narration { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public virtual Product Product { get; set; }
        public virtual PurchaseOrder PurchaseOrder { get; set; }
    }
}
