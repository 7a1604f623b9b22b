/*
 * Represents one sales voucher row. It holds invoice, order and challan references; customer,
 * broker, sales, discount, round-off and tax account ids; line and grand totals; the GST split and
 * charge totals; currency data; reconciliation flags; and QuickPay payment and sync fields. It
 * links to three Account ends, its FinancialYear and a SalesAccountAddress, and it has no
 * constructor because it has no collection navigations.
 */
namespace RenneLia.DAL.SyncPayData.QuickPayDBEntities
{
    using System;
    
    public class Sale
    {
        public System.Guid SalesId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public System.Guid VoucherId { get; set; }
        public short VoucherTypeId { get; set; }
        public string VoucherNumber { get; set; }
        public Nullable<short> SalesModeId { get; set; }
        /// <summary>
        /// SequenceNumber is a 64-bit counter kept apart from the VoucherNumber and InvoiceNumber
        /// strings.
        /// </summary>
        public long SequenceNumber { get; set; }
        public string InvoiceNumber { get; set; }
        public System.DateTime InvoiceDate { get; set; }
        public string OrderNumber { get; set; }
        public Nullable<System.DateTime> OrderDate { get; set; }
        public string ChallanNumber { get; set; }
        public Nullable<System.DateTime> ChallanDate { get; set; }
        /// <summary>
        /// CustomerId and SalesAccountId are non-nullable Guids that read Guid.Empty if unset,
        /// whereas BrokerId, DiscountAccountId, RoundOffAccountId and TaxAccountId are nullable.
        /// </summary>
        public System.Guid CustomerId { get; set; }
        public Nullable<System.Guid> BrokerId { get; set; }
        public string AdditionalDescription { get; set; }
        public System.Guid SalesAccountId { get; set; }
        public Nullable<System.Guid> DiscountAccountId { get; set; }
        public Nullable<System.Guid> RoundOffAccountId { get; set; }
        /// <summary>
        /// LineItemTotal and GrandTotal are required decimals, whereas BillDiscount,
        /// RoundOffAmount, TaxPercentage and TaxAmount are nullable; this class computes nothing
        /// from them.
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
        /// <summary>
        /// The GST totals are nullable, so sums need null handling: in C#, CGSTTotal 9 plus a null
        /// SGSTTotal gives null, not 9.
        /// </summary>
        public Nullable<decimal> IGSTTotal { get; set; }
        public Nullable<decimal> CGSTTotal { get; set; }
        public Nullable<decimal> SGSTTotal { get; set; }
        public decimal DiscountPercent { get; set; }
        public string RefNumber { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public Nullable<bool> IsRecurring { get; set; }
        /// <summary>
        /// QuickPay_IsPaid and QuickPay_SyncDate are both nullable and read null on a new instance.
        /// </summary>
        public Nullable<bool> QuickPay_IsPaid { get; set; }
        public Nullable<System.DateTime> QuickPay_SyncDate { get; set; }
    
        /// <summary>
        /// Account, Account1 and Account2 are three separate relationships to Account; this class
        /// does not state which id property backs each one.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
        public virtual SalesAccountAddress SalesAccountAddress { get; set; }
    }
}
