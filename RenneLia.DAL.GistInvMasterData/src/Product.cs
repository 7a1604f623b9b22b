/*
 * Holds one product master row: identity and grouping keys, units with a conversion rate, tax and
 * discount settings with their account keys, stock thresholds and audit fields. Its virtual
 * members reach the manufacturer, group, category, options, units, tax types and accounts, and
 * list the product's aliases, batches, ledger lines, discounts, commissions, schemes and BOM
 * headers. The constructor starts every collection as an empty HashSet, so a new product can take
 * child rows before it is saved.
 */
namespace RenneLia.DAL.GistInvMasterData.ProductEntities
{
    using System;
    using System.Collections.Generic;
    
    public class Product
    {
        public Product()
        {
            this.ProductAlias = new HashSet<ProductAlia>();
            this.ProductBatches = new HashSet<ProductBatch>();
            this.ProductLedgers = new HashSet<ProductLedger>();
            this.BuyerProductDiscounts = new HashSet<BuyerProductDiscount>();
            this.SalesManProductCommissions = new HashSet<SalesManProductCommission>();
            this.SchemeLineItems = new HashSet<SchemeLineItem>();
            this.SchemeMasters = new HashSet<SchemeMaster>();
            this.BOMMasters = new HashSet<BOMMaster>();
        }
    
        public System.Guid ProductId { get; set; }
        public System.Guid BusinessId { get; set; }
        public Nullable<System.Guid> LedgerAccountId { get; set; }
        /// <summary>
        /// GroupId is required while CategoryId is nullable, so every product has a group but may
        /// have no category.
        /// </summary>
        public System.Guid GroupId { get; set; }
        public Nullable<System.Guid> CategoryId { get; set; }
        public string ProductName { get; set; }
        public string Alias { get; set; }
        /// <summary>
        /// A non-nullable long, so it reads 0 on a new instance until assigned.
        /// </summary>
        public long PCodeSerial { get; set; }
        /// <summary>
        /// Both unit keys are nullable, so a product may lack a purchase or a sales unit.
        /// </summary>
        public Nullable<System.Guid> PurchaseUnitId { get; set; }
        public Nullable<System.Guid> SalesUnitId { get; set; }
        /// <summary>
        /// A required decimal that reads 0 unless set, so code dividing by it has to allow for
        /// zero.
        /// </summary>
        public decimal UnitConversionRate { get; set; }
        public Nullable<System.Guid> ManufacturerId { get; set; }
        public string Description { get; set; }
        public string Compositions { get; set; }
        /// <summary>
        /// Nullable, so null means no threshold is stored, which is not the same as a threshold of
        /// 0.
        /// </summary>
        public Nullable<decimal> MinStock { get; set; }
        public Nullable<decimal> ReOrderLevel { get; set; }
        /// <summary>
        /// Tax and discount percentages are nullable decimals, so a missing rate is null rather
        /// than 0, and code adding them must choose a value for null.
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
        /// <summary>
        /// Required bool, false on a new product unless set.
        /// </summary>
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
    
        public virtual Manufacturer Manufacturer { get; set; }
        public virtual ICollection<ProductAlia> ProductAlias { get; set; }
        public virtual ICollection<ProductBatch> ProductBatches { get; set; }
        public virtual ProductCategory ProductCategory { get; set; }
        public virtual ProductGroup ProductGroup { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ProductOption ProductOption { get; set; }
        public virtual Unit Unit { get; set; }
        /// <summary>
        /// ProductTaxType and ProductTaxType1 are two separate references, so a product can point
        /// to two different tax types, as its two short type keys allow.
        /// </summary>
        public virtual ProductTaxType ProductTaxType { get; set; }
        public virtual ProductTaxType ProductTaxType1 { get; set; }
        /// <summary>
        /// Unit and Unit1 are two separate Unit references and may point to different rows.
        /// </summary>
        public virtual Unit Unit1 { get; set; }
        public virtual ICollection<BuyerProductDiscount> BuyerProductDiscounts { get; set; }
        public virtual ICollection<SalesManProductCommission> SalesManProductCommissions { get; set; }
        /// <summary>
        /// Account, Account1 and Account2 are three separate references to Account, so one product
        /// can link to up to three different accounts.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual ICollection<SchemeLineItem> SchemeLineItems { get; set; }
        public virtual ICollection<SchemeMaster> SchemeMasters { get; set; }
        public virtual ICollection<BOMMaster> BOMMasters { get; set; }
    }
}
