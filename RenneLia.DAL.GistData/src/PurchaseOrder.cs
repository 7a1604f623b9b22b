/*
 * Represents a purchase order header for one business and financial year, with supplier, dates, a
 * status and its order lines. The constructor gives an empty line collection, and OrderValue is a
 * stored figure that nothing here recomputes from those lines.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistData
{
    public partial class PurchaseOrder
    {
        public PurchaseOrder()
        {
            this.PurchaseOrderLineItems = new HashSet<PurchaseOrderLineItem>();
        }

        public System.Guid OrderId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        /// <summary>
        /// SequenceNumber and OrderNumber are separate fields; no code here derives one from the
        /// other.
        /// </summary>
        public long SequenceNumber { get; set; }
        public string OrderNumber { get; set; }
        public System.DateTime OrderDate { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public System.Guid SupplierId { get; set; }
        public decimal OrderValue { get; set; }
        public string Narration { get; set; }
        /// <summary>
        /// StatusId pairs with the OrderStatu reference; changing one does not update the other.
        /// </summary>
        public short StatusId { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public virtual Account Account { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
        public virtual OrderStatu OrderStatu { get; set; }
        public virtual ICollection<PurchaseOrderLineItem> PurchaseOrderLineItems { get; set; }
    }
}
