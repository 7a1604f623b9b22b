/*
 * Names a product category of one business and lists its products; since Product.CategoryId is
 * nullable, a product need not belong to any category.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    using System.Collections.Generic;
    
    public class ProductCategory
    {
        public ProductCategory()
        {
            // Products starts empty, so a new category reports no products rather than null.
            this.Products = new HashSet<Product>();
        }
    
        public System.Guid CategoryId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string CategoryName { get; set; }
        public Nullable<short> SystemDefinedId { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<Product> Products { get; set; }
    }
}
