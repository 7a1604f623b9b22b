/*
 * A warranty option with its length in years, kept as a decimal, linked to the product options
 * that use it; the constructor starts that set empty.
 */
using System.Collections.Generic;

namespace RenneLia.DAL.GistInvMasterData.ProductEntities
{
    public class WarrantyType
    {
        public WarrantyType()
        {
            ProductOptions = new HashSet<ProductOption>();
        }

        public short WarrantyId { get; set; }
        public string WarrantyName { get; set; }
        public decimal WarrantyYear { get; set; }

        public virtual ICollection<ProductOption> ProductOptions { get; set; }
    }
}
