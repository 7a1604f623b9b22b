/*
 * Holds one purchase order header with decimal totals, and its lines in PurchaseOrderLineItems,
 * which the constructor starts as an empty set. Nothing here computes OrderValue or TaxTotal from
 * the lines. Both keep whatever value was assigned, so code that edits lines must also update
 * them.
 */
namespace RenneLia.DAL.GistOtherData.OtherEntities
{
    using System;
    using System.Collections.Generic;
    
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
        /// SequenceNumber is a long and OrderNumber is a separate string, so this class does not
        /// derive one from the other.
        /// </summary>
        public long SequenceNumber { get; set; }
        public string OrderNumber { get; set; }
        public System.DateTime OrderDate { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public System.Guid SupplierId { get; set; }
        public decimal OrderValue { get; set; }
        public string Narration { get; set; }
        public short StatusId { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public decimal TaxTotal { get; set; }
        public string Terms { get; set; }
        /// <summary>
        /// OrderTypeId may be absent, unlike StatusId, which always holds a short (0 if never
        /// assigned).
        /// </summary>
        public Nullable<short> OrderTypeId { get; set; }
    
        public virtual ICollection<PurchaseOrderLineItem> PurchaseOrderLineItems { get; set; }
        public virtual Account Account { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual OrderType OrderType { get; set; }
        public virtual OrderStatu OrderStatu { get; set; }
    }
}
