/*
 * Holds the header of a sales return: its business, year and voucher, invoice details, customer,
 * the accounts for return, discount, round-off and tax, stored totals and audit stamps, with its
 * line items in a set that starts empty. GrandTotal, LineItemTotal, BillDiscount and
 * RoundOffAmount are independent fields, so any arithmetic linking them happens outside this
 * class.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    using System.Collections.Generic;
    
    public partial class SalesReturn
    {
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
        public System.Guid CustomerId { get; set; }
        /// <summary>
        /// CashName is free text kept beside CustomerId, which is a required Guid and cannot itself
        /// be null.
        /// </summary>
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
        /// <summary>
        /// IsEstimate defaults to false on a new instance.
        /// </summary>
        public bool IsEstimate { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public Nullable<System.Guid> CostCenterId { get; set; }
    
        /// <summary>
        /// Three properties share the Account type, and the class does not tie each to one of the
        /// account ids above, so verify which is which before using one.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual CostCenterMaster CostCenterMaster { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual Voucher Voucher { get; set; }
        public virtual ICollection<SalesReturnLineItem> SalesReturnLineItems { get; set; }
    }
}
