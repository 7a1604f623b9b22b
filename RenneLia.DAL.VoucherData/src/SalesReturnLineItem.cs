/*
 * Represents one line of a sales return: the batch, godown and product account it touches,
 * quantities and rates, and two discount levels. It also holds tax as a single figure and as IGST,
 * CGST and SGST fields, four custom percent/amount pairs, and audit fields. It belongs to a
 * SalesReturn through SalesReturnId. It reaches ProductLedger rows through a collection that the
 * constructor starts empty.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public class SalesReturnLineItem
    {
        public SalesReturnLineItem()
        {
            // The set starts empty, so a new line can collect ledger entries before saving.
            this.ProductLedgers = new HashSet<ProductLedger>();
        }
    
        public System.Guid Id { get; set; }
        public System.Guid SalesReturnId { get; set; }
        /// <summary>
        /// Non-nullable Guid, so every line names a batch. GodownId and ProductAccountId, by
        /// contrast, may be null.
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
        /// Each discount and tax figure is a nullable percent/amount pair. The amounts are stored
        /// as given and never recomputed by this class, so keeping each amount in step with its
        /// percent is up to the code that sets them.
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
        public Nullable<System.Guid> BulkUnitId { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        public long SerialNumber { get; set; }
        /// <summary>
        /// These four percent/amount pairs carry no built-in meaning here. They are non-nullable,
        /// so an unused pair reads 0, not null.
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
        /// The IGST, CGST and SGST percentages and amounts are each nullable on their own. One
        /// being set does not imply the others are.
        /// </summary>
        public Nullable<decimal> IGSTTaxPercentage { get; set; }
        public Nullable<decimal> CGSTPercentage { get; set; }
        public Nullable<decimal> SGSTPercentage { get; set; }
        public Nullable<decimal> IGSTTaxAmount { get; set; }
        public Nullable<decimal> CGSTAmount { get; set; }
        public Nullable<decimal> SGSTAmount { get; set; }
    
        /// <summary>
        /// Account, Account1 and Account2 all point to Account. The model mapping fixes which of
        /// ProductAccountId, DiscountAccountId and TaxAccountId each one follows, not the suffix
        /// order.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual SalesReturn SalesReturn { get; set; }
        public virtual Unit Unit { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
    }
}
