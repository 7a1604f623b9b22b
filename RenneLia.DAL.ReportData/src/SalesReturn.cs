/*
 * Represents one sales return document and mirrors a Sale in most fields: business, year, voucher,
 * invoice number and date, customer, ledger accounts, totals, tax and the GST split. It adds a
 * required ReturnReasonId, an IsInterstate flag, and an OriginalInvoiceNo and OriginalInvoiceDate.
 * These are kept as plain values rather than as a navigation to a Sale row. Its lines live in
 * SalesReturnLineItems and its address details in a single SalesReturnAccountAddress.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    using System.Collections.Generic;
    
    public partial class SalesReturn
    {
        /// <summary>
        /// Starts the line collection empty, so return lines can be added before the return is
        /// saved.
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
        public System.DateTime InvoiceDate { get; set; }
        /// <summary>
        /// CustomerId is required, and CashName is kept on the return itself rather than in the
        /// address row as it is for a sale.
        /// </summary>
        public System.Guid CustomerId { get; set; }
        public string CashName { get; set; }
        public System.Guid SalesReturnAccountId { get; set; }
        public Nullable<System.Guid> DiscountAccountId { get; set; }
        public Nullable<System.Guid> RoundOffAccountId { get; set; }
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
        /// This is a non-nullable short, so every saved return carries a reason id.
        /// </summary>
        public short ReturnReasonId { get; set; }
        public Nullable<short> CurrencyId { get; set; }
        public Nullable<decimal> CurrencyConversionRate { get; set; }
        public bool IsFreezed { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public Nullable<decimal> IGSTTotal { get; set; }
        public Nullable<decimal> CGSTTotal { get; set; }
        public Nullable<decimal> SGSTTotal { get; set; }
        public string OriginalInvoiceNo { get; set; }
        public Nullable<System.DateTime> OriginalInvoiceDate { get; set; }
    
        /// <summary>
        /// Account, Account1 and Account2 map to the return's account ids as set in the entity
        /// model, and their names do not say which is which.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual Voucher Voucher { get; set; }
        public virtual ICollection<SalesReturnLineItem> SalesReturnLineItems { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
        public virtual CostCenterMaster CostCenterMaster { get; set; }
        public virtual SalesReturnAccountAddress SalesReturnAccountAddress { get; set; }
    }
}
