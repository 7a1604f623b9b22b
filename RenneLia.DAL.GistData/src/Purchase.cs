/*
 * Represents one purchase voucher for a business and financial year: invoice and order references,
 * supplier, accounts, totals, tax splits, currency, and audit and reconciliation fields. Its lines
 * are held in PurchaseLineItems, and the address, excise and detail rows attach to the same
 * purchase. Every total is a stored number that nothing in this class computes. Whoever saves a
 * purchase must therefore keep LineItemTotal, the charges, the taxes and GrandTotal consistent
 * with the lines.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    using System.Collections.Generic;
    
    public partial class Purchase
    {
        public Purchase()
        {
            // PurchaseLineItems starts as an empty set, so lines can be added before the purchase
            // is saved.
            this.PurchaseLineItems = new HashSet<PurchaseLineItem>();
        }
    
        public System.Guid PurchaseId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public System.Guid VoucherId { get; set; }
        public short VoucherTypeId { get; set; }
        public Nullable<System.Guid> CostCenterId { get; set; }
        public string VoucherNumber { get; set; }
        /// <summary>
        /// SerialNumber is a long held beside the string VoucherNumber, and nothing here derives
        /// one from the other.
        /// </summary>
        public long SerialNumber { get; set; }
        /// <summary>
        /// Uses the same short type as PurchaseFormula.FormulaId; null leaves no formula chosen.
        /// </summary>
        public Nullable<short> FormulaId { get; set; }
        public System.DateTime InvoiceDate { get; set; }
        public string InvoiceNumber { get; set; }
        public Nullable<System.DateTime> OrderDate { get; set; }
        public string OrderNumber { get; set; }
        public System.Guid SupplierId { get; set; }
        public Nullable<System.Guid> BrokerId { get; set; }
        public string AdditionalDescription { get; set; }
        public System.Guid PurchaseAccountId { get; set; }
        public decimal LineItemTotal { get; set; }
        public Nullable<System.Guid> DiscountAccountId { get; set; }
        /// <summary>
        /// BillDiscount and RoundOff are nullable decimals, and nullable arithmetic turns a whole
        /// sum null if any part is null. For example, 100m + (decimal?)null gives null, not 100.
        /// Treat null explicitly when adding these into totals.
        /// </summary>
        public Nullable<decimal> BillDiscount { get; set; }
        public Nullable<decimal> RoundOff { get; set; }
        public Nullable<System.Guid> RoundOffAccountId { get; set; }
        public Nullable<decimal> TaxPercent { get; set; }
        public Nullable<decimal> TaxAmount { get; set; }
        public Nullable<System.Guid> TaxAccountId { get; set; }
        public decimal GrandTotal { get; set; }
        public string Narration { get; set; }
        public Nullable<bool> IsIntrastatePurchase { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        /// <summary>
        /// IsReconcile and ReconcileDate are a nullable flag and date, and nothing here keeps the
        /// two in step.
        /// </summary>
        public Nullable<bool> IsReconcile { get; set; }
        public Nullable<System.DateTime> ReconcileDate { get; set; }
        public Nullable<bool> IsReverseChargable { get; set; }
        public Nullable<System.Guid> SalesManId { get; set; }
        public Nullable<short> CurrencyId { get; set; }
        public Nullable<decimal> CurrencyConversionRate { get; set; }
        public bool IsFreezed { get; set; }
        public decimal FixChargeTotalAmount { get; set; }
        public decimal ChargePerQtyTotalAmount { get; set; }
        /// <summary>
        /// The expense totals and their GST splits are nullable, while FixChargeTotalAmount and
        /// ChargePerQtyTotalAmount are not. Only the former need null handling when summed.
        /// </summary>
        public Nullable<decimal> ExpensesTotal { get; set; }
        public Nullable<decimal> ExpensesCGSTTotal { get; set; }
        public Nullable<decimal> ExpensesSGSTTotal { get; set; }
        public Nullable<decimal> ExpensesIGSTTotal { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public decimal TaxRoundOffValue { get; set; }
        public Nullable<decimal> IGSTTotal { get; set; }
        public Nullable<decimal> CGSTTotal { get; set; }
        public Nullable<decimal> SGSTTotal { get; set; }
        public bool IsCash { get; set; }
        public bool IsEstimate { get; set; }
    
        /// <summary>
        /// Account through Account3 are four separate navigations of the same Account type.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Account Account3 { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual ICollection<PurchaseLineItem> PurchaseLineItems { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual SalesMan SalesMan { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
        public virtual CostCenterMaster CostCenterMaster { get; set; }
        public virtual PurchaseAccountAddress PurchaseAccountAddress { get; set; }
        public virtual PurchaseExcise PurchaseExcise { get; set; }
        public virtual PurchaseDetail PurchaseDetail { get; set; }
    }
}
