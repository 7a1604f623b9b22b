/*
 * A lookup row of a warranty id, a name and a decimal WarrantyYear, so fractional values such as
 * 1.5 fit. Its product options collection starts empty.
 */
using System.Collections.Generic;

namespace RenneLia.DAL.GistData
{
    public class WarrantyType
    {
        public WarrantyType()
        {
            this.ProductOptions = new HashSet<ProductOption>();
        }

        public short WarrantyId { get; set; }
        public string WarrantyName { get; set; }
        public decimal WarrantyYear { get; set; }
    
        public virtual ICollection<ProductOption> ProductOptions { get; set; }
    }
}
