/*
 * Holds one line of a purchase return: batch, godown, quantity, rates, two discount slots, one tax
 * slot, bulk-unit values, four custom columns and the GST split. It also carries references to its
 * accounts, godown, batch, unit and parent return. LineItemAmount and TaxableValue are stored, not
 * computed, so they hold only what a caller set when Quantity or a rate changes.
 */
namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    using System;
    using System.Collections.Generic;
    
    public class PurchaseReturnLineItem
    {
        /// <summary>
        /// ProductLedgers starts as an empty HashSet that compares by reference, since the class
        /// does not override Equals.
        /// </summary>
        public PurchaseReturnLineItem()
        {
            this.ProductLedgers = new HashSet<ProductLedger>();
        }
    
        public System.Guid Id { get; set; }
        public System.Guid PurchaseRetId { get; set; }
        public System.Guid BatchId { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public decimal Quantity { get; set; }
        public string Deal { get; set; }
        /// <summary>
        /// DealQuantity is a plain decimal here, so an unset deal reads 0, while PurchaseLineItem
        /// keeps it nullable.
        /// </summary>
        public decimal DealQuantity { get; set; }
        public string Rack { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// There are only two discount pairs, against three on PurchaseLineItem, so a purchase
        /// line's Discount3 values have no field to go to here.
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
        public decimal BulkQuantity { get; set; }
        /// <summary>
        /// There is no UnitId property, only BulkUnitId, although the class still carries a Unit
        /// reference.
        /// </summary>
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
        /// Account and Account1 are two references of one type. Nothing here says which of
        /// DiscountAccountId or TaxAccountId each follows.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual PurchaseReturn PurchaseReturn { get; set; }
        public virtual Unit Unit { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
    }
}
