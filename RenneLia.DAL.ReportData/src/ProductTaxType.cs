/*
 * Holds one tax type keyed by a short TypeId, with sales and purchase flags and collections of the
 * products and account taxes that refer to it.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System.Collections.Generic;
    
    public partial class ProductTaxType
    {
        public ProductTaxType()
        {
            // Products and Products1 are two separate sets of the same Product type, so one
            // product instance can sit in either or both. All three sets start empty.
            this.Products = new HashSet<Product>();
            this.Products1 = new HashSet<Product>();
            this.AccountTaxes = new HashSet<AccountTax>();
        }
    
        public short TypeId { get; set; }
        public string TaxType { get; set; }
        public bool ApplyOnSalesTax { get; set; }
        public bool ApplyOnPurTax { get; set; }
    
        public virtual ICollection<Product> Products { get; set; }
        public virtual ICollection<Product> Products1 { get; set; }
        public virtual ICollection<AccountTax> AccountTaxes { get; set; }
    }
}
