/*
 * Records a discount for one account within one business under one buyer type. Discount is
 * nullable, so a row can exist without an amount.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    
    public partial class BuyerDiscount
    {
        public System.Guid AccountId { get; set; }
        public System.Guid BusinessId { get; set; }
        public short BuyerTypeId { get; set; }
        public Nullable<decimal> Discount { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual BuyerType BuyerType { get; set; }
    }
}
