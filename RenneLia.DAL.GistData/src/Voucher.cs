/*
 * One accounting voucher of a business and financial year, holding its type, date, sequence
 * number, voucher and manual numbers, narration, total amount, estimate flag and audit stamps. It
 * has collections of ledger postings, cost-center transactions, purchase, sales and return
 * records, bill adjustments, line items and tax assessable values. The constructor creates all
 * nine collections empty. The business configuration, financial year and voucher type references
 * stay null until they are set.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistData
{
    public class Voucher
    {
        public Voucher()
        {
            this.AccountLedgers = new HashSet<AccountLedger>();
            this.CostCenterTransactions = new HashSet<CostCenterTransaction>();
            this.Purchases = new HashSet<Purchase>();
            this.PurchaseReturns = new HashSet<PurchaseReturn>();
            this.Sales = new HashSet<Sale>();
            this.SalesReturns = new HashSet<SalesReturn>();
            this.VoucherBillAdjustments = new HashSet<VoucherBillAdjustment>();
            // VoucherLineItem, VoucherBillAdjustment and VoucherTaxAssessableValue define no
            // equality, so these sets hold items by reference, and adding a second object with the
            // same Id keeps both.
            this.VoucherLineItems = new HashSet<VoucherLineItem>();
            this.VoucherTaxAssessableValues = new HashSet<VoucherTaxAssessableValue>();
        }

        public System.Guid VoucherId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public short VoucherTypeId { get; set; }
        public System.DateTime Dated { get; set; }
        public long SequenceNumber { get; set; }
        public string VoucherNumber { get; set; }
        public string ManualNumber { get; set; }
        public string Narration { get; set; }
        /// <summary>
        /// TotalAmount is a non-nullable decimal, so an unset total reads as 0 rather than null.
        /// </summary>
        public decimal TotalAmount { get; set; }
        public bool IsEstimate { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual ICollection<AccountLedger> AccountLedgers { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<CostCenterTransaction> CostCenterTransactions { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
        public virtual ICollection<Purchase> Purchases { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
        public virtual ICollection<SalesReturn> SalesReturns { get; set; }
        public virtual ICollection<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
        public virtual ICollection<VoucherLineItem> VoucherLineItems { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual ICollection<VoucherTaxAssessableValue> VoucherTaxAssessableValues { get; set; }
    }
}
