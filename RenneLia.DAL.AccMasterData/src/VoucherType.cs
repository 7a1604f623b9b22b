/*
 * Defines a voucher type for a business, including how its numbers are formed and what kind of
 * invoice it is. Numbering uses a prefix, a suffix and start numbers for regular and estimate
 * entries, with an estimate marker. Flags mark tax, excise and POS invoices, and optional keys
 * give the tax type and three excise accounts. Ledger postings, cost centre postings and bill
 * adjustments refer back to it through VoucherTypeId.
 */
namespace RenneLia.DAL.AccMasterData.AccMasterEntities
{
    using System;
    using System.Collections.Generic;
    
    public class VoucherType
    {
        public VoucherType()
        {
            this.AccountLedgers = new HashSet<AccountLedger>();
            this.CostCenterTransactions = new HashSet<CostCenterTransaction>();
            this.VoucherBillAdjustments = new HashSet<VoucherBillAdjustment>();
        }
    
        public short VoucherTypeId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string VoucherTypeName { get; set; }
        public string Prefix { get; set; }
        public string Sufix { get; set; }
        public long StartNumber { get; set; }
        public string EstimateMarkChar { get; set; }
        public long StartEstimateNumber { get; set; }
        /// <summary>
        /// ParentVoucherTypeId is a required short, yet no parent reference or child collection is
        /// declared for it here.
        /// </summary>
        public short ParentVoucherTypeId { get; set; }
        public bool IsTaxInvoice { get; set; }
        public Nullable<short> TaxTypeId { get; set; }
        public Nullable<bool> IsExciseInvoice { get; set; }
        /// <summary>
        /// These three optional account keys sit beside the Account, Account1 and Account2
        /// references. Account keeps a matching collection for each: VoucherTypes, VoucherTypes1
        /// and VoucherTypes2.
        /// </summary>
        public Nullable<System.Guid> ExciseAccountId { get; set; }
        public Nullable<System.Guid> ExciseCess1AccountId { get; set; }
        public Nullable<System.Guid> ExciseCess2AccountId { get; set; }
        public bool IsPOS { get; set; }
    
        public virtual ICollection<AccountLedger> AccountLedgers { get; set; }
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual ICollection<CostCenterTransaction> CostCenterTransactions { get; set; }
        public virtual DutyTaxType DutyTaxType { get; set; }
        public virtual ICollection<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
    }
}
