/*
 * Names a manufacturer for one business with default purchase and sales tax values, an optional
 * minimum margin and an optional ExpiryReceiveUpTo, and lists its products, which refer back
 * through Product.ManufacturerId.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    using System.Collections.Generic;
    
    public class Manufacturer
    {
        public Manufacturer()
        {
            this.Products = new HashSet<Product>();
        }
    
        public System.Guid MFDId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string MFDName { get; set; }
        /// <summary>
        /// PurchaseTax and SalesTax are required decimals that read 0 when unset, whereas MinMargin
        /// and ExpiryReceiveUpTo may be null.
        /// </summary>
        public decimal PurchaseTax { get; set; }
        public decimal SalesTax { get; set; }
        public Nullable<decimal> MinMargin { get; set; }
        /// <summary>
        /// ExpiryReceiveUpTo is a short, so it cannot exceed 32767.
        /// </summary>
        public Nullable<short> ExpiryReceiveUpTo { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<Product> Products { get; set; }
    }
}
