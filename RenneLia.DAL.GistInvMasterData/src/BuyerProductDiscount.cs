/*
 * Records a discount that an account gets for a product group, optionally narrowed to one product.
 */
namespace RenneLia.DAL.GistInvMasterData.ProductEntities
{
    using System;
    
    public class BuyerProductDiscount
    {
        public System.Guid Id { get; set; }
        public System.Guid AccountId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid ProductGroupId { get; set; }
        /// <summary>
        /// ProductGroupId is required while ProductId is nullable, so every row names a group and
        /// may also name one product.
        /// </summary>
        public Nullable<System.Guid> ProductId { get; set; }
        public bool DiscountOnGroupLevel { get; set; }
        /// <summary>
        /// Nullable, so a row may carry no discount value.
        /// </summary>
        public Nullable<decimal> Discount { get; set; }
    
        public virtual ProductGroup ProductGroup { get; set; }
        public virtual Product Product { get; set; }
        public virtual Account Account { get; set; }
    }
}
