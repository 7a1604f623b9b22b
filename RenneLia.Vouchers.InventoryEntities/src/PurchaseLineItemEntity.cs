/*
 * Holds a purchase row with plain and bulk quantities and rates, three discounts, three taxes,
 * excise with two cesses, and per-quantity and fixed charges, each percentage usually paired with
 * a stored amount. It links to its ProductBatchEntity, an optional PurchaseItemExciseDetailEntity
 * and a ProductBatchSerialEntity collection, all null until assigned. None of the amounts is
 * computed here, so changing a rate does not update its amount.
 */
using System;
using System.Collections.Generic;
using RenneLia.Master.InventoryMasterEntities;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// One purchase invoice row with its batch, rates, discounts, excise and up to three taxes.
    /// </summary>
    public class PurchaseLineItemEntity
    {
        public Guid PurLineItemId { get; set; }
        public Guid? GodownId { get; set; }
        public Guid? ProductAccountId { get; set; }
        public Guid BatchId { get; set; }
        public string AdditionalDescription { get; set; }
        public string Rack { get; set; }
        public decimal Quantity { get; set; }
        public string Deal { get; set; }
        public decimal? DealQuantity { get; set; }
        public Guid? UnitId { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Each DiscountN and DiscountNAmount pair is nullable, so a missing discount can be null
        /// rather than zero. The percentage and its amount are separate fields, and nothing keeps
        /// them consistent.
        /// </summary>
        public decimal? Discount1 { get; set; }
        public decimal? Discount1Amount { get; set; }
        public decimal? Discount2 { get; set; }
        public decimal? Discount2Amount { get; set; }
        public decimal? Discount3 { get; set; }
        public decimal? Discount3Amount { get; set; }
        public Guid? DiscountAccountId { get; set; }
        public decimal? Tax { get; set; }
        public Guid? TaxAccountId { get; set; }
        public decimal? TaxAmount { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal? ExcisePer { get; set; }
        public decimal? ExciseAmount { get; set; }
        public decimal? ExciseCess1Per { get; set; }
        public decimal? ExciseCess1Amount { get; set; }
        public decimal? ExciseCess2Per { get; set; }
        public decimal? ExciseCess2Amount { get; set; }
        /// <summary>
        /// Tax2 and Tax3 each pair a percentage with an amount and an account id of their own.
        /// Together with Tax, TaxAmount and TaxAccountId they give three parallel tax slots.
        /// </summary>
        public decimal? Tax2 { get; set; }
        public decimal? Tax2Amount { get; set; }
        public decimal? Tax3 { get; set; }
        public decimal? Tax3Amount { get; set; }
        public Guid? Tax2AccountId { get; set; }
        public Guid? Tax3AccountId { get; set; }
        public decimal BulkQuantity { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        /// <summary>
        /// SerialNumber is a single long, separate from the ProductBatchSerials collection, and
        /// nothing here ties its value to that collection.
        /// </summary>
        public long SerialNumber { get; set; }
        public decimal ChargePerQty { get; set; }
        public decimal ChargePerQtyAmount { get; set; }
        public decimal FixChargeAmount { get; set; }
        public decimal TaxableValue { get; set; }
        public ProductBatchEntity ProductBatch { get; set; }
        public PurchaseItemExciseDetailEntity PurchaseItemExciseDetail { get; set; }
        public ICollection<ProductBatchSerialEntity> ProductBatchSerials { get; set; }
        public Guid ProductId { get; set; }
    }
}
