/*
 * Represents the header row shared by vouchers: numbering (sequence, daily sequence, voucher and
 * manual numbers), date, total, tax flags, optional salesman and supplier, currency, a freeze flag
 * and audit fields. Its collections gather the rows that hang off one voucher: line items, bill
 * adjustments, tax assessable values, cost-center transactions, account ledger entries, and the
 * sales, sales-return and purchase-return documents. The constructor starts all eight collections
 * empty.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public class Voucher
    {
        public Voucher()
        {
            this.CostCenterTransactions = new HashSet<CostCenterTransaction>();
            this.PurchaseReturns = new HashSet<PurchaseReturn>();
            this.Sales = new HashSet<Sale>();
            this.SalesReturns = new HashSet<SalesReturn>();
            this.VoucherBillAdjustments = new HashSet<VoucherBillAdjustment>();
            this.VoucherLineItems = new HashSet<VoucherLineItem>();
            this.VoucherTaxAssessableValues = new HashSet<VoucherTaxAssessableValue>();
            this.AccountLedgers = new HashSet<AccountLedger>();
        }
    
        /// <summary>
        /// This Guid key is the value held by SalesReturn.VoucherId, VoucherLineItem.VoucherId,
        /// VoucherBillAdjustment.VoucherId and VoucherTaxAssessableValue.VoucherId.
        /// </summary>
        public System.Guid VoucherId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public short VoucherTypeId { get; set; }
        public System.DateTime Dated { get; set; }
        /// <summary>
        /// SequenceNumber is a long and DailySequenceNumber an int. Neither is assigned by this
        /// class, so the code that creates a voucher sets both alongside VoucherNumber.
        /// </summary>
        public long SequenceNumber { get; set; }
        public string VoucherNumber { get; set; }
        public string ManualNumber { get; set; }
        public string Narration { get; set; }
        public decimal TotalAmount { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public int DailySequenceNumber { get; set; }
        public Nullable<bool> IsStatutoryEntry { get; set; }
        public Nullable<short> StatutoryEntryType { get; set; }
        public Nullable<bool> IsReverseCharge { get; set; }
        /// <summary>
        /// Non-nullable here, while SalesReturn.IsInterstate is nullable. Copying from a sales
        /// return needs a choice for null; GetValueOrDefault() gives false.
        /// </summary>
        public bool IsInterstate { get; set; }
        public Nullable<System.Guid> SalesManId { get; set; }
        public Nullable<System.Guid> SupplierId { get; set; }
        public string InvoiceNumber { get; set; }
        public Nullable<System.DateTime> InvoiceDate { get; set; }
        public Nullable<short> CurrencyId { get; set; }
        public Nullable<decimal> CurrencyConversionRate { get; set; }
        /// <summary>
        /// Same name and type as SalesReturn.IsFreezed, but the two are separate columns and
        /// nothing here keeps them equal.
        /// </summary>
        public bool IsFreezed { get; set; }
    
        /// <summary>
        /// A single Account reference with no AccountId column on this class. The model mapping
        /// decides which column backs it.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual ICollection<CostCenterTransaction> CostCenterTransactions { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
        public virtual ICollection<SalesReturn> SalesReturns { get; set; }
        public virtual ICollection<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
        public virtual ICollection<VoucherLineItem> VoucherLineItems { get; set; }
        public virtual ICollection<VoucherTaxAssessableValue> VoucherTaxAssessableValues { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual ICollection<AccountLedger> AccountLedgers { get; set; }
        public virtual SalesMan SalesMan { get; set; }
    }
}
