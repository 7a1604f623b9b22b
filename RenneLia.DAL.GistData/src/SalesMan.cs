/*
 * Describes a salesman within one business, with contact fields, an active flag and audit stamps,
 * and links to the sale lines, product commissions and voucher lines that refer to it. The
 * constructor gives all three collections empty sets so they can be enumerated or added to at
 * once.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    using System.Collections.Generic;
    
    public partial class SalesMan
    {
        public SalesMan()
        {
            this.SalesLineItems = new HashSet<SalesLineItem>();
            this.SalesManProductCommissions = new HashSet<SalesManProductCommission>();
            this.VoucherLineItems = new HashSet<VoucherLineItem>();
        }
    
        public System.Guid SalesManId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string PersonName { get; set; }
        public string Emailid { get; set; }
        public string ContactNo { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Narration { get; set; }
        /// <summary>
        /// IsActive is a plain bool that defaults to false, so a new instance is inactive unless
        /// the caller sets it.
        /// </summary>
        public bool IsActive { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual ICollection<SalesManProductCommission> SalesManProductCommissions { get; set; }
        public virtual ICollection<VoucherLineItem> VoucherLineItems { get; set; }
    }
}
