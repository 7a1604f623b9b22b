/*
 * Describes one line of a sale: the batch sold, quantity in normal and bulk units, rates including
 * PTR, two discounts, three tax slots, excise and cess, per-quantity and fixed charges, four
 * custom columns and the GST split. It belongs to one Sale through SalesId and one ProductBatch
 * through BatchId. It may also point back to a purchase line through the PurchaseLineItem
 * navigation and to a challan item by id. Percent fields and their amounts are stored side by
 * side, with no code linking them.
 */
namespace RenneLia.DAL.GistOtherData.OtherEntities
{
    using System;
    using System.Collections.Generic;
    
    public class SalesLineItem
    {
        /// <summary>
        /// The serial set starts empty, so serials linked to this line can be attached without a
        /// null check. Membership is by reference because ProductBatchSerial overrides neither
        /// Equals nor GetHashCode.
        /// </summary>
        public SalesLineItem()
        {
            this.ProductBatchSerials = new HashSet<ProductBatchSerial>();
        }
    
        /// <summary>
        /// The key is named Id here, unlike PurLineItemId on the purchase line, so code shared
        /// between the two must map it by hand.
        /// </summary>
        public System.Guid Id { get; set; }
        public System.Guid SalesId { get; set; }
        public System.Guid BatchId { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public Nullable<System.Guid> ProductAccountId { get; set; }
        public string AdditionalDescription { get; set; }
        public decimal Quantity { get; set; }
        public Nullable<System.Guid> UnitId { get; set; }
        public string Deal { get; set; }
        /// <summary>
        /// DealQuantity is a plain decimal that defaults to 0, unlike the nullable one on
        /// PurchaseLineItem.
        /// </summary>
        public decimal DealQuantity { get; set; }
        public string Rack { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public decimal Amount { get; set; }
        public Nullable<decimal> Discount1 { get; set; }
        public Nullable<decimal> Discount1Amount { get; set; }
        public Nullable<decimal> Discount2 { get; set; }
        public Nullable<decimal> Discount2Amount { get; set; }
        public Nullable<System.Guid> DiscountAccountId { get; set; }
        public Nullable<decimal> Tax { get; set; }
        public Nullable<decimal> TaxAmount { get; set; }
        public Nullable<System.Guid> TaxAccountId { get; set; }
        /// <summary>
        /// LineItemAmount is stored rather than computed from Amount, discounts, taxes or charges,
        /// so it changes only when code writes it.
        /// </summary>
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
        /// <summary>
        /// ExcisePurLineItemId is a nullable Guid kept apart from the PurchaseLineItem navigation.
        /// Nothing here ties the two, so setting one does not set the other.
        /// </summary>
        public Nullable<System.Guid> ExcisePurLineItemId { get; set; }
        public decimal BulkQuantity { get; set; }
        public Nullable<System.Guid> BulkUnitId { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        public long SerialNumber { get; set; }
        public Nullable<System.Guid> ChallanItemId { get; set; }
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
        public decimal PTR { get; set; }
        public Nullable<decimal> IGSTTaxPercentage { get; set; }
        public Nullable<decimal> CGSTPercentage { get; set; }
        public Nullable<decimal> SGSTPercentage { get; set; }
        public Nullable<decimal> IGSTTaxAmount { get; set; }
        public Nullable<decimal> CGSTAmount { get; set; }
        public Nullable<decimal> SGSTAmount { get; set; }
        public string ReturnType { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Account Account3 { get; set; }
        /// <summary>
        /// Five Account navigations and two Unit navigations share types, and the class does not
        /// show which id (product, discount, tax, Tax2 or Tax3 account; UnitId or BulkUnitId) each
        /// follows, so check the mapping first.
        /// </summary>
        public virtual Account Account4 { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual PurchaseLineItem PurchaseLineItem { get; set; }
        public virtual Sale Sale { get; set; }
        public virtual Unit Unit { get; set; }
        public virtual SalesMan SalesMan { get; set; }
        public virtual Unit Unit1 { get; set; }
        public virtual ICollection<ProductBatchSerial> ProductBatchSerials { get; set; }
    }
}
