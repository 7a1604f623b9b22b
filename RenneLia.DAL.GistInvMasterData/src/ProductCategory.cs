/*
 * Names a product category for one business, with an optional system-defined id, and lists the
 * products and scheme masters that use it; both sets start empty.
 */
namespace RenneLia.DAL.GistInvMasterData.ProductEntities
{
    using System;
    using System.Collections.Generic;
    
    public class ProductCategory
    {
        public ProductCategory()
        {
            this.Products = new HashSet<Product>();
            this.SchemeMasters = new HashSet<SchemeMaster>();
        }
    
        public System.Guid CategoryId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string CategoryName { get; set; }
        /// <summary>
        /// Nullable, so a category may carry no value here.
        /// </summary>
        public Nullable<short> SystemDefinedId { get; set; }
    
        public virtual ICollection<Product> Products { get; set; }
        public virtual ICollection<SchemeMaster> SchemeMasters { get; set; }
    }
}
