/*
 * Stores one line of a sales return: its batch, an optional godown and product account,
 * quantities, rates, discounts, tax and the resulting amounts, all as decimals. Each rate or
 * percentage sits beside a matching amount (Discount1 and Discount1Amount, Tax and TaxAmount, the
 * four custom columns, and the IGST, CGST and SGST pairs). The class stores both values of each
 * pair and does not compute either from the other. Navigation properties tie the line to its
 * SalesReturn, ProductBatch, Godown, Unit and three Account references.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    
    public partial class SalesReturnLineItem
    {
        public System.Guid Id { get; set; }
        public System.Guid SalesReturnId { get; set; }
        /// <summary>
        /// BatchId is a non-nullable Guid, so every line names a batch, while GodownId and
        /// ProductAccountId may be null.
        /// </summary>
        public System.Guid BatchId { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public Nullable<System.Guid> ProductAccountId { get; set; }
        public decimal Quantity { get; set; }
        public string Deal { get; set; }
        public decimal DealQuantity { get; set; }
        public string Rack { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// The discount, tax and GST fields are nullable, so null is distinct from zero, and totals
        /// over them need a null-aware step such as GetValueOrDefault.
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
        /// <summary>
        /// The bulk quantity and rates are non-nullable decimals, so an unused value reads as 0
        /// rather than null, while BulkUnitId may be null.
        /// </summary>
        public decimal BulkQuantity { get; set; }
        public Nullable<System.Guid> BulkUnitId { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        public long SerialNumber { get; set; }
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
        /// Nothing in this class ties Account, Account1 and Account2 by name to ProductAccountId,
        /// DiscountAccountId or TaxAccountId.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual SalesReturn SalesReturn { get; set; }
        public virtual Unit Unit { get; set; }
    }
}
