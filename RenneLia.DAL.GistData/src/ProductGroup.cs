/*
 * Models a product group of a business that can sit under another group through ParentGroupId. It
 * carries DefaultHSNCode and DefaultTaxRate values, a system-defined flag, and audit stamps for
 * who created and last updated it.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    using System.Collections.Generic;
    
    public partial class ProductGroup
    {
        public ProductGroup()
        {
            // Both collections start empty rather than null, so a new group can take children and
            // products at once.
            this.ProductGroups1 = new HashSet<ProductGroup>();
            this.Products = new HashSet<Product>();
        }
    
        public System.Guid GroupId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string GroupName { get; set; }
        /// <summary>
        /// Null when the group has no parent; otherwise it holds another group's GroupId, which
        /// lets groups form chains.
        /// </summary>
        public Nullable<System.Guid> ParentGroupId { get; set; }
        public bool IsSystemDefined { get; set; }
        public string DefaultHSNCode { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        /// <summary>
        /// Nullable, so null (no rate stored) stays distinct from a stored rate of zero.
        /// </summary>
        public Nullable<decimal> DefaultTaxRate { get; set; }
    
        public virtual ICollection<ProductGroup> ProductGroups1 { get; set; }
        public virtual ProductGroup ProductGroup1 { get; set; }
        public virtual ICollection<Product> Products { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}
