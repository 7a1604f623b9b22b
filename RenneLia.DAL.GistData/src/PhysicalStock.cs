/*
 * Holds one stock voucher header (ids, numbering, dates, narration, an estimate flag and audit
 * fields) with a set of line items and links to a business configuration, a voucher type and an
 * optional godown. The id properties and the navigation properties are separate members, and
 * nothing in this class keeps the two in step.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    using System.Collections.Generic;
    
    public partial class PhysicalStock
    {
        public PhysicalStock()
        {
            // A new instance starts with an empty set, not null, so line items can be added at
            // once without a null check.
            this.PhysicalLineItems = new HashSet<PhysicalLineItem>();
        }
    
        public System.Guid PhysicalId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public short VoucherTypeId { get; set; }
        public string VoucherNumber { get; set; }
        public System.DateTime PhysicalDate { get; set; }
        public long SerialNumber { get; set; }
        public string ReferenceNumber { get; set; }
        public string Narration { get; set; }
        public bool IsEstimate { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
    
        public virtual ICollection<PhysicalLineItem> PhysicalLineItems { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual Godown Godown { get; set; }
    }
}
