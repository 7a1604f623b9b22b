/*
 * Product record carried together with its batches. It has the same product fields as
 * ProductEntity except the ledger account id, unit names, unit conversion rate, category object,
 * alias list and audit fields, and it adds ProductBatches. Each ProductBatchEntity brings its own
 * rates, tax percentages and conversion rate, so values on the product and on a batch can differ.
 */
using RenneLia.CommonEntities;
using System;
using System.Collections.Generic;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class ProductWithBatchEntity : InventoryBaseEntity
    {
        public Guid ProductId { get; set; }
        public Guid GroupId { get; set; }
        public Guid? CategoryId { get; set; }
        public string ProductName { get; set; }
        public string Alias { get; set; }
        public string HSNCode { get; set; }
        public long PCodeSerial { get; set; }
        public Guid? PurchaseUnitId { get; set; }
        public Guid? SalesUnitId { get; set; }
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
        public bool IsActive { get; set; }
        public bool MantainStock { get; set; }
        public Int16 PurTaxTypeId { get; set; }
        public Int16 SalesTaxTypeId { get; set; }
        /// <summary>
        /// These navigation objects stay null unless they are loaded or set, regardless of the id
        /// properties above.
        /// </summary>
        public ManufacturerEntity Manufacturer { get; set; }
        public ProductGroupEntity ProductGroup { get; set; }
        public ProductOptionEntity ProductOption { get; set; }
        public UnitEntity Unit { get; set; }
        public ProductTaxTypeEntity ProductTaxType { get; set; }
        public ProductTaxTypeEntity ProductTaxType1 { get; set; }
        public UnitEntity Unit1 { get; set; }
        /// <summary>
        /// An ICollection left null until assigned. Each batch carries its own ProductId, which
        /// nothing here ties to this product's ProductId.
        /// </summary>
        public ICollection<ProductBatchEntity> ProductBatches { get; set; }
    }
}
