/*
 * Holds one product group with a name, default tax rate and code, and audit fields. ProductGroup1
 * and ProductGroups1 form a self-reference, one group and a set of groups, beside the nullable
 * ParentGroupId. The products, buyer discounts and schemes tied to the group start as empty sets.
 */
namespace RenneLia.DAL.GistInvMasterData.ProductEntities
{
    using System;
    using System.Collections.Generic;
    
    public class ProductGroup
    {
        public ProductGroup()
        {
            this.ProductGroups1 = new HashSet<ProductGroup>();
            this.Products = new HashSet<Product>();
            this.BuyerProductDiscounts = new HashSet<BuyerProductDiscount>();
            this.SchemeMasters = new HashSet<SchemeMaster>();
        }
    
        public System.Guid GroupId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string GroupName { get; set; }
        /// <summary>
        /// Nullable, so a group may have no parent.
        /// </summary>
        public Nullable<System.Guid> ParentGroupId { get; set; }
        public bool IsSystemDefined { get; set; }
        public string DefaultHSNCode { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        /// <summary>
        /// Nullable, so a group may have no default tax rate, which is not the same as a rate of 0.
        /// </summary>
        public Nullable<decimal> DefaultTaxRate { get; set; }
    
        public virtual ICollection<ProductGroup> ProductGroups1 { get; set; }
        public virtual ProductGroup ProductGroup1 { get; set; }
        public virtual ICollection<Product> Products { get; set; }
        public virtual ICollection<BuyerProductDiscount> BuyerProductDiscounts { get; set; }
        public virtual ICollection<SchemeMaster> SchemeMasters { get; set; }
    }
}
