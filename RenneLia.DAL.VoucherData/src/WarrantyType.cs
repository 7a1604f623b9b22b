/*
 * Holds one warranty type: an id, a name and a length in years, plus the product options that use
 * it.
 */
namespace RenneLia.DAL.VoucherData.VoucherEntities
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
        /// <summary>
        /// Decimal allows part years, e.g. 0.5 for six months.
        /// </summary>
        public decimal WarrantyYear { get; set; }
    
        public virtual ICollection<ProductOption> ProductOptions { get; set; }
    }
}
