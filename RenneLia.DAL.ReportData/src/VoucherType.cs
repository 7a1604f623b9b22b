/*
 * Defines a voucher type that belongs to one business, with numbering settings, a parent system
 * type, tax and excise settings and a POS flag. It gathers the ledgers, vouchers, purchases,
 * sales, returns, stock journals, challans, PurchaseSalesExpences and cost center transactions
 * recorded under it. The constructor gives all twelve collections empty HashSets, so a new
 * instance can be added to without null checks.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    using System.Collections.Generic;
    
    public partial class VoucherType
    {
        public VoucherType()
        {
            this.AccountLedgers = new HashSet<AccountLedger>();
            this.ProductLedgers = new HashSet<ProductLedger>();
            this.Purchases = new HashSet<Purchase>();
            this.Sales = new HashSet<Sale>();
            this.Vouchers = new HashSet<Voucher>();
            this.VoucherBillAdjustments = new HashSet<VoucherBillAdjustment>();
            this.PurchaseReturns = new HashSet<PurchaseReturn>();
            this.SalesReturns = new HashSet<SalesReturn>();
            this.StockJournals = new HashSet<StockJournal>();
            this.CostCenterTransactions = new HashSet<CostCenterTransaction>();
            this.DeliveryChallans = new HashSet<DeliveryChallan>();
            this.PurchaseSalesExpences = new HashSet<PurchaseSalesExpence>();
        }
    
        /// <summary>
        /// VoucherTypeId is a short, the same type as SystemVoucherType.VoucherTypeId and the
        /// VoucherTypeId fields on Voucher, StockJournal and VoucherBillAdjustment.
        /// </summary>
        public short VoucherTypeId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string VoucherTypeName { get; set; }
        /// <summary>
        /// Prefix, Sufix, StartNumber, EstimateMarkChar and StartEstimateNumber repeat the
        /// numbering fields that SystemVoucherType declares.
        /// </summary>
        public string Prefix { get; set; }
        public string Sufix { get; set; }
        public long StartNumber { get; set; }
        public string EstimateMarkChar { get; set; }
        public long StartEstimateNumber { get; set; }
        /// <summary>
        /// ParentVoucherTypeId is a non-nullable short that sits beside the SystemVoucherType
        /// reference, so every row carries a parent value.
        /// </summary>
        public short ParentVoucherTypeId { get; set; }
        public bool IsTaxInvoice { get; set; }
        public Nullable<short> TaxTypeId { get; set; }
        public Nullable<bool> IsExciseInvoice { get; set; }
        /// <summary>
        /// The three excise account ids are nullable and sit beside the nullable IsExciseInvoice
        /// flag; Account, Account1 and Account2 are the three matching references, and their names
        /// do not say which id each one follows.
        /// </summary>
        public Nullable<System.Guid> ExciseAccountId { get; set; }
        public Nullable<System.Guid> ExciseCess1AccountId { get; set; }
        public Nullable<System.Guid> ExciseCess2AccountId { get; set; }
        public bool IsPOS { get; set; }
    
        public virtual ICollection<AccountLedger> AccountLedgers { get; set; }
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ICollection<Purchase> Purchases { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
        public virtual ICollection<Voucher> Vouchers { get; set; }
        public virtual ICollection<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns { get; set; }
        public virtual ICollection<SalesReturn> SalesReturns { get; set; }
        public virtual ICollection<StockJournal> StockJournals { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<CostCenterTransaction> CostCenterTransactions { get; set; }
        public virtual SystemVoucherType SystemVoucherType { get; set; }
        public virtual ICollection<DeliveryChallan> DeliveryChallans { get; set; }
        public virtual ICollection<PurchaseSalesExpence> PurchaseSalesExpences { get; set; }
    }
}
