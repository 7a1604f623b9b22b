/*
 * Holds one line of a purchase as a property bag: quantities, rates, three discount and three tax
 * slots, excise, bulk-unit, charge, four custom-column and GST split values. It also carries
 * references to the related accounts, godown, batch, units, excise detail and parent purchase,
 * plus collections of ledger rows, batch serials and sale lines. No member computes anything, so
 * derived amounts such as TaxAmount, ActualCostPerQty or TotalAmount hold only what a caller
 * stored. Nothing here checks that they agree with the rates and quantity.
 */
namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    using System;
    using System.Collections.Generic;
    
    public class PurchaseLineItem
    {
        /// <summary>
        /// Starts each collection as an empty HashSet so callers can Add or enumerate without a
        /// null check. The class does not override Equals or GetHashCode, so the sets compare by
        /// reference: adding the same instance twice keeps one entry, but two separate objects with
        /// the same ids both stay.
        /// </summary>
        public PurchaseLineItem()
        {
            this.ProductLedgers = new HashSet<ProductLedger>();
            this.ProductBatchSerials = new HashSet<ProductBatchSerial>();
            this.SalesLineItems = new HashSet<SalesLineItem>();
        }
    
        public System.Guid PurLineItemId { get; set; }
        public System.Guid PurchaseId { get; set; }
        /// <summary>
        /// Nullable ids such as GodownId may be left null, while PurchaseId and BatchId are value
        /// types that cannot be null.
        /// </summary>
        public Nullable<System.Guid> GodownId { get; set; }
        public Nullable<System.Guid> ProductAccountId { get; set; }
        public System.Guid BatchId { get; set; }
        public string AdditionalDescription { get; set; }
        public string Rack { get; set; }
        public decimal Quantity { get; set; }
        public string Deal { get; set; }
        /// <summary>
        /// DealQuantity is nullable here but a plain decimal on SalesLineItem and
        /// PurchaseReturnLineItem, so code copying a line between them must pick a value for the
        /// null case.
        /// </summary>
        public Nullable<decimal> DealQuantity { get; set; }
        public Nullable<System.Guid> UnitId { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Each DiscountN and DiscountNAmount pair is nullable, and C# lifted arithmetic turns any
        /// sum with a null into null. For example, Discount1Amount 10m plus a null Discount2Amount
        /// gives null, not 10, so totals need GetValueOrDefault().
        /// </summary>
        public Nullable<decimal> Discount1 { get; set; }
        public Nullable<decimal> Discount1Amount { get; set; }
        public Nullable<decimal> Discount2 { get; set; }
        public Nullable<decimal> Discount2Amount { get; set; }
        public Nullable<decimal> Discount3 { get; set; }
        public Nullable<decimal> Discount3Amount { get; set; }
        public Nullable<System.Guid> DiscountAccountId { get; set; }
        public Nullable<decimal> Tax { get; set; }
        public Nullable<System.Guid> TaxAccountId { get; set; }
        public Nullable<decimal> TaxAmount { get; set; }
        public decimal ActualCostPerQty { get; set; }
        public decimal TotalAmount { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public Nullable<decimal> ExcisePer { get; set; }
        public Nullable<decimal> ExciseAmount { get; set; }
        public Nullable<decimal> ExciseCess1Per { get; set; }
        public Nullable<decimal> ExciseCess1Amount { get; set; }
        public Nullable<decimal> ExciseCess2Per { get; set; }
        public Nullable<decimal> ExciseCess2Amount { get; set; }
        public Nullable<decimal> Tax2 { get; set; }
        public Nullable<decimal> Tax2Amount { get; set; }
        public Nullable<decimal> Tax3 { get; set; }
        public Nullable<decimal> Tax3Amount { get; set; }
        public Nullable<System.Guid> Tax2AccountId { get; set; }
        public Nullable<System.Guid> Tax3AccountId { get; set; }
        /// <summary>
        /// Non-nullable decimals such as BulkQuantity and ChargePerQty read 0 until set, so an
        /// unset value cannot be told apart from a real zero.
        /// </summary>
        public decimal BulkQuantity { get; set; }
        public Nullable<System.Guid> BulkUnitId { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        public long SerialNumber { get; set; }
        public decimal ChargePerQty { get; set; }
        public decimal ChargePerQtyAmount { get; set; }
        public decimal FixChargeAmount { get; set; }
        public decimal CustomColumn1Percent { get; set; }
        public decimal CustomColumn1Amount { get; set; }
        public decimal CustomColumn2Percent { get; set; }
        public decimal CustomColumn2Amount { get; set; }
        public decimal CustomColumn3Percent { get; set; }
        public decimal CustomColumn3Amount { get; set; }
        public decimal CustomColumn4Percent { get; set; }
        public decimal CustomColumn4Amount { get; set; }
        public decimal TaxableValue { get; set; }
        public Nullable<decimal> IGSTTaxPercentage { get; set; }
        public Nullable<decimal> CGSTPercentage { get; set; }
        public Nullable<decimal> SGSTPercentage { get; set; }
        public Nullable<decimal> IGSTTaxAmount { get; set; }
        public Nullable<decimal> CGSTAmount { get; set; }
        public Nullable<decimal> SGSTAmount { get; set; }
        public string ReturnType { get; set; }
    
        /// <summary>
        /// Account through Account4 are distinct references of one type, and Unit and Unit1
        /// likewise. Nothing in this class ties any of them to a particular id property, so check
        /// which id each one follows before relying on it.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Account Account3 { get; set; }
        public virtual Account Account4 { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
        /// <summary>
        /// PurchaseId and Purchase are independent auto-properties. Assigning one does not change
        /// the other, so setting only one leaves them out of step.
        /// </summary>
        public virtual Purchase Purchase { get; set; }
        public virtual PurchaseItemExciseDetail PurchaseItemExciseDetail { get; set; }
        public virtual Unit Unit { get; set; }
        public virtual Unit Unit1 { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ICollection<ProductBatchSerial> ProductBatchSerials { get; set; }
        /// <summary>
        /// Pairs with SalesLineItem.PurchaseLineItem. Adding a sale line here does not set that
        /// back reference, and setting the back reference does not add to this set.
        /// </summary>
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
    }
}
