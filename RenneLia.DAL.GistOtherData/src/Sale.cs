/*
 * Represents one sales invoice header: business, year and voucher, invoice, order and challan
 * references, the customer, the sales, discount, round-off and tax accounts, stored totals and GST
 * splits, with its lines in SalesLineItems and related orders in SalesOrders. Like the purchase
 * header, it stores totals rather than deriving them. Whoever writes LineItemTotal, GrandTotal,
 * DiscountPercent and the IGST, CGST and SGST sums must keep them in step with the lines. It also
 * carries a Voucher navigation next to VoucherId.
 */
namespace RenneLia.DAL.GistOtherData.OtherEntities
{
    using System;
    using System.Collections.Generic;
    
    public class Sale
    {
        /// <summary>
        /// Both collections start empty, so lines and orders can be added without a null check.
        /// </summary>
        public Sale()
        {
            this.SalesLineItems = new HashSet<SalesLineItem>();
            this.SalesOrders = new HashSet<SalesOrder>();
        }
    
        public System.Guid SalesId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public System.Guid VoucherId { get; set; }
        public short VoucherTypeId { get; set; }
        public string VoucherNumber { get; set; }
        public Nullable<short> SalesModeId { get; set; }
        /// <summary>
        /// The running number here is SequenceNumber, a long defaulting to 0, where the purchase
        /// header names its number SerialNumber.
        /// </summary>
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
        /// IsGSTReverseCharge is a plain bool and IsReverseChargable a nullable one. These are
        /// separate fields, and nothing stops GSTReverseChargeAmount from being null while the flag
        /// is set.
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
        /// DueDate is nullable, so a sale may carry no due date.
        /// </summary>
        public Nullable<System.DateTime> DueDate { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        /// <summary>
        /// Account, Account1 and Account2 are three navigations of one type while the class has
        /// four account ids, so check the mapping to see which id each follows.
        /// </summary>
        public virtual Account Account2 { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual SalesMan SalesMan { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual Voucher Voucher { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual ICollection<SalesOrder> SalesOrders { get; set; }
    }
}
