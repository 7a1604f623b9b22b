/*
 * Describes one product line on a purchase: batch, godown, quantity, rates, three discounts, tax,
 * excise and totals, with references to its parent purchase, accounts, unit and an optional excise
 * detail. Sales lines and product ledger entries point back to it through two collections. Every
 * amount is stored, not computed, so whoever fills the line keeps Amount, the discount and tax
 * amounts, ActualCostPerQty and TotalAmount consistent.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistData
{
    public partial class PurchaseLineItem
    {
        /// <summary>
        /// Starts both collections as empty HashSets so a new line can have sales lines or ledger
        /// entries added straight away without a null check; a HashSet also ignores adding the same
        /// instance twice.
        /// </summary>
        public PurchaseLineItem()
        {
            this.SalesLineItems = new HashSet<SalesLineItem>();
            this.ProductLedgers = new HashSet<ProductLedger>();
        }

        public System.Guid PurLineItemId { get; set; }
        public System.Guid PurchaseId { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public Nullable<System.Guid> ProductAccountId { get; set; }
        public System.Guid BatchId { get; set; }
        public long SerialNumber { get; set; }
        public string AdditionalDescription { get; set; }
        public string Rack { get; set; }
        /// <summary>
        /// Quantity and the rate and total fields are non-nullable decimals, so an unset value
        /// reads as 0 rather than null, unlike the nullable discount, tax and excise fields.
        /// </summary>
        public decimal Quantity { get; set; }
        public string Deal { get; set; }
        public Nullable<decimal> DealQuantity { get; set; }
        public Nullable<System.Guid> UnitId { get; set; }
        public Nullable<int> Bags { get; set; }
        public Nullable<decimal> Bardana { get; set; }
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
        /// <summary>
        /// Three Account references with no further naming; the class does not tie them to
        /// ProductAccountId, DiscountAccountId or TaxAccountId, so check the mapping before relying
        /// on which is which.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual Purchase Purchase { get; set; }
        public virtual PurchaseItemExciseDetail PurchaseItemExciseDetail { get; set; }
        public virtual Unit Unit { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
    }
}
