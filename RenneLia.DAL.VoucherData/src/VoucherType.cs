/*
 * Holds one voucher type for a business: its numbering settings, its tax, excise and point-of-sale
 * flags, and links to the records that use it. The constructor gives each collection an empty
 * HashSet, so related records can be added to a new instance without a null check. The partial
 * declaration lets other declarations add members to the same class.
 */
namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    using System;
    using System.Collections.Generic;
    
    public partial class VoucherType
    {
        public VoucherType()
        {
            // A HashSet keeps one entry per distinct element, so adding the same record instance
            // twice leaves a single entry in the collection.
            this.CostCenterTransactions = new HashSet<CostCenterTransaction>();
            this.DeliveryChallans = new HashSet<DeliveryChallan>();
            this.ProductLedgers = new HashSet<ProductLedger>();
            this.Purchases = new HashSet<Purchase>();
            this.PurchaseReturns = new HashSet<PurchaseReturn>();
            this.PurchaseSalesExpences = new HashSet<PurchaseSalesExpence>();
            this.Sales = new HashSet<Sale>();
            this.SalesReturns = new HashSet<SalesReturn>();
            this.VoucherBillAdjustments = new HashSet<VoucherBillAdjustment>();
            this.Vouchers = new HashSet<Voucher>();
            this.AccountLedgers = new HashSet<AccountLedger>();
        }
    
        /// <summary>
        /// A short key holds at most 32767 voucher types.
        /// </summary>
        public short VoucherTypeId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string VoucherTypeName { get; set; }
        public string Prefix { get; set; }
        public string Sufix { get; set; }
        /// <summary>
        /// StartNumber and StartEstimateNumber are long values, so separate numbering runs can
        /// start far above the int range.
        /// </summary>
        public long StartNumber { get; set; }
        public string EstimateMarkChar { get; set; }
        public long StartEstimateNumber { get; set; }
        /// <summary>
        /// This is not nullable, so a voucher type with no parent still carries some value here.
        /// </summary>
        public short ParentVoucherTypeId { get; set; }
        public bool IsTaxInvoice { get; set; }
        /// <summary>
        /// Nullable fields such as this one and the three excise account ids may stay null when no
        /// value has been set.
        /// </summary>
        public Nullable<short> TaxTypeId { get; set; }
        public Nullable<bool> IsExciseInvoice { get; set; }
        public Nullable<System.Guid> ExciseAccountId { get; set; }
        public Nullable<System.Guid> ExciseCess1AccountId { get; set; }
        public Nullable<System.Guid> ExciseCess2AccountId { get; set; }
        public bool IsPOS { get; set; }
    
        /// <summary>
        /// The constructor does not set these three Account references, so they stay null until
        /// assigned.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual ICollection<CostCenterTransaction> CostCenterTransactions { get; set; }
        public virtual ICollection<DeliveryChallan> DeliveryChallans { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ICollection<Purchase> Purchases { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns { get; set; }
        public virtual ICollection<PurchaseSalesExpence> PurchaseSalesExpences { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
        public virtual ICollection<SalesReturn> SalesReturns { get; set; }
        public virtual ICollection<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
        public virtual ICollection<Voucher> Vouchers { get; set; }
        public virtual ICollection<AccountLedger> AccountLedgers { get; set; }
    }
}
