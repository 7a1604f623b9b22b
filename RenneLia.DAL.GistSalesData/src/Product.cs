/*
 * Describes one stock item of a business: its names, units, tax and discount settings, and stock
 * limits. Batches, ledger rows and scheme rows hang off it as collections, while per-item switches
 * live in a ProductOption row linked by ProductId. Nothing here computes a value; every field
 * holds whatever the saving code set.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public partial class Product
    {
        public Product()
        {
            // All four collections start empty so children can be added to a new product at once;
            // the setters are public, so a caller may still swap in another collection.
            this.ProductLedgers = new HashSet<ProductLedger>();
            this.ProductBatches = new HashSet<ProductBatch>();
            this.SchemeLineItems = new HashSet<SchemeLineItem>();
            this.SchemeMasters = new HashSet<SchemeMaster>();
        }
    
        public System.Guid ProductId { get; set; }
        public System.Guid BusinessId { get; set; }
        public Nullable<System.Guid> LedgerAccountId { get; set; }
        public System.Guid GroupId { get; set; }
        public Nullable<System.Guid> CategoryId { get; set; }
        public string ProductName { get; set; }
        public string Alias { get; set; }
        public long PCodeSerial { get; set; }
        public Nullable<System.Guid> PurchaseUnitId { get; set; }
        public Nullable<System.Guid> SalesUnitId { get; set; }
        /// <summary>
        /// UnitConversionRate is non-nullable, so a product row always stores a rate, even though
        /// PurchaseUnitId and SalesUnitId next to it are nullable.
        /// </summary>
        public decimal UnitConversionRate { get; set; }
        public Nullable<System.Guid> ManufacturerId { get; set; }
        public string Description { get; set; }
        public string Compositions { get; set; }
        public Nullable<decimal> MinStock { get; set; }
        public Nullable<decimal> ReOrderLevel { get; set; }
        public Nullable<System.Guid> SalesTaxId { get; set; }
        /// <summary>
        /// Tax and discount percentages are nullable, so null (nothing stored) and 0 (a stored
        /// zero) are distinct, and readers must handle both.
        /// </summary>
        public Nullable<decimal> SalesTaxPercentage { get; set; }
        public Nullable<System.Guid> ExciseTaxId { get; set; }
        public Nullable<decimal> ExciseTaxPercentage { get; set; }
        public Nullable<decimal> EduCessPercentage { get; set; }
        public Nullable<System.Guid> EduCessAccountId { get; set; }
        public Nullable<System.Guid> PurTaxId { get; set; }
        public Nullable<decimal> PurTaxPercentage { get; set; }
        public Nullable<System.Guid> DiscountAccountId { get; set; }
        public Nullable<decimal> DiscountPercentage { get; set; }
        public Nullable<decimal> SCTax { get; set; }
        public Nullable<System.Guid> SCTaxAccountId { get; set; }
        public bool IsActive { get; set; }
        public bool MantainStock { get; set; }
        public short PurTaxTypeId { get; set; }
        public short SalesTaxTypeId { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public Nullable<decimal> EduCess2Percentage { get; set; }
        public string HSNCode { get; set; }
        public Nullable<decimal> CGSTTaxPercentage { get; set; }
        public Nullable<decimal> SGSTTaxPercentage { get; set; }
    
        /// <summary>
        /// Account, Account1 and Account2 all point at Account; the suffixes alone don't show which
        /// account-id field each one follows.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<ProductBatch> ProductBatches { get; set; }
        /// <summary>
        /// Unit and Unit1 likewise both point at Unit, matching the two unit ids above in a way the
        /// names don't show.
        /// </summary>
        public virtual Unit Unit { get; set; }
        public virtual Unit Unit1 { get; set; }
        /// <summary>
        /// ProductOption's only id field is ProductId, which links it back to this product.
        /// </summary>
        public virtual ProductOption ProductOption { get; set; }
        public virtual ICollection<SchemeLineItem> SchemeLineItems { get; set; }
        public virtual ICollection<SchemeMaster> SchemeMasters { get; set; }
    }
}
