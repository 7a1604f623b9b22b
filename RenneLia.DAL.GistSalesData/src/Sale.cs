/*
 * Holds the header of one sales invoice: numbering, dates, customer and accounts, totals, tax
 * splits, currency and reconciliation state. Line items, payments, e-way bill rows, extra invoice
 * details and tax advance adjustments hang off it as collections. The address and excise details
 * are single rows that point back by the same SalesId. Every total is stored, not computed, so
 * code that saves a sale must keep the totals consistent with its lines.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public partial class Sale
    {
        public Sale()
        {
            // All five collections start empty so a new sale can take lines and payments before it
            // is saved; the public setters still allow them to be replaced.
            this.EWayBillDetails = new HashSet<EWayBillDetail>();
            this.InvoiceOtherDetails = new HashSet<InvoiceOtherDetail>();
            this.SalesLineItems = new HashSet<SalesLineItem>();
            this.SalesPOSPayments = new HashSet<SalesPOSPayment>();
            this.TaxAdvanceAdjustments = new HashSet<TaxAdvanceAdjustment>();
        }
    
        public System.Guid SalesId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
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
        /// LineItemTotal and GrandTotal are required, while the discount, round-off and tax amounts
        /// are nullable; nothing in this class derives GrandTotal from the rest.
        /// </summary>
        public decimal LineItemTotal { get; set; }
        public Nullable<decimal> BillDiscount { get; set; }
        public Nullable<decimal> RoundOffAmount { get; set; }
        public Nullable<decimal> TaxPercentage { get; set; }
        public Nullable<decimal> TaxAmount { get; set; }
        public Nullable<System.Guid> TaxAccountId { get; set; }
        public decimal GrandTotal { get; set; }
        public string Narration { get; set; }
        public Nullable<System.Guid> CounterId { get; set; }
        public string DoctorName { get; set; }
        public Nullable<System.Guid> CostCenterId { get; set; }
        public Nullable<short> FormulaType { get; set; }
        /// <summary>
        /// Nullable, so a sale can leave its intrastate status unset; ProductLedger keeps a
        /// non-nullable IsInterstateTransaction instead.
        /// </summary>
        public Nullable<bool> IsIntrastateSales { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public Nullable<bool> IsReconcile { get; set; }
        public Nullable<System.DateTime> ReconcileDate { get; set; }
        public bool IsGSTReverseCharge { get; set; }
        public Nullable<decimal> GSTReverseChargeAmount { get; set; }
        public Nullable<bool> IsReverseChargable { get; set; }
        public Nullable<System.Guid> SalesManId { get; set; }
        public Nullable<short> CurrencyId { get; set; }
        public Nullable<decimal> CurrencyConversionRate { get; set; }
        /// <summary>
        /// IsFreezed is a plain bool kept as spelled; this class does not block edits when it is
        /// set.
        /// </summary>
        public bool IsFreezed { get; set; }
        public decimal FixChargeTotalAmount { get; set; }
        public decimal ChargePerQtyTotalAmount { get; set; }
        public Nullable<decimal> ExpensesTotal { get; set; }
        /// <summary>
        /// The expense total and its three tax totals are nullable and are stored apart from the
        /// line-item tax totals below.
        /// </summary>
        public Nullable<decimal> ExpensesCGSTTotal { get; set; }
        public Nullable<decimal> ExpensesSGSTTotal { get; set; }
        public Nullable<decimal> ExpensesIGSTTotal { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public decimal TaxRoundOffValue { get; set; }
        public Nullable<decimal> IGSTTotal { get; set; }
        public Nullable<decimal> CGSTTotal { get; set; }
        public Nullable<decimal> SGSTTotal { get; set; }
        public decimal DiscountPercent { get; set; }
        public string RefNumber { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
    
        /// <summary>
        /// Account, Account1 and Account2 all point at Account, while the sale holds several
        /// account id fields, so check which id each reference follows before using it.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Counter Counter { get; set; }
        /// <summary>
        /// A single CounterPendingBill reference, with no matching id field in this class.
        /// </summary>
        public virtual CounterPendingBill CounterPendingBill { get; set; }
        public virtual ICollection<EWayBillDetail> EWayBillDetails { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual ICollection<InvoiceOtherDetail> InvoiceOtherDetails { get; set; }
        public virtual SalesMan SalesMan { get; set; }
        public virtual SalesMode SalesMode { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual Voucher Voucher { get; set; }
        /// <summary>
        /// SalesAccountAddress and SalesExcise are single references; each of those classes has
        /// SalesId as its only id, which links it back to this sale.
        /// </summary>
        public virtual SalesAccountAddress SalesAccountAddress { get; set; }
        public virtual SalesExcise SalesExcise { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual ICollection<SalesPOSPayment> SalesPOSPayments { get; set; }
        public virtual ICollection<TaxAdvanceAdjustment> TaxAdvanceAdjustments { get; set; }
    }
}
