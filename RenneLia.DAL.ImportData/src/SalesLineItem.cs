/*
 * Holds one line of a Sale: product batch, quantities, rates, discounts, up to three taxes,
 * excise, bulk, charge and custom columns, GST splits, and five Account references. It belongs to
 * its Sale through SalesId and Sale, and to a ProductBatch through BatchId and ProductBatch. No
 * amount is computed here; each value is stored as given.
 */
using System;

namespace RenneLia.DAL.ImportData.ImportEntities
{
    public class SalesLineItem
    {
        /// <summary>
        /// Own Guid key; SalesId and BatchId are the only required links, and every other Guid here
        /// is nullable.
        /// </summary>
        public System.Guid Id { get; set; }
        public System.Guid SalesId { get; set; }
        public System.Guid BatchId { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public Nullable<System.Guid> ProductAccountId { get; set; }
        public string AdditionalDescription { get; set; }
        /// <summary>
        /// Quantity, DealQuantity and the rate fields are plain decimals, so a new line reads 0 for
        /// each until set.
        /// </summary>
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
        /// Each discount and tax comes as a nullable percentage and nullable amount pair; the class
        /// does not derive one from the other, so update both together when either changes.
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
        /// Stored as given, like Amount and TaxableValue; nothing here recomputes it from quantity,
        /// rate, discount or tax.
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
        public Nullable<System.Guid> ExcisePurLineItemId { get; set; }
        public decimal BulkQuantity { get; set; }
        public Nullable<System.Guid> BulkUnitId { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        /// <summary>
        /// Plain long that reads 0 until set; the class does not number lines itself.
        /// </summary>
        public long SerialNumber { get; set; }
        public Nullable<System.Guid> ChallanItemId { get; set; }
        public decimal ChargePerQty { get; set; }
        public decimal ChargePerQtyAmount { get; set; }
        public decimal FixChargeAmount { get; set; }
        /// <summary>
        /// Four fixed percent-and-amount pairs, all non-nullable and 0 until set.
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
        /// <summary>
        /// IGST, CGST and SGST percentages and amounts are nullable and independent of Tax, Tax2
        /// and Tax3 above.
        /// </summary>
        public Nullable<decimal> IGSTTaxPercentage { get; set; }
        public Nullable<decimal> CGSTPercentage { get; set; }
        public Nullable<decimal> SGSTPercentage { get; set; }
        public Nullable<decimal> IGSTTaxAmount { get; set; }
        public Nullable<decimal> CGSTAmount { get; set; }
        public Nullable<decimal> SGSTAmount { get; set; }
    
        /// <summary>
        /// Account to Account4 are the five ends of Account.SalesLineItems to SalesLineItems4;
        /// several nullable account Guids appear above, and the names don't tell which pairs with
        /// which.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Account Account3 { get; set; }
        public virtual Account Account4 { get; set; }
        public virtual Sale Sale { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
    }
}
