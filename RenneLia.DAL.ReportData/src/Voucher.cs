/*
 * Holds the header of an accounting voucher for a business and financial year: its type, date,
 * sequence and voucher numbers, narration, total, audit fields, statutory, reverse charge and
 * interstate flags, and optional currency conversion. Its collections gather the line items, bill
 * adjustments, ledger rows, sales, returns, cost center transactions and tax assessable values
 * tied to it. Single references reach the Account, SalesMan, VoucherType, BusinessConfiguration
 * and FinancialYear.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    using System.Collections.Generic;
    
    public partial class Voucher
    {
        public Voucher()
        {
            this.AccountLedgers = new HashSet<AccountLedger>();
            this.Sales = new HashSet<Sale>();
            this.VoucherLineItems = new HashSet<VoucherLineItem>();
            this.VoucherBillAdjustments = new HashSet<VoucherBillAdjustment>();
            this.PurchaseReturns = new HashSet<PurchaseReturn>();
            this.SalesReturns = new HashSet<SalesReturn>();
            this.CostCenterTransactions = new HashSet<CostCenterTransaction>();
            this.VoucherTaxAssessableValues = new HashSet<VoucherTaxAssessableValue>();
        }
    
        public System.Guid VoucherId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public short VoucherTypeId { get; set; }
        public System.DateTime Dated { get; set; }
        /// <summary>
        /// SequenceNumber is a long and DailySequenceNumber is an int. Both are held apart from the
        /// string VoucherNumber and ManualNumber, so numeric order never depends on string
        /// comparison.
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
        /// <summary>
        /// IsStatutoryEntry and IsReverseCharge are nullable bools with three distinct values,
        /// whereas IsInterstate and IsFreezed are plain bools that default to false.
        /// </summary>
        public Nullable<bool> IsStatutoryEntry { get; set; }
        public Nullable<short> StatutoryEntryType { get; set; }
        public Nullable<bool> IsReverseCharge { get; set; }
        public bool IsInterstate { get; set; }
        public Nullable<System.Guid> SalesManId { get; set; }
        public Nullable<System.Guid> SupplierId { get; set; }
        public string InvoiceNumber { get; set; }
        public Nullable<System.DateTime> InvoiceDate { get; set; }
        /// <summary>
        /// CurrencyId and CurrencyConversionRate are separately nullable, and nothing here forces
        /// them to be set together, so code that reads the rate has to handle null even when
        /// CurrencyId is present.
        /// </summary>
        public Nullable<short> CurrencyId { get; set; }
        public Nullable<decimal> CurrencyConversionRate { get; set; }
        public bool IsFreezed { get; set; }
    
        public virtual ICollection<AccountLedger> AccountLedgers { get; set; }
        public virtual Account Account { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
        public virtual ICollection<VoucherLineItem> VoucherLineItems { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual ICollection<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns { get; set; }
        public virtual ICollection<SalesReturn> SalesReturns { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<CostCenterTransaction> CostCenterTransactions { get; set; }
        public virtual SalesMan SalesMan { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
        public virtual ICollection<VoucherTaxAssessableValue> VoucherTaxAssessableValues { get; set; }
    }
}
