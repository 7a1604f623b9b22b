/*
 * Holds one sales return line with the batch, godown, quantity, rate, discount and tax fields of a
 * sale line but no unit, salesman, excise or scheme data, linked to its return by SalesReturnId.
 * Its ledger entries start as an empty set, and every amount is stored as given with no
 * computation here.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    using System.Collections.Generic;
    
    public partial class SalesReturnLineItem
    {
        public SalesReturnLineItem()
        {
            this.ProductLedgers = new HashSet<ProductLedger>();
        }
    
        public System.Guid Id { get; set; }
        public System.Guid SalesReturnId { get; set; }
        public System.Guid BatchId { get; set; }
        /// <summary>
        /// GodownId is optional while BatchId is required; an unassigned BatchId is Guid.Empty, not
        /// null.
        /// </summary>
        public Nullable<System.Guid> GodownId { get; set; }
        public long SerialNumber { get; set; }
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
        /// A null discount or tax is distinct from 0, so code that sums these fields has to choose
        /// how to treat a missing value.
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
    
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual SalesReturn SalesReturn { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
    }
}
