/*
 * Holds one voucher type: numbering settings, tax and excise flags, three optional account ids,
 * and eight sets of records that use the type. The constructor starts all eight sets empty;
 * Account, Account1, Account2 and BusinessConfiguration stay null until set.
 */
namespace RenneLia.DAL.GistOtherData.OtherEntities
{
    using System;
    using System.Collections.Generic;
    
    public partial class VoucherType
    {
        public VoucherType()
        {
            this.AccountLedgers = new HashSet<AccountLedger>();
            this.PhysicalStocks = new HashSet<PhysicalStock>();
            this.ProductLedgers = new HashSet<ProductLedger>();
            this.Repaires = new HashSet<Repaire>();
            this.Purchases = new HashSet<Purchase>();
            this.Sales = new HashSet<Sale>();
            this.Vouchers = new HashSet<Voucher>();
            this.StockJournals = new HashSet<StockJournal>();
        }
    
        public short VoucherTypeId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string VoucherTypeName { get; set; }
        /// <summary>
        /// Prefix, Sufix and StartNumber are stored separately, and nothing here builds a voucher
        /// number from them.
        /// </summary>
        public string Prefix { get; set; }
        public string Sufix { get; set; }
        public long StartNumber { get; set; }
        /// <summary>
        /// EstimateMarkChar is a string, not a char, so it can hold more than one character or be
        /// null.
        /// </summary>
        public string EstimateMarkChar { get; set; }
        public long StartEstimateNumber { get; set; }
        /// <summary>
        /// ParentVoucherTypeId is a non-nullable short, so every type holds a parent value, 0 if
        /// never assigned.
        /// </summary>
        public short ParentVoucherTypeId { get; set; }
        public bool IsTaxInvoice { get; set; }
        public Nullable<short> TaxTypeId { get; set; }
        public Nullable<bool> IsExciseInvoice { get; set; }
        /// <summary>
        /// Three optional account ids sit beside three Account references; setting one does not
        /// change the other.
        /// </summary>
        public Nullable<System.Guid> ExciseAccountId { get; set; }
        public Nullable<System.Guid> ExciseCess1AccountId { get; set; }
        public Nullable<System.Guid> ExciseCess2AccountId { get; set; }
        public bool IsPOS { get; set; }
    
        public virtual ICollection<AccountLedger> AccountLedgers { get; set; }
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<PhysicalStock> PhysicalStocks { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ICollection<Repaire> Repaires { get; set; }
        public virtual ICollection<Purchase> Purchases { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
        public virtual ICollection<Voucher> Vouchers { get; set; }
        public virtual ICollection<StockJournal> StockJournals { get; set; }
    }
}
