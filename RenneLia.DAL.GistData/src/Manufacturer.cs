/*
 * Describes a manufacturer of a business by name, purchase and sales tax, an optional minimum
 * margin and an optional expiry limit, with audit stamps. It also holds its products and scheme
 * masters, which the constructor starts as empty sets.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    using System.Collections.Generic;
    
    public partial class Manufacturer
    {
        public Manufacturer()
        {
            this.Products = new HashSet<Product>();
            this.SchemeMasters = new HashSet<SchemeMaster>();
        }
        
        public System.Guid MFDId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string MFDName { get; set; }
        public decimal PurchaseTax { get; set; }
        public decimal SalesTax { get; set; }
        /// <summary>
        /// MinMargin and ExpiryReceiveUpTo are nullable, so callers must treat null as not set
        /// rather than zero. PurchaseTax and SalesTax are plain decimals and start at 0 on a new
        /// instance.
        /// </summary>
        public Nullable<decimal> MinMargin { get; set; }
        public Nullable<short> ExpiryReceiveUpTo { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<Product> Products { get; set; }
        public virtual ICollection<SchemeMaster> SchemeMasters { get; set; }
    }
}
