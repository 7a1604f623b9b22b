/*
 * Stores one extra Alias string for a product, linked by ProductId and scoped by BusinessId.
 */
namespace RenneLia.DAL.GistInvMasterData.ProductEntities
{
    using System;
    
    public class ProductAlia
    {
        public System.Guid Id { get; set; }
        public System.Guid ProductId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string Alias { get; set; }
    
        public virtual Product Product { get; set; }
    }
}
