/*
 * Holds one sales-return voucher row: numbering, dates, customer and account links, totals, tax
 * and GST amounts, return reason, currency and the original invoice it refers to. Its address row
 * and line items are reached as navigations, and three references lead to Account.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.ImportData.ImportEntities
{
    public class SalesReturn
    {
        /// <summary>
        /// Starts line items empty, so a return built in code has none until rows are added or
        /// loaded.
        /// </summary>
        public SalesReturn()
        {
            this.SalesReturnLineItems = new HashSet<SalesReturnLineItem>();
        }
    
        public System.Guid SalesReturnId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public System.Guid VoucherId { get; set; }
        public short VoucherTypeId { get; set; }
        public string VoucherNumber { get; set; }
        public long SequenceNumber { get; set; }
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// Non-nullable, so an unset return carries DateTime.MinValue, whereas OriginalInvoiceDate
        /// stays null.
        /// </summary>
        public System.DateTime InvoiceDate { get; set; }
        public System.Guid CustomerId { get; set; }
        public string CashName { get; set; }
        public System.Guid SalesReturnAccountId { get; set; }
        public Nullable<System.Guid> DiscountAccountId { get; set; }
        public Nullable<System.Guid> RoundOffAccountId { get; set; }
        /// <summary>
        /// Totals are stored as given; nothing in this class sums SalesReturnLineItems into them.
        /// </summary>
        public decimal LineItemTotal { get; set; }
        public Nullable<decimal> BillDiscount { get; set; }
        public Nullable<decimal> RoundOffAmount { get; set; }
        public Nullable<decimal> TaxPercentage { get; set; }
        public Nullable<decimal> TaxAmount { get; set; }
        public Nullable<System.Guid> TaxAccountId { get; set; }
        public decimal GrandTotal { get; set; }
        public string Narration { get; set; }
        public Nullable<System.Guid> CostCenterId { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public Nullable<bool> IsReconcile { get; set; }
        public Nullable<System.DateTime> ReconcileDate { get; set; }
        public Nullable<bool> IsInterstate { get; set; }
        /// <summary>
        /// Non-nullable short, so every return carries a reason id, 0 if never set.
        /// </summary>
        public short ReturnReasonId { get; set; }
        public Nullable<short> CurrencyId { get; set; }
        public Nullable<decimal> CurrencyConversionRate { get; set; }
        public bool IsFreezed { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public Nullable<decimal> IGSTTotal { get; set; }
        public Nullable<decimal> CGSTTotal { get; set; }
        public Nullable<decimal> SGSTTotal { get; set; }
        /// <summary>
        /// A string and a nullable date rather than a link to a Sale row; no navigation here
        /// reaches the original sale.
        /// </summary>
        public string OriginalInvoiceNo { get; set; }
        public Nullable<System.DateTime> OriginalInvoiceDate { get; set; }
    
        /// <summary>
        /// Account, Account1 and Account2 pair with Account.SalesReturns, SalesReturns1 and
        /// SalesReturns2; the names don't show which Guid key each follows.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual SalesReturnAccountAddress SalesReturnAccountAddress { get; set; }
        public virtual ICollection<SalesReturnLineItem> SalesReturnLineItems { get; set; }
    }
}
