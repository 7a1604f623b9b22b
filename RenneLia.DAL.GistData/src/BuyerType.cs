/*
 * Names a buyer type, keyed by a short TypeId, and lists the discounts that use it in a set that
 * starts empty.
 */
namespace RenneLia.DAL.GistData
{
    using System.Collections.Generic;
    
    public partial class BuyerType
    {
        public BuyerType()
        {
            this.BuyerDiscounts = new HashSet<BuyerDiscount>();
        }
    
        public short TypeId { get; set; }
        public string BuyerType1 { get; set; }
    
        public virtual ICollection<BuyerDiscount> BuyerDiscounts { get; set; }
    }
}
