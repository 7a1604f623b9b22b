/*
 * Holds one product row with its tax, discount, stock and unit settings, three Account references,
 * and the ProductBatch rows that hang off it. The constructor starts the batch collection empty,
 * and Entity Framework fills it and the virtual references when loading.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.ImportData.ImportEntities
{
    public class Product
    {
        /// <summary>
        /// Starts empty, so a product built in code has zero batches rather than null until rows
        /// are added or loaded.
        /// </summary>
        public Product()
        {
            this.ProductBatches = new HashSet<ProductBatch>();
        }
    
        public System.Guid ProductId { get; set; }
        public System.Guid BusinessId { get; set; }
        /// <summary>
        /// ProductId, BusinessId and GroupId are the only Guids here that always hold a value;
        /// every other Guid link, this one included, may be null.
        /// </summary>
        public Nullable<System.Guid> LedgerAccountId { get; set; }
        public System.Guid GroupId { get; set; }
        public Nullable<System.Guid> CategoryId { get; set; }
        public string ProductName { get; set; }
        public string Alias { get; set; }
        public long PCodeSerial { get; set; }
        public Nullable<System.Guid> PurchaseUnitId { get; set; }
        public Nullable<System.Guid> SalesUnitId { get; set; }
        public decimal UnitConversionRate { get; set; }
        public Nullable<System.Guid> ManufacturerId { get; set; }
        public string Description { get; set; }
        public string Compositions { get; set; }
        /// <summary>
        /// Percentages and stock limits from here on are nullable decimals, so null and 0 are
        /// distinct values; read them with a fallback.
        /// </summary>
        public Nullable<decimal> MinStock { get; set; }
        public Nullable<decimal> ReOrderLevel { get; set; }
        public Nullable<System.Guid> SalesTaxId { get; set; }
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
        /// <summary>
        /// CGST and SGST percentages are stored separately, and nothing in this class ties them to
        /// SalesTaxPercentage or keeps them in step.
        /// </summary>
        public Nullable<decimal> CGSTTaxPercentage { get; set; }
        public Nullable<decimal> SGSTTaxPercentage { get; set; }
    
        /// <summary>
        /// Account, Account1 and Account2 are what Account.Products, Products1 and Products2 point
        /// back through; the names don't say which nullable Guid above each one follows.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual ICollection<ProductBatch> ProductBatches { get; set; }
    }
}
