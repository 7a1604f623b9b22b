/*
 * Lookup of a short id, a name and a decimal WarrantyYear, so fractions such as 0.5 can be stored;
 * the constructor starts ProductOptions empty.
 */
namespace RenneLia.DAL.GistOtherData.OtherEntities
{
    using System.Collections.Generic;
    
    public partial class WarrantyType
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
