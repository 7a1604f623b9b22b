/*
 * Holds a sales invoice header for one business and year: voucher, mode, numbering, dates,
 * customer and broker, accounts, totals, tax, card payment, counter and cost center, with its
 * lines and extra invoice details. Optional one-per-sale data such as the account address, excise
 * details and a pending counter bill hang off single references. The class stores values only, so
 * LineItemTotal, GrandTotal and the tax and round-off figures are kept consistent by the code that
 * fills them.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistData
{
    public partial class Sale
    {
        /// <summary>
        /// Starts both collections as empty HashSets so details and lines can be added to a new
        /// sale without a null check.
        /// </summary>
        public Sale()
        {
            this.InvoiceOtherDetails = new HashSet<InvoiceOtherDetail>();
            this.SalesLineItems = new HashSet<SalesLineItem>();
        }

        public System.Guid SalesId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        /// <summary>
        /// VoucherId and VoucherTypeId are set independently of the Voucher and VoucherType
        /// references.
        /// </summary>
        public System.Guid VoucherId { get; set; }
        public short VoucherTypeId { get; set; }
        public string VoucherNumber { get; set; }
        public Nullable<short> SalesModeId { get; set; }
        public long SequenceNumber { get; set; }
        public string InvoiceNumber { get; set; }
        public System.DateTime InvoiceDate { get; set; }
        public string OrderNumber { get; set; }
        public Nullable<System.DateTime> OrderDate { get; set; }
        public string ChallanNumber { get; set; }
        public Nullable<System.DateTime> ChallanDate { get; set; }
        public System.Guid CustomerId { get; set; }
        public Nullable<System.Guid> BrokerId { get; set; }
        public string AdditionalDescription { get; set; }
        public System.Guid SalesAccountId { get; set; }
        public Nullable<System.Guid> DiscountAccountId { get; set; }
        public Nullable<System.Guid> RoundOffAccountId { get; set; }
        /// <summary>
        /// LineItemTotal and GrandTotal are non-nullable and read as 0 when unset; the adjustments
        /// between them are nullable, so sums must handle null.
        /// </summary>
        public decimal LineItemTotal { get; set; }
        public Nullable<decimal> BillDiscount { get; set; }
        public Nullable<decimal> RoundOffAmount { get; set; }
        public Nullable<decimal> TaxPercentage { get; set; }
        public Nullable<decimal> TaxAmount { get; set; }
        public Nullable<System.Guid> TaxAccountId { get; set; }
        public decimal GrandTotal { get; set; }
        public string Narration { get; set; }
        /// <summary>
        /// The card payment fields are all optional; none is required when another is set.
        /// </summary>
        public string CreditCardNumber { get; set; }
        public Nullable<decimal> CreditCardCharge { get; set; }
        public Nullable<decimal> CreditCardAmount { get; set; }
        public Nullable<System.Guid> CardChequeAccountId { get; set; }
        public bool IsEstimate { get; set; }
        public Nullable<System.Guid> CounterId { get; set; }
        public string DoctorName { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public Nullable<System.Guid> CostCenterId { get; set; }
        /// <summary>
        /// Four Account references with no naming that ties each to CustomerId, BrokerId or the
        /// account id fields.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Account Account3 { get; set; }
        public virtual CostCenterMaster CostCenterMaster { get; set; }
        public virtual Counter Counter { get; set; }
        public virtual CounterPendingBill CounterPendingBill { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
        public virtual ICollection<InvoiceOtherDetail> InvoiceOtherDetails { get; set; }
        public virtual SalesMode SalesMode { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual Voucher Voucher { get; set; }
        public virtual SalesAccountAddress SalesAccountAddress { get; set; }
        public virtual SalesExcise SalesExcise { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
    }
}
