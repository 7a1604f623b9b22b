/*
 * Full product master record: group, category, manufacturer, purchase and sales units with a
 * conversion rate, stock thresholds, tax and discount percentages with their account ids, HSN code
 * and audit fields. Related records come as navigation properties, and aliases as
 * ProductAliasEntity items.
 */
using RenneLia.CommonEntities;
using System;
using System.Collections.Generic;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class ProductEntity : InventoryBaseEntity
    {
        public Guid ProductId { get; set; }
        public Guid? LedgerAccountId { get; set; }
        public Guid GroupId { get; set; }
        public Guid? CategoryId { get; set; }
        public string ProductName { get; set; }
        public string PurchaseUnitName { get; set; }
        public string SalesUnitName { get; set; }
        public string Alias { get; set; }
        public long PCodeSerial { get; set; }
        public Guid? PurchaseUnitId { get; set; }
        public Guid? SalesUnitId { get; set; }
        /// <summary>
        /// Not nullable, so it reads 0 when unset, while the unit ids it relates to may be null.
        /// </summary>
        public decimal UnitConversionRate { get; set; }
        public Guid? ManufacturerId { get; set; }
        public string Description { get; set; }
        public string Compositions { get; set; }
        public decimal? MinStock { get; set; }
        public decimal? ReOrderLevel { get; set; }
        public Guid? SalesTaxId { get; set; }
        public decimal? SalesTaxPercentage { get; set; }
        public Guid? ExciseTaxId { get; set; }
        public decimal? ExciseTaxPercentage { get; set; }
        public decimal? EduCessPercentage { get; set; }
        public decimal? EduCess2Percentage { get; set; }
        public Guid? EduCessAccountId { get; set; }
        public Guid? PurTaxId { get; set; }
        public decimal? PurTaxPercentage { get; set; }
        public Guid? DiscountAccountId { get; set; }
        public decimal? DiscountPercentage { get; set; }
        public decimal? SCTax { get; set; }
        public Guid? SCTaxAccountId { get; set; }
        public string HSNCode { get; set; }
        public bool IsActive { get; set; }
        public bool MantainStock { get; set; }
        /// <summary>
        /// PurTaxTypeId and SalesTaxTypeId are non-nullable Int16 values that read 0 when unset,
        /// whereas the tax ids above are nullable Guids.
        /// </summary>
        public Int16 PurTaxTypeId { get; set; }
        public Int16 SalesTaxTypeId { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }
        public ManufacturerEntity Manufacturer { get; set; }
        public ProductCategoryEntity ProductCategory { get; set; }
        public ProductGroupEntity ProductGroup { get; set; }
        public ProductOptionEntity ProductOption { get; set; }
        /// <summary>
        /// Unit with Unit1, and ProductTaxType with ProductTaxType1, are two references of one type
        /// each, and nothing here says which one pairs with the purchase id or the sales id.
        /// </summary>
        public UnitEntity Unit { get; set; }
        public ProductTaxTypeEntity ProductTaxType { get; set; }
        public ProductTaxTypeEntity ProductTaxType1 { get; set; }
        public UnitEntity Unit1 { get; set; }
        /// <summary>
        /// Null until assigned, and kept apart from the single Alias string above.
        /// </summary>
        public List<ProductAliasEntity> ProductAlias { get; set; }
    }
}
