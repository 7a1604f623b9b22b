/*
 * Holds one purchase line item. It records its purchase, batch, godown, quantity and deal, rates,
 * up to three discounts, up to three taxes with their accounts, excise and cess, bulk values,
 * per-quantity and fixed charges, four custom percent and amount pairs, and IGST, CGST and SGST
 * splits. The constructor starts SalesLineItems as an empty HashSet, so sales lines can be
 * attached to a fresh item without a null check.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    using System.Collections.Generic;
    
    public partial class PurchaseLineItem
    {
        public PurchaseLineItem()
        {
            this.SalesLineItems = new HashSet<SalesLineItem>();
        }
    
        public System.Guid PurLineItemId { get; set; }
        public System.Guid PurchaseId { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public Nullable<System.Guid> ProductAccountId { get; set; }
        public System.Guid BatchId { get; set; }
        public string AdditionalDescription { get; set; }
        public string Rack { get; set; }
        /// <summary>
        /// Quantity, the rates, Amount, ActualCostPerQty and TotalAmount are non-nullable and read
        /// 0 until set. DealQuantity is nullable, unlike the non-nullable DealQuantity on
        /// PurchaseReturnLineItem.
        /// </summary>
        public decimal Quantity { get; set; }
        public string Deal { get; set; }
        public Nullable<decimal> DealQuantity { get; set; }
        public Nullable<System.Guid> UnitId { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Discount1 to Discount3 are each paired with an amount field, and all six are nullable.
        /// For example, a line with only one discount can hold Discount1 and Discount1Amount while
        /// the other four stay null.
        /// </summary>
        public Nullable<decimal> Discount1 { get; set; }
        public Nullable<decimal> Discount1Amount { get; set; }
        public Nullable<decimal> Discount2 { get; set; }
        public Nullable<decimal> Discount2Amount { get; set; }
        public Nullable<decimal> Discount3 { get; set; }
        public Nullable<decimal> Discount3Amount { get; set; }
        public Nullable<System.Guid> DiscountAccountId { get; set; }
        /// <summary>
        /// Tax, Tax2 and Tax3 each pair with an amount and an account id, all nullable.
        /// </summary>
        public Nullable<decimal> Tax { get; set; }
        public Nullable<System.Guid> TaxAccountId { get; set; }
        public Nullable<decimal> TaxAmount { get; set; }
        public decimal ActualCostPerQty { get; set; }
        public decimal TotalAmount { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        /// <summary>
        /// Excise and its two cess levels each store a percentage and an amount, and all six are
        /// nullable.
        /// </summary>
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
        /// BulkQuantity, BulkPurchaseRate and BulkSalesRate are non-nullable and read 0, while
        /// BulkUnitId is nullable.
        /// </summary>
        public decimal BulkQuantity { get; set; }
        public Nullable<System.Guid> BulkUnitId { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        public long SerialNumber { get; set; }
        /// <summary>
        /// ChargePerQty, ChargePerQtyAmount and FixChargeAmount are non-nullable and read 0 on a
        /// new line.
        /// </summary>
        public decimal ChargePerQty { get; set; }
        public decimal ChargePerQtyAmount { get; set; }
        public decimal FixChargeAmount { get; set; }
        /// <summary>
        /// The four custom column percent and amount pairs are all non-nullable, so unused columns
        /// read 0 rather than null.
        /// </summary>
        public decimal CustomColumn1Percent { get; set; }
        public decimal CustomColumn1Amount { get; set; }
        public decimal CustomColumn2Percent { get; set; }
        public decimal CustomColumn2Amount { get; set; }
        public decimal CustomColumn3Percent { get; set; }
        public decimal CustomColumn3Amount { get; set; }
        public decimal CustomColumn4Percent { get; set; }
        public decimal CustomColumn4Amount { get; set; }
        /// <summary>
        /// TaxableValue is non-nullable, while the IGST, CGST and SGST percentages and amounts
        /// below are nullable.
        /// </summary>
        public decimal TaxableValue { get; set; }
        public Nullable<decimal> IGSTTaxPercentage { get; set; }
        public Nullable<decimal> CGSTPercentage { get; set; }
        public Nullable<decimal> SGSTPercentage { get; set; }
        public Nullable<decimal> IGSTTaxAmount { get; set; }
        public Nullable<decimal> CGSTAmount { get; set; }
        public Nullable<decimal> SGSTAmount { get; set; }
        /// <summary>
        /// ReturnType is a free string with no fixed set of values in this type.
        /// </summary>
        public string ReturnType { get; set; }
    
        /// <summary>
        /// Account through Account4 are five references of the same Account type, alongside the ids
        /// ProductAccountId, DiscountAccountId, TaxAccountId, Tax2AccountId and Tax3AccountId. Unit
        /// and Unit1 likewise sit alongside UnitId and BulkUnitId.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Account Account3 { get; set; }
        public virtual Account Account4 { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual Purchase Purchase { get; set; }
        public virtual Unit Unit { get; set; }
        public virtual Unit Unit1 { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual Godown Godown { get; set; }
    }
}
