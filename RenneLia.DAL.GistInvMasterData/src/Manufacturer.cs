/*
 * Describes a manufacturer for one business with its name, purchase and sales tax, optional margin
 * and expiry limit, and audit fields; it lists its Products and SchemeMasters, both starting as
 * empty sets.
 */
namespace RenneLia.DAL.GistInvMasterData.ProductEntities
{
    using System;
    using System.Collections.Generic;
    
    public class Manufacturer
    {
        public Manufacturer()
        {
            this.Products = new HashSet<Product>();
            this.SchemeMasters = new HashSet<SchemeMaster>();
        }
    
        public System.Guid MFDId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string MFDName { get; set; }
        /// <summary>
        /// PurchaseTax and SalesTax are required decimals, while MinMargin and ExpiryReceiveUpTo
        /// are nullable and may be absent.
        /// </summary>
        public decimal PurchaseTax { get; set; }
        public decimal SalesTax { get; set; }
        public Nullable<decimal> MinMargin { get; set; }
        public Nullable<short> ExpiryReceiveUpTo { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual ICollection<Product> Products { get; set; }
        public virtual ICollection<SchemeMaster> SchemeMasters { get; set; }
    }
}
