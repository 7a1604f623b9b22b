/*
 * One product line of an order, linked to it by OrderId, with quantity, rate, amount, narration
 * and audit stamps.
 */
namespace RenneLia.DAL.GistData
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
        /// Amount is stored next to Quantity and Rate rather than derived from them, so a caller
        /// that changes either must update it too.
        /// </summary>
        public decimal Amount { get; set; }
        public string Narration { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual Product Product { get; set; }
        public virtual SalesOrder SalesOrder { get; set; }
    }
}
