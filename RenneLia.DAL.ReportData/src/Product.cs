/*
 * Defines a product of a business: names and codes, purchase and sales units with a conversion
 * rate, stock levels, several tax and discount percentages with their accounts, and GST
 * percentages with an HSN code. Batches hold the per-lot prices and dates and ledger rows hold
 * movements, so the product keeps no stock quantity or selling price of its own. GroupId is
 * required while category, manufacturer, units and most tax ids are optional.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    using System.Collections.Generic;
    
    public class Product
    {
        public Product()
        {
            this.ProductBatches = new HashSet<ProductBatch>();
            this.ProductLedgers = new HashSet<ProductLedger>();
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
        /// UnitConversionRate is a non-nullable decimal that reads 0 on a new instance; dividing a
        /// decimal by 0 throws DivideByZeroException, so it must be set before any code divides by
        /// it.
        /// </summary>
        public decimal UnitConversionRate { get; set; }
        public Nullable<System.Guid> ManufacturerId { get; set; }
        public string Description { get; set; }
        public string Compositions { get; set; }
        /// <summary>
        /// A null MinStock or ReOrderLevel means no level is stored, which differs from a level of
        /// 0.
        /// </summary>
        public Nullable<decimal> MinStock { get; set; }
        public Nullable<decimal> ReOrderLevel { get; set; }
        /// <summary>
        /// Each tax id and its percentage are separate stored fields, so a percentage holds
        /// whatever value was written here regardless of the id beside it.
        /// </summary>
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
        /// <summary>
        /// PurTaxTypeId and SalesTaxTypeId are non-nullable shorts, so every product names a tax
        /// type for both purchase and sale.
        /// </summary>
        public short PurTaxTypeId { get; set; }
        public short SalesTaxTypeId { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public Nullable<decimal> EduCess2Percentage { get; set; }
        public string HSNCode { get; set; }
        /// <summary>
        /// CGSTTaxPercentage and SGSTTaxPercentage are stored apart from SalesTaxPercentage;
        /// nothing here keeps them consistent with it.
        /// </summary>
        public Nullable<decimal> CGSTTaxPercentage { get; set; }
        public Nullable<decimal> SGSTTaxPercentage { get; set; }
    
        /// <summary>
        /// There are three numbered Account properties against four account-id fields, and this
        /// class does not say which id each one follows.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual ICollection<ProductBatch> ProductBatches { get; set; }
        public virtual ProductGroup ProductGroup { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ProductOption ProductOption { get; set; }
        /// <summary>
        /// Unit and Unit1, like ProductTaxType and ProductTaxType1, are not tied here to a
        /// particular unit or tax-type id.
        /// </summary>
        public virtual Unit Unit { get; set; }
        public virtual ProductTaxType ProductTaxType { get; set; }
        public virtual ProductTaxType ProductTaxType1 { get; set; }
        public virtual Unit Unit1 { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual Manufacturer Manufacturer { get; set; }
        public virtual ProductCategory ProductCategory { get; set; }
    }
}
