/*
 * Defines one accounting year of a business with its start, end and book-start dates and state
 * flags, and acts as the parent of year-scoped records: ledgers, vouchers, stock journals, orders,
 * invoices, returns, challans, batch openings, account mappings and cost-center rows.
 * PreviousYearId and NewYearId link years into a chain that can be walked either way. The two
 * links are separate fields, so code that opens a new year has to set both sides for the chain to
 * hold.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    using System.Collections.Generic;
    
    public class FinancialYear
    {
        public FinancialYear()
        {
            // All fourteen collections start empty, so a new year enumerates each as empty rather
            // than null.
            this.AccountFinancialYearMappings = new HashSet<AccountFinancialYearMapping>();
            this.AccountLedgers = new HashSet<AccountLedger>();
            this.CostCenterTransactions = new HashSet<CostCenterTransaction>();
            this.DeliveryChallans = new HashSet<DeliveryChallan>();
            this.PurchaseOrders = new HashSet<PurchaseOrder>();
            this.ProductLedgers = new HashSet<ProductLedger>();
            this.ProductBatchOpenings = new HashSet<ProductBatchOpening>();
            this.Purchases = new HashSet<Purchase>();
            this.PurchaseReturns = new HashSet<PurchaseReturn>();
            this.Sales = new HashSet<Sale>();
            this.SalesReturns = new HashSet<SalesReturn>();
            this.StockJournals = new HashSet<StockJournal>();
            this.Vouchers = new HashSet<Voucher>();
            this.SalesOrders = new HashSet<SalesOrder>();
        }
    
        public System.Guid YearId { get; set; }
        public System.Guid BusinessId { get; set; }
        /// <summary>
        /// YearStart, YearEnd and BookStart are plain DateTimes with no range checks here; nothing
        /// stops YearEnd before YearStart or BookStart outside the year.
        /// </summary>
        public System.DateTime YearStart { get; set; }
        public System.DateTime YearEnd { get; set; }
        public System.DateTime BookStart { get; set; }
        /// <summary>
        /// IsClosed and IsSelected are independent flags; nothing here keeps only one year selected
        /// per business.
        /// </summary>
        public bool IsClosed { get; set; }
        public bool IsSelected { get; set; }
        public Nullable<System.Guid> PreviousYearId { get; set; }
        /// <summary>
        /// IsNewYearCreated and NewYearId are set separately, so the flag can be true while
        /// NewYearId is still null if a writer sets only one.
        /// </summary>
        public bool IsNewYearCreated { get; set; }
        public Nullable<System.Guid> NewYearId { get; set; }
    
        public virtual ICollection<AccountFinancialYearMapping> AccountFinancialYearMappings { get; set; }
        public virtual ICollection<AccountLedger> AccountLedgers { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<CostCenterTransaction> CostCenterTransactions { get; set; }
        public virtual ICollection<DeliveryChallan> DeliveryChallans { get; set; }
        public virtual ICollection<PurchaseOrder> PurchaseOrders { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ICollection<ProductBatchOpening> ProductBatchOpenings { get; set; }
        public virtual ICollection<Purchase> Purchases { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
        public virtual ICollection<SalesReturn> SalesReturns { get; set; }
        public virtual ICollection<StockJournal> StockJournals { get; set; }
        public virtual ICollection<Voucher> Vouchers { get; set; }
        public virtual ICollection<SalesOrder> SalesOrders { get; set; }
    }
}
