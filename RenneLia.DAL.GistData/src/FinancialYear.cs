/*
 * Describes one financial year of a business as an Entity Framework entity. Scalar properties hold
 * the year's start and end dates, its book start, closed and selected flags, and an optional link
 * to an earlier year. Sixteen collection properties hold the related records of many kinds that
 * refer to the year. The constructor fills every one of those collections with an empty HashSet,
 * so related records can be added to a new year at once. GistEntities exposes these objects
 * through its FinancialYears set.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    using System.Collections.Generic;
    
    public partial class FinancialYear
    {
        /// <summary>
        /// Each collection starts empty rather than null, so callers can call Add on a fresh
        /// instance without a null check. Entities read through the context get these collections
        /// loaded by Entity Framework instead.
        /// </summary>
        public FinancialYear()
        {
            this.AccountFinancialYearMappings = new HashSet<AccountFinancialYearMapping>();
            this.AccountLedgers = new HashSet<AccountLedger>();
            this.BudgetMasters = new HashSet<BudgetMaster>();
            this.CostCenterTransactions = new HashSet<CostCenterTransaction>();
            this.PurchaseOrders = new HashSet<PurchaseOrder>();
            this.SalesOrders = new HashSet<SalesOrder>();
            this.PhysicalStocks = new HashSet<PhysicalStock>();
            this.ProductLedgers = new HashSet<ProductLedger>();
            this.ProductBatchOpenings = new HashSet<ProductBatchOpening>();
            this.Purchases = new HashSet<Purchase>();
            this.PurchaseReturns = new HashSet<PurchaseReturn>();
            this.Repaires = new HashSet<Repaire>();
            this.Sales = new HashSet<Sale>();
            this.SalesReturns = new HashSet<SalesReturn>();
            this.StockJournals = new HashSet<StockJournal>();
            this.Vouchers = new HashSet<Voucher>();
        }
        
        public System.Guid YearId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.DateTime YearStart { get; set; }
        public System.DateTime YearEnd { get; set; }
        public System.DateTime BookStart { get; set; }
        /// <summary>
        /// Both flags are plain bools, so a new instance starts with IsClosed and IsSelected false
        /// until a caller or a loaded row sets them.
        /// </summary>
        public bool IsClosed { get; set; }
        public bool IsSelected { get; set; }
        /// <summary>
        /// Nullable, so a year can exist with no earlier year recorded. Code that follows this
        /// chain backwards must stop when it reaches null.
        /// </summary>
        public Nullable<System.Guid> PreviousYearId { get; set; }
        
        /// <summary>
        /// These collections and the BusinessConfiguration reference are virtual. That lets Entity
        /// Framework substitute proxy subclasses that load related rows on first access when lazy
        /// loading is on. Such loads need the context that read this object to still be open and
        /// not disposed.
        /// </summary>
        public virtual ICollection<AccountFinancialYearMapping> AccountFinancialYearMappings { get; set; }
        public virtual ICollection<AccountLedger> AccountLedgers { get; set; }
        public virtual ICollection<BudgetMaster> BudgetMasters { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<CostCenterTransaction> CostCenterTransactions { get; set; }
        public virtual ICollection<PurchaseOrder> PurchaseOrders { get; set; }
        public virtual ICollection<SalesOrder> SalesOrders { get; set; }
        public virtual ICollection<PhysicalStock> PhysicalStocks { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ICollection<ProductBatchOpening> ProductBatchOpenings { get; set; }
        public virtual ICollection<Purchase> Purchases { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns { get; set; }
        public virtual ICollection<Repaire> Repaires { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
        public virtual ICollection<SalesReturn> SalesReturns { get; set; }
        public virtual ICollection<StockJournal> StockJournals { get; set; }
        public virtual ICollection<Voucher> Vouchers { get; set; }
    }
}
