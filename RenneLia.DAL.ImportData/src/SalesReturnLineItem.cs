/*
 * Holds one line of a sales return: batch, quantity, rates, two discounts, one tax and three
 * Account references. Its columns match the leading columns of SalesLineItem, with SalesReturnId
 * in place of SalesId, and each amount is stored as given.
 */
namespace RenneLia.DAL.ImportData.ImportEntities
{
    using System;
    
    public partial class SalesReturnLineItem
    {
        /// <summary>
        /// Own Guid key; SalesReturnId and BatchId are the only required links, and every other
        /// Guid here is nullable.
        /// </summary>
        public System.Guid Id { get; set; }
        public System.Guid SalesReturnId { get; set; }
        public System.Guid BatchId { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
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
        public Nullable<decimal> Discount1 { get; set; }
        public Nullable<decimal> Discount1Amount { get; set; }
        public Nullable<decimal> Discount2 { get; set; }
        public Nullable<decimal> Discount2Amount { get; set; }
        public Nullable<System.Guid> DiscountAccountId { get; set; }
        public Nullable<decimal> Tax { get; set; }
        public Nullable<decimal> TaxAmount { get; set; }
        public Nullable<System.Guid> TaxAccountId { get; set; }
        /// <summary>
        /// Stored as given, like Amount; nothing here recomputes it from quantity, rate, discount
        /// or tax.
        /// </summary>
        public decimal LineItemAmount { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public Nullable<System.Guid> SalesManId { get; set; }
    
        /// <summary>
        /// Account, Account1 and Account2 pair with Account.SalesReturnLineItems,
        /// SalesReturnLineItems1 and SalesReturnLineItems2; the names don't tell which account Guid
        /// each follows.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
    }
}
