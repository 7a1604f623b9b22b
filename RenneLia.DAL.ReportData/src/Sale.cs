/*
 * Represents one sales invoice: its business and financial year, the voucher it posts as, invoice,
 * order and challan references, the customer and ledger accounts, and totals for line items,
 * discount, tax, round off and expenses. The GST total is split into IGST, CGST and SGST. Nullable
 * fields map to columns that may be empty, so code reading them must treat null apart from zero.
 * Line items, e-way bill details, tax advance adjustments and linked sales orders hang off it as
 * collections. Its billing and shipping details sit in a single SalesAccountAddress keyed by the
 * same SalesId.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    using System.Collections.Generic;
    
    public partial class Sale
    {
        /// <summary>
        /// Starts the four child collections as empty sets, so a new sale can take line items and
        /// related rows before it is saved.
        /// </summary>
        public Sale()
        {
            this.SalesLineItems = new HashSet<SalesLineItem>();
            this.EWayBillDetails = new HashSet<EWayBillDetail>();
            this.TaxAdvanceAdjustments = new HashSet<TaxAdvanceAdjustment>();
            this.SalesOrders = new HashSet<SalesOrder>();
        }
    
        /// <summary>
        /// Guid key; SalesLineItem, SalesAccountAddress and SalesOrder refer back to it through
        /// their own SalesId fields.
        /// </summary>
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
        public decimal LineItemTotal { get; set; }
        /// <summary>
        /// Nullable amounts such as this one come back as null when the column is empty. A sum such
        /// as LineItemTotal minus BillDiscount needs a null check or a coalesce to zero first.
        /// </summary>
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
        public bool IsFreezed { get; set; }
        public decimal FixChargeTotalAmount { get; set; }
        public decimal ChargePerQtyTotalAmount { get; set; }
        public Nullable<decimal> ExpensesTotal { get; set; }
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

        /// <summary>
        /// Account, Account1 and Account2 are three separate navigations to the Account table.
        /// Which of the sale's account ids each one follows is set by the entity model, not by
        /// their names.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual Voucher Voucher { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual SalesMan SalesMan { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
        public virtual CostCenterMaster CostCenterMaster { get; set; }
        public virtual ICollection<EWayBillDetail> EWayBillDetails { get; set; }
        public virtual ICollection<TaxAdvanceAdjustment> TaxAdvanceAdjustments { get; set; }
        public virtual ICollection<SalesOrder> SalesOrders { get; set; }
        /// <summary>
        /// Holds the billing and shipping details for this sale. Like the other virtual
        /// navigations, it is loaded on first access when lazy loading is on.
        /// </summary>
        public virtual SalesAccountAddress SalesAccountAddress { get; set; }
    }
}
