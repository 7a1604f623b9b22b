/*
 * Links an account to a BuyerType for one business, with an optional discount value.
 */
namespace RenneLia.DAL.GistInvMasterData.ProductEntities
{
    using System;
    
    public class BuyerDiscount
    {
        public System.Guid AccountId { get; set; }
        public System.Guid BusinessId { get; set; }
        public short BuyerTypeId { get; set; }
        /// <summary>
        /// Nullable, so a row can exist with no discount value.
        /// </summary>
        public Nullable<decimal> Discount { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual BuyerType BuyerType { get; set; }
    }
}
