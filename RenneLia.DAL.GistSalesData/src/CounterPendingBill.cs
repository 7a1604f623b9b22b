/*
 * Ties a sale to a counter and records payment approval. ApprovalUserId and ApproveDate are
 * non-nullable, so an unapproved row still carries their default values.
 */
namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    using System;
    
    public class CounterPendingBill
    {
        public System.Guid SalesId { get; set; }
        public System.Guid CounterId { get; set; }
        public bool ApproveBillPaid { get; set; }
        public System.Guid ApprovalUserId { get; set; }
        public System.DateTime ApproveDate { get; set; }
    
        public virtual Counter Counter { get; set; }
        public virtual Sale Sale { get; set; }
    }
}
