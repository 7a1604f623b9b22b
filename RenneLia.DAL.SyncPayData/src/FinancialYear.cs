/*
 * Represents one financial year of a business, with start, end and book-start dates and state
 * flags. Ledger postings, sales and per-account balances attach to it, and the constructor starts
 * those three collections empty.
 */
namespace RenneLia.DAL.SyncPayData.QuickPayDBEntities
{
    using System;
    using System.Collections.Generic;
    
    public class FinancialYear
    {
        public FinancialYear()
        {
            this.AccountFinancialYearMappings = new HashSet<AccountFinancialYearMapping>();
            this.AccountLedgers = new HashSet<AccountLedger>();
            this.Sales = new HashSet<Sale>();
        }
    
        public System.Guid YearId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.DateTime YearStart { get; set; }
        public System.DateTime YearEnd { get; set; }
        public System.DateTime BookStart { get; set; }
        public bool IsClosed { get; set; }
        public bool IsSelected { get; set; }
        /// <summary>
        /// PreviousYearId and NewYearId are nullable Guids with no navigation property, so reaching
        /// the linked year takes a separate lookup by id.
        /// </summary>
        public Nullable<System.Guid> PreviousYearId { get; set; }
        public bool IsNewYearCreated { get; set; }
        public Nullable<System.Guid> NewYearId { get; set; }
        /// <summary>
        /// InActive, IsClosed and IsNewYearCreated are plain bools that read false on a new
        /// instance.
        /// </summary>
        public bool InActive { get; set; }
    
        public virtual ICollection<AccountFinancialYearMapping> AccountFinancialYearMappings { get; set; }
        public virtual ICollection<AccountLedger> AccountLedgers { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
    }
}
