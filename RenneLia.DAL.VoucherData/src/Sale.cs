/*
 * Holds the header of one sale invoice: numbering, invoice, order and challan dates, customer and
 * broker, account ids, bill discount, round-off, tax, reverse charge, currency, and charge,
 * expense and GST totals. It also carries references to accounts, godown, voucher, voucher type
 * and salesman. Lines live in SalesLineItems, next to e-way bill, tax advance adjustment and
 * other-detail collections. Every total is a stored value, so keeping it in step with the lines is
 * up to the caller.
 */
namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    using System;
    using System.Collections.Generic;
    
    public class Sale
    {
        /// <summary>
        /// All four collections start as empty, reference-compared HashSets, so a new sale can have
        /// children added without null checks.
        /// </summary>
        public Sale()
        {
            this.EWayBillDetails = new HashSet<EWayBillDetail>();
            this.TaxAdvanceAdjustments = new HashSet<TaxAdvanceAdjustment>();
            this.InvoiceOtherDetails = new HashSet<InvoiceOtherDetail>();
            this.SalesLineItems = new HashSet<SalesLineItem>();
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
        /// <summary>
        /// InvoiceDate is required and reads DateTime.MinValue if never set, while OrderDate and
        /// ChallanDate are nullable.
        /// </summary>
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
        /// <summary>
        /// IsGSTReverseCharge is a plain bool and IsReverseChargable is nullable. They are separate
        /// fields with no link between them in this class.
        /// </summary>
        public bool IsGSTReverseCharge { get; set; }
        public Nullable<decimal> GSTReverseChargeAmount { get; set; }
        public Nullable<bool> IsReverseChargable { get; set; }
        public Nullable<System.Guid> SalesManId { get; set; }
        public Nullable<short> CurrencyId { get; set; }
        public Nullable<decimal> CurrencyConversionRate { get; set; }
        public bool IsFreezed { get; set; }
        public decimal FixChargeTotalAmount { get; set; }
        public decimal ChargePerQtyTotalAmount { get; set; }
        /// <summary>
        /// The four expense totals are nullable. Summing them with lifted operators gives null if
        /// any is null; for example, 50m + null + 9m is null.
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
        /// <summary>
        /// DiscountPercent and BillDiscount are separate fields. Nothing here derives one from the
        /// other, so changing one leaves the other unchanged.
        /// </summary>
        public decimal DiscountPercent { get; set; }
        public string RefNumber { get; set; }
    
        /// <summary>
        /// Account, Account1 and Account2 are plain references of one type. Nothing in this class
        /// ties each to CustomerId, SalesAccountId or the other account ids.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual ICollection<EWayBillDetail> EWayBillDetails { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual Voucher Voucher { get; set; }
        public virtual ICollection<TaxAdvanceAdjustment> TaxAdvanceAdjustments { get; set; }
        public virtual ICollection<InvoiceOtherDetail> InvoiceOtherDetails { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        /// <summary>
        /// SalesMan and SalesManId are separate auto-properties, and this class does not keep them
        /// in step.
        /// </summary>
        public virtual SalesMan SalesMan { get; set; }
    }
}
