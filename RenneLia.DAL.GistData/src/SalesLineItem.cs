/*
 * Holds one sale line as plain settable properties: the sale it belongs to, a batch and optional
 * godown, quantities, rates, two discounts, two taxes, excise figures and audit stamps, plus
 * references to related objects. No property computes or checks anything, so Amount and
 * LineItemAmount hold whatever the caller stores and are never reconciled with the rates here. The
 * constructor's only work is to give ProductLedgers an empty set.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    using System.Collections.Generic;
    
    public partial class SalesLineItem
    {
        public SalesLineItem()
        {
            // Starting with an empty set lets callers add ledger entries without a null check, and
            // adding the same instance twice keeps one entry.
            this.ProductLedgers = new HashSet<ProductLedger>();
        }
    
        public System.Guid Id { get; set; }
        public System.Guid SalesId { get; set; }
        public System.Guid BatchId { get; set; }
        /// <summary>
        /// Nullable ids such as GodownId, UnitId and SalesManId may be null, while SalesId and
        /// BatchId are plain Guids that stay Guid.Empty if never assigned.
        /// </summary>
        public Nullable<System.Guid> GodownId { get; set; }
        public long SerialNumber { get; set; }
        public Nullable<System.Guid> ProductAccountId { get; set; }
        public string AdditionalDescription { get; set; }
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
        /// Each discount and tax stores a rate and an amount separately, and null means no value
        /// was stored, which is not the same as a stored 0.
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
        public Nullable<decimal> Tax2 { get; set; }
        public Nullable<decimal> Tax2Amount { get; set; }
        public Nullable<System.Guid> Tax2AccountId { get; set; }
        public Nullable<decimal> ExcisePer { get; set; }
        public Nullable<decimal> ExciseAmount { get; set; }
        public Nullable<decimal> ExciseCess1Per { get; set; }
        public Nullable<decimal> ExciseCess1Amount { get; set; }
        public Nullable<decimal> ExciseCess2Per { get; set; }
        public Nullable<decimal> ExciseCess2Amount { get; set; }
        public Nullable<System.Guid> ExcisePurLineItemId { get; set; }
    
        /// <summary>
        /// Account, Account1 and Account2 share one type, and the class does not say which account
        /// id each follows, so check before swapping them.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual PurchaseLineItem PurchaseLineItem { get; set; }
        public virtual Sale Sale { get; set; }
        public virtual SalesSchemeLineItem SalesSchemeLineItem { get; set; }
        public virtual SalesMan SalesMan { get; set; }
        public virtual Unit Unit { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
    }
}
