/*
 * Manufacturer entity of one business, with purchase and sales tax values, an optional minimum
 * margin, an optional expiry receive limit, and audit stamps.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System;
    
    public class Manufacturer
    {
        public System.Guid MFDId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string MFDName { get; set; }
        /// <summary>
        /// PurchaseTax and SalesTax are required decimals, while MinMargin and ExpiryReceiveUpTo
        /// are nullable, so readers of the latter two must handle null.
        /// </summary>
        public decimal PurchaseTax { get; set; }
        public decimal SalesTax { get; set; }
        public Nullable<decimal> MinMargin { get; set; }
        public Nullable<short> ExpiryReceiveUpTo { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}
