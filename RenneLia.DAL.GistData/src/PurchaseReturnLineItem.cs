/*
 * Describes one batch line on a purchase return, with quantity, deal, rates, up to two discounts,
 * tax and a line amount, and references to its return, batch, godown and accounts. Product ledger
 * entries link back through a collection that the constructor sets to an empty HashSet.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistData
{
    public partial class PurchaseReturnLineItem
    {
        public PurchaseReturnLineItem()
        {
            this.ProductLedgers = new HashSet<ProductLedger>();
        }

        public System.Guid Id { get; set; }
        public System.Guid PurchaseRetId { get; set; }
        public System.Guid BatchId { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public long SerialNumber { get; set; }
        public decimal Quantity { get; set; }
        public string Deal { get; set; }
        /// <summary>
        /// Unlike the purchase line, DealQuantity here is a non-nullable decimal, so an unset value
        /// is 0, not null.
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
        /// LineItemAmount is stored rather than derived from the quantity, rate, discount and tax
        /// fields.
        /// </summary>
        public decimal LineItemAmount { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        /// <summary>
        /// Two unnamed Account references; nothing in the class says which id field each one
        /// follows.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual PurchaseReturn PurchaseReturn { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
    }
}
