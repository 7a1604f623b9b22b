/*
 * Product category of one business: Guid key, name, an optional SystemDefinedId short, and a link
 * to its BusinessConfiguration.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System;
    
    public class ProductCategory
    {
        public System.Guid CategoryId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string CategoryName { get; set; }
        public Nullable<short> SystemDefinedId { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}
