/*
 * Holds one line of a sale: batch, godown, product account, quantity, rates, MRP, discounts, up to
 * three taxes, excise, bulk-unit, charge, custom-column and GST split values. It also links to a
 * delivery challan line, a purchase line and a salesman. Like the header, it only stores values,
 * so TaxAmount and LineItemAmount are not recalculated when Quantity or a rate changes.
 */
namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    using System;
    using System.Collections.Generic;
    
    public class SalesLineItem
    {
        /// <summary>
        /// Only ProductBatchSerials is created up front, as an empty reference-compared HashSet.
        /// The single-object references start null.
        /// </summary>
        public SalesLineItem()
        {
            this.ProductBatchSerials = new HashSet<ProductBatchSerial>();
        }
    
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
        /// DealQuantity is non-nullable here but nullable on PurchaseLineItem. Copying from a
        /// purchase line needs a value for null, e.g. GetValueOrDefault() giving 0.
        /// </summary>
        public decimal DealQuantity { get; set; }
        public string Rack { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// There are two discount pairs only, so a purchase line's Discount3 has no slot here.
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
        /// <summary>
        /// Tax2 and Tax3 each carry their own percentage, amount and account id, so one line can
        /// name up to three tax account ids.
        /// </summary>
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
        /// ExcisePurLineItemId is a nullable Guid, and the PurchaseLineItem reference sits beside
        /// it as a separate property. Assigning one does not fill in the other.
        /// </summary>
        public Nullable<System.Guid> ExcisePurLineItemId { get; set; }
        public decimal BulkQuantity { get; set; }
        public Nullable<System.Guid> BulkUnitId { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        public long SerialNumber { get; set; }
        /// <summary>
        /// ChallanItemId and the DeliveryChallanLineItem reference are separate properties, so a
        /// caller must set both together to keep them consistent.
        /// </summary>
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
        /// <summary>
        /// PTR is stored beside PurchaseRate, SalesRate and MRP, and no relation among them is
        /// enforced here.
        /// </summary>
        public decimal PTR { get; set; }
        public Nullable<decimal> IGSTTaxPercentage { get; set; }
        public Nullable<decimal> CGSTPercentage { get; set; }
        public Nullable<decimal> SGSTPercentage { get; set; }
        public Nullable<decimal> IGSTTaxAmount { get; set; }
        public Nullable<decimal> CGSTAmount { get; set; }
        public Nullable<decimal> SGSTAmount { get; set; }
        public string ReturnType { get; set; }
    
        /// <summary>
        /// Account through Account4, and likewise Unit and Unit1, are references of one type that
        /// this class does not tie to specific id fields.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Account Account3 { get; set; }
        public virtual Account Account4 { get; set; }
        public virtual DeliveryChallanLineItem DeliveryChallanLineItem { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual ICollection<ProductBatchSerial> ProductBatchSerials { get; set; }
        public virtual PurchaseLineItem PurchaseLineItem { get; set; }
        public virtual Sale Sale { get; set; }
        public virtual Unit Unit { get; set; }
        public virtual Unit Unit1 { get; set; }
        /// <summary>
        /// The line's SalesManId can differ from the parent Sale's SalesManId, and nothing here
        /// copies one to the other.
        /// </summary>
        public virtual SalesMan SalesMan { get; set; }
    }
}
