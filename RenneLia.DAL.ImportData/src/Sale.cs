/*
 * Holds one sales voucher row: numbering, dates, party and account links, totals, tax and GST
 * amounts, currency and freeze flags. Its address row and line items are reached as navigations.
 * Entity Framework fills the virtual references when the row is loaded, and the constructor only
 * prepares the line-item collection.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.ImportData.ImportEntities
{
    public class Sale
    {
        /// <summary>
        /// Starts line items empty, so a sale built in code has none until rows are added or
        /// loaded.
        /// </summary>
        public Sale()
        {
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
        /// Non-nullable, so a Sale never given a date carries DateTime.MinValue, while OrderDate
        /// and ChallanDate stay null when unset.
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
        /// <summary>
        /// LineItemTotal and GrandTotal are plain decimals stored as given; nothing in this class
        /// recomputes them from SalesLineItems, discount, tax or round-off.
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
        /// Nullable bool, so it has three states: true, false and not recorded.
        /// </summary>
        public Nullable<bool> IsIntrastateSales { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public Nullable<bool> IsReconcile { get; set; }
        public Nullable<System.DateTime> ReconcileDate { get; set; }
        /// <summary>
        /// A plain bool, while IsReverseChargable below is nullable, so only the second can be
        /// unset.
        /// </summary>
        public bool IsGSTReverseCharge { get; set; }
        public Nullable<decimal> GSTReverseChargeAmount { get; set; }
        public Nullable<bool> IsReverseChargable { get; set; }
        public Nullable<System.Guid> SalesManId { get; set; }
        public Nullable<short> CurrencyId { get; set; }
        public Nullable<decimal> CurrencyConversionRate { get; set; }
        public bool IsFreezed { get; set; }
        /// <summary>
        /// These two totals, TaxRoundOffValue and DiscountPercent are non-nullable and read 0 on a
        /// new Sale; the expense and GST totals around them are nullable and read null.
        /// </summary>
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
        /// Account, Account1 and Account2 are the ends of Account.Sales, Sales1 and Sales2; the
        /// several Guid account keys above don't tell which reference follows which.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        /// <summary>
        /// A single reference, so from this side a sale has at most one address row, which carries
        /// the same SalesId.
        /// </summary>
        public virtual SalesAccountAddress SalesAccountAddress { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
    }
}
