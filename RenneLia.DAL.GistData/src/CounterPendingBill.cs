/*
 * Marks a sale as pending at a counter, with an approval flag, the approving user id and the
 * approval date, all of which are required values.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    
    public partial class CounterPendingBill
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
