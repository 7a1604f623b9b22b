/*
 * Product group of one business, arranged as a tree through the nullable ParentGroupId and two
 * self-referencing navigations. Each group has a default HSN code, a default tax rate and audit
 * stamps.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System;
    using System.Collections.Generic;
    
    public class ProductGroup
    {
        public ProductGroup()
        {
            // The child collection starts as an empty set, so groups can be added under a new
            // group straight away.
            this.ProductGroups1 = new HashSet<ProductGroup>();
        }
    
        public System.Guid GroupId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string GroupName { get; set; }
        /// <summary>
        /// Null for a top-level group.
        /// </summary>
        public Nullable<System.Guid> ParentGroupId { get; set; }
        public bool IsSystemDefined { get; set; }
        public string DefaultHSNCode { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public Nullable<decimal> DefaultTaxRate { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<ProductGroup> ProductGroups1 { get; set; }
        public virtual ProductGroup ProductGroup1 { get; set; }
    }
}
