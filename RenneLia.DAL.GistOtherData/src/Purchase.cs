/*
 * Represents one purchase invoice header: the business, year, voucher and supplier it belongs to,
 * invoice and order references, the accounts used for purchase, discount, round-off and tax, and
 * the stored totals, with its lines in PurchaseLineItems. LineItemTotal, GrandTotal and the GST
 * and expense sums are plain stored values. Nothing here derives them from the lines, so any code
 * that edits lines must update them as well.
 */
namespace RenneLia.DAL.GistOtherData.OtherEntities
{
    using System;
    using System.Collections.Generic;
    
    public class Purchase
    {
        /// <summary>
        /// The line-item set starts empty so items can be added without a null check.
        /// </summary>
        public Purchase()
        {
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
        /// SerialNumber is a long that defaults to 0, kept separate from the string VoucherNumber
        /// and InvoiceNumber.
        /// </summary>
        public long SerialNumber { get; set; }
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
        public Nullable<decimal> BillDiscount { get; set; }
        public Nullable<decimal> RoundOff { get; set; }
        public Nullable<System.Guid> RoundOffAccountId { get; set; }
        public Nullable<decimal> TaxPercent { get; set; }
        public Nullable<decimal> TaxAmount { get; set; }
        public Nullable<System.Guid> TaxAccountId { get; set; }
        public decimal GrandTotal { get; set; }
        public string Narration { get; set; }
        /// <summary>
        /// IsIntrastatePurchase, IsReconcile and IsReverseChargable are nullable bools, so each can
        /// be true, false or unset, while IsFreezed is a plain bool that defaults to false.
        /// </summary>
        public Nullable<bool> IsIntrastatePurchase { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public Nullable<bool> IsReconcile { get; set; }
        public Nullable<System.DateTime> ReconcileDate { get; set; }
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
    
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        /// <summary>
        /// Account through Account3 are four navigations of one type, and the class has several
        /// Guid account fields; which field each navigation follows is not shown here, so check the
        /// mapping before using them.
        /// </summary>
        public virtual Account Account3 { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual SalesMan SalesMan { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual ICollection<PurchaseLineItem> PurchaseLineItems { get; set; }
    }
}
