/*
 * Account row entity in the Entity Framework model for this namespace. Scalar properties hold the
 * account's keys, short codes, names, flags and audit stamps. Virtual properties link the account
 * to its group, type, business, options, addresses, ledgers, sales and per-year balances. The
 * constructor gives every collection an empty HashSet, so a newly created account can take related
 * rows without a null check.
 */
namespace RenneLia.DAL.SyncPayData.QuickPayDBEntities
{
    using System;
    using System.Collections.Generic;
    
    public class Account
    {

        /// <summary>
        /// Only the collection navigations are initialised here; single references such as
        /// AccountGroup or AccountOption stay null until they are set or loaded.
        /// </summary>
        public Account()
        {
            this.AccountFinancialYearMappings = new HashSet<AccountFinancialYearMapping>();
            this.AccountLedgers = new HashSet<AccountLedger>();
            this.AccountLedgers1 = new HashSet<AccountLedger>();
            this.Sales = new HashSet<Sale>();
            this.Sales1 = new HashSet<Sale>();
            this.Sales2 = new HashSet<Sale>();
        }
    
        public System.Guid AccountId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid GroupId { get; set; }
        /// <summary>
        /// SystemDefinedId is nullable, while CurrencyId, AccountTypeId and DivisionId are plain
        /// shorts that default to zero on a new instance.
        /// </summary>
        public Nullable<short> SystemDefinedId { get; set; }
        public short CurrencyId { get; set; }
        public short AccountTypeId { get; set; }
        public short DivisionId { get; set; }
        public string Alias { get; set; }
        public string AccountName { get; set; }
        public bool CreatedFromExternalModule { get; set; }
        public bool IsActive { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public Nullable<bool> EnableCostCenter { get; set; }
        public string ECommerceGSTIN { get; set; }
    
        public virtual ICollection<AccountFinancialYearMapping> AccountFinancialYearMappings { get; set; }
        public virtual AccountGroup AccountGroup { get; set; }
        public virtual ICollection<AccountLedger> AccountLedgers { get; set; }
        /// <summary>
        /// AccountLedgers and AccountLedgers1 are two separate relationships to AccountLedger, told
        /// apart only by the suffix; this class does not name the key each one follows.
        /// </summary>
        public virtual ICollection<AccountLedger> AccountLedgers1 { get; set; }
        public virtual AccountOption AccountOption { get; set; }
        public virtual AccountType AccountType { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual AccountShipAddress AccountShipAddress { get; set; }
        /// <summary>
        /// Sales, Sales1 and Sales2 are three distinct relationships to Sale, kept apart in the
        /// same way as the two ledger collections.
        /// </summary>
        public virtual ICollection<Sale> Sales { get; set; }
        public virtual ICollection<Sale> Sales1 { get; set; }
        public virtual ICollection<Sale> Sales2 { get; set; }
        public virtual AccountMailingAddress AccountMailingAddress { get; set; }

    }
}
