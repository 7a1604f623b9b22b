/*
 * Describes one line of a purchase: the batch bought, quantity in normal and bulk units, rates, up
 * to three discounts, several tax and excise slots, per-quantity and fixed charges, four custom
 * percent/amount columns, and the GST split into IGST, CGST and SGST. Each percentage sits beside
 * its own amount field. No code here links them, so both must be written together. A line belongs
 * to one Purchase through PurchaseId and one ProductBatch through BatchId, and sales line items
 * and batch serials can refer to it.
 */
namespace RenneLia.DAL.GistOtherData.OtherEntities
{
    using System;
    using System.Collections.Generic;
    
    public class PurchaseLineItem
    {
        /// <summary>
        /// Both sets start empty so sales lines and serials can be attached at once. The element
        /// classes override neither Equals nor GetHashCode, so the sets compare by reference.
        /// </summary>
        public PurchaseLineItem()
        {
            this.SalesLineItems = new HashSet<SalesLineItem>();
            this.ProductBatchSerials = new HashSet<ProductBatchSerial>();
        }
    
        public System.Guid PurLineItemId { get; set; }
        public System.Guid PurchaseId { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public Nullable<System.Guid> ProductAccountId { get; set; }
        public System.Guid BatchId { get; set; }
        public string AdditionalDescription { get; set; }
        public string Rack { get; set; }
        public decimal Quantity { get; set; }
        public string Deal { get; set; }
        /// <summary>
        /// DealQuantity is nullable here, while the same field on SalesLineItem is a plain decimal,
        /// so copying between them needs a default for null.
        /// </summary>
        public Nullable<decimal> DealQuantity { get; set; }
        public Nullable<System.Guid> UnitId { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public decimal Amount { get; set; }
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
        /// <summary>
        /// ActualCostPerQty and TotalAmount are stored rather than computed from Amount, discounts,
        /// taxes or charges, so they change only when code writes them.
        /// </summary>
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
        /// <summary>
        /// ReturnType is a free string with no check on its value.
        /// </summary>
        public string ReturnType { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Account Account3 { get; set; }
        /// <summary>
        /// Account through Account4 are five navigations of one type, and the class does not show
        /// which of the product, discount and tax account ids each follows; the same holds for Unit
        /// and Unit1 against UnitId and BulkUnitId.
        /// </summary>
        public virtual Account Account4 { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual Purchase Purchase { get; set; }
        public virtual Unit Unit { get; set; }
        public virtual Unit Unit1 { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual ICollection<ProductBatchSerial> ProductBatchSerials { get; set; }
    }
}
