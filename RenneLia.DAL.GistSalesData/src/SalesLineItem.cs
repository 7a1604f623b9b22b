/*
 * Holds one line of a sale: the batch sold, quantities in regular and bulk units, rates,
 * discounts, up to three taxes, excise, custom charge columns, GST splits and the line total. The
 * product is reached only through BatchId and ProductBatch, and stock movements are linked through
 * the ProductLedgers collection. ProductBatchSerials lists the serials tied to this line. Every
 * amount is stored as given; nothing here computes LineItemAmount or TaxableValue from the rates.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public partial class SalesLineItem
    {
        public SalesLineItem()
        {
            // Both collections start empty so ledger rows and serials can be attached to a new
            // line at once.
            this.ProductLedgers = new HashSet<ProductLedger>();
            this.ProductBatchSerials = new HashSet<ProductBatchSerial>();
        }
    
        public System.Guid Id { get; set; }
        public System.Guid SalesId { get; set; }
        /// <summary>
        /// BatchId is required, so every line must name a batch; the MaintainBatch flag in
        /// ProductOption does not relax that here.
        /// </summary>
        public System.Guid BatchId { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public Nullable<System.Guid> ProductAccountId { get; set; }
        public string AdditionalDescription { get; set; }
        public decimal Quantity { get; set; }
        public Nullable<System.Guid> UnitId { get; set; }
        public string Deal { get; set; }
        public decimal DealQuantity { get; set; }
        public string Rack { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Each discount and tax is stored as a pair of a rate and an amount, both nullable and
        /// kept separately, so a writer must keep each pair in step.
        /// </summary>
        public Nullable<decimal> Discount1 { get; set; }
        public Nullable<decimal> Discount1Amount { get; set; }
        public Nullable<decimal> Discount2 { get; set; }
        public Nullable<decimal> Discount2Amount { get; set; }
        public Nullable<System.Guid> DiscountAccountId { get; set; }
        public Nullable<decimal> Tax { get; set; }
        public Nullable<decimal> TaxAmount { get; set; }
        public Nullable<System.Guid> TaxAccountId { get; set; }
        public decimal LineItemAmount { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public Nullable<System.Guid> SalesManId { get; set; }
        public Nullable<decimal> Tax2 { get; set; }
        public Nullable<decimal> Tax2Amount { get; set; }
        public Nullable<System.Guid> Tax2AccountId { get; set; }
        public Nullable<decimal> Tax3 { get; set; }
        public Nullable<decimal> Tax3Amount { get; set; }
        public Nullable<System.Guid> Tax3AccountId { get; set; }
        public Nullable<decimal> ExcisePer { get; set; }
        public Nullable<decimal> ExciseAmount { get; set; }
        public Nullable<decimal> ExciseCess1Per { get; set; }
        public Nullable<decimal> ExciseCess1Amount { get; set; }
        public Nullable<decimal> ExciseCess2Per { get; set; }
        public Nullable<decimal> ExciseCess2Amount { get; set; }
        public Nullable<System.Guid> ExcisePurLineItemId { get; set; }
        /// <summary>
        /// Bulk quantity and rates are non-nullable and sit beside Quantity and the regular rates,
        /// with BulkUnitId naming their unit.
        /// </summary>
        public decimal BulkQuantity { get; set; }
        public Nullable<System.Guid> BulkUnitId { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        public long SerialNumber { get; set; }
        /// <summary>
        /// ChallanItemId is nullable and pairs with the single DeliveryChallanLineItem reference.
        /// </summary>
        public Nullable<System.Guid> ChallanItemId { get; set; }
        public decimal ChargePerQty { get; set; }
        public decimal ChargePerQtyAmount { get; set; }
        public decimal FixChargeAmount { get; set; }
        /// <summary>
        /// The four custom columns each store a percent and an amount as plain decimals, so an
        /// unused column reads as 0.
        /// </summary>
        public decimal CustomColumn1Percent { get; set; }
        public decimal CustomColumn1Amount { get; set; }
        public decimal CustomColumn2Percent { get; set; }
        public decimal CustomColumn2Amount { get; set; }
        public decimal CustomColumn3Percent { get; set; }
        public decimal CustomColumn3Amount { get; set; }
        public decimal CustomColumn4Percent { get; set; }
        public decimal CustomColumn4Amount { get; set; }
        public decimal TaxableValue { get; set; }
        public decimal PTR { get; set; }
        public Nullable<decimal> IGSTTaxPercentage { get; set; }
        public Nullable<decimal> CGSTPercentage { get; set; }
        public Nullable<decimal> SGSTPercentage { get; set; }
        public Nullable<decimal> IGSTTaxAmount { get; set; }
        public Nullable<decimal> CGSTAmount { get; set; }
        public Nullable<decimal> SGSTAmount { get; set; }
        public string ReturnType { get; set; }
    
        /// <summary>
        /// Account through Account4 are five references to Account, set beside the five account id
        /// fields above; their suffixes don't show which id each one follows.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Account Account3 { get; set; }
        public virtual Account Account4 { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual ICollection<ProductBatchSerial> ProductBatchSerials { get; set; }
        /// <summary>
        /// SalesSchemeLineItem has no matching id field in this class.
        /// </summary>
        public virtual SalesSchemeLineItem SalesSchemeLineItem { get; set; }
        public virtual Unit Unit { get; set; }
        public virtual Unit Unit1 { get; set; }
        public virtual DeliveryChallanLineItem DeliveryChallanLineItem { get; set; }
        public virtual SalesMan SalesMan { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual Sale Sale { get; set; }
    }
}
