/*
 * Holds one line of a physical stock record: Guid keys, two decimal stock figures, optional audit
 * fields, and virtual references to related objects. The only code is the constructor, which gives
 * ProductLedgers an empty set.
 */
namespace RenneLia.DAL.GistOtherData.OtherEntities
{
    using System;
    using System.Collections.Generic;
    
    public partial class PhysicalLineItem
    {
        public PhysicalLineItem()
        {
            // Starting with an empty HashSet lets callers add ledgers straight away without a null
            // check; adding an element that is already present leaves the set unchanged.
            this.ProductLedgers = new HashSet<ProductLedger>();
        }
    
        public System.Guid Id { get; set; }
        public System.Guid PhysicalId { get; set; }
        public System.Guid BatchId { get; set; }
        public Nullable<System.Guid> ProductAccountId { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public long SerialNumber { get; set; }
        public decimal CurrentStock { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public string Rack { get; set; }
        public decimal BulkCurrentStock { get; set; }
    
        public virtual PhysicalStock PhysicalStock { get; set; }
        public virtual Account Account { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual Godown Godown { get; set; }
    }
}
