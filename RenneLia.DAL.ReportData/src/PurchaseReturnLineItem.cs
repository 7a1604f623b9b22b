/*
 * Holds one purchase return line. It records the return it belongs to, batch, godown, quantity and
 * deal, rates, two discounts, one tax, bulk values, four custom percent and amount pairs, and
 * IGST, CGST and SGST splits. It has no constructor and no collections, so every reference starts
 * null.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    
    public partial class PurchaseReturnLineItem
    {
        public System.Guid Id { get; set; }
        public System.Guid PurchaseRetId { get; set; }
        public System.Guid BatchId { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public decimal Quantity { get; set; }
        public string Deal { get; set; }
        /// <summary>
        /// DealQuantity is non-nullable here and reads 0, whereas PurchaseLineItem keeps it
        /// nullable.
        /// </summary>
        public decimal DealQuantity { get; set; }
        public string Rack { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Only two discount pairs exist on a return line, against three on PurchaseLineItem, and
        /// all four fields are nullable.
        /// </summary>
        public Nullable<decimal> Discount1 { get; set; }
        public Nullable<decimal> Discount1Amount { get; set; }
        public Nullable<decimal> Discount2 { get; set; }
        public Nullable<decimal> Discount2Amount { get; set; }
        public Nullable<System.Guid> DiscountAccountId { get; set; }
        public Nullable<decimal> Tax { get; set; }
        public Nullable<decimal> TaxAmount { get; set; }
        public Nullable<System.Guid> TaxAccountId { get; set; }
        /// <summary>
        /// LineItemAmount is the non-nullable line total and reads 0 until set.
        /// </summary>
        public decimal LineItemAmount { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        /// <summary>
        /// The bulk quantity and rates read 0, while BulkUnitId is nullable.
        /// </summary>
        public decimal BulkQuantity { get; set; }
        public Nullable<System.Guid> BulkUnitId { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        public long SerialNumber { get; set; }
        /// <summary>
        /// All four custom column pairs are non-nullable, so unused ones read 0.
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
        /// <summary>
        /// The GST percentages and amounts are nullable, while TaxableValue above is not.
        /// </summary>
        public Nullable<decimal> IGSTTaxPercentage { get; set; }
        public Nullable<decimal> CGSTPercentage { get; set; }
        public Nullable<decimal> SGSTPercentage { get; set; }
        public Nullable<decimal> IGSTTaxAmount { get; set; }
        public Nullable<decimal> CGSTAmount { get; set; }
        public Nullable<decimal> SGSTAmount { get; set; }
    
        /// <summary>
        /// Account and Account1 are two references of the same Account type, alongside
        /// DiscountAccountId and TaxAccountId.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual PurchaseReturn PurchaseReturn { get; set; }
        public virtual Unit Unit { get; set; }
    }
}
