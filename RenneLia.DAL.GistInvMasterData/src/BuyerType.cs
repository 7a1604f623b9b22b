/*
 * Lookup of buyer types with a short TypeId, plus the BuyerDiscount rows that refer to each type,
 * a set the constructor starts empty.
 */
namespace RenneLia.DAL.GistInvMasterData.ProductEntities
{
    using System.Collections.Generic;
    
    public class BuyerType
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
