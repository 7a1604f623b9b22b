/*
 * Holds an order header for one customer in one business and year, with its number, dates, value,
 * status id and audit stamps, and a set of order lines that starts empty. OrderValue is stored,
 * not summed from the lines, so keeping it in step with SalesOrderLineItems is up to the caller.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    using System.Collections.Generic;
    
    public partial class SalesOrder
    {
        public SalesOrder()
        {
            this.SalesOrderLineItems = new HashSet<SalesOrderLineItem>();
        }
    
        public System.Guid OrderId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        /// <summary>
        /// SequenceNumber is a long kept apart from the text OrderNumber, and nothing here keeps
        /// the two consistent.
        /// </summary>
        public long SequenceNumber { get; set; }
        public string OrderNumber { get; set; }
        public System.DateTime OrderDate { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public System.Guid CustomerId { get; set; }
        public decimal OrderValue { get; set; }
        public string Narration { get; set; }
        public short StatusId { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
        public virtual OrderStatu OrderStatu { get; set; }
        public virtual ICollection<SalesOrderLineItem> SalesOrderLineItems { get; set; }
    }
}
