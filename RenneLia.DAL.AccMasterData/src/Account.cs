/*
 * Holds one row of the account master: its key, owning business and group, currency, type and
 * division codes, name, alias, flags and audit fields. It also links to the related group, type,
 * currency, address, option, tax and excise rows, and to collections of the ledger entries, year
 * balances, pending bills, bill adjustments and voucher types that point back to it. The context
 * exposes it as Accounts. Because the navigation properties are virtual, EF can load them when
 * they are first read, if lazy loading and proxies are enabled.
 */
namespace RenneLia.DAL.AccMasterData.AccMasterEntities
{
    using System;
    using System.Collections.Generic;
    
    public class Account
    {
        /// <summary>
        /// Starts every collection as an empty HashSet, so code can add related rows to a new
        /// Account without a null check.
        /// </summary>
        public Account()
        {
            this.AccountFinancialYearMappings = new HashSet<AccountFinancialYearMapping>();
            this.AccountLedgers = new HashSet<AccountLedger>();
            // AccountLedger refers to Account twice, through Account and Account1. Account
            // therefore holds two ledger collections, one for each reference.
            this.AccountLedgers1 = new HashSet<AccountLedger>();
            this.PendingBills = new HashSet<PendingBill>();
            this.VoucherBillAdjustments = new HashSet<VoucherBillAdjustment>();
            this.VoucherTypes = new HashSet<VoucherType>();
            // VoucherType refers to Account three times (Account, Account1, Account2), alongside
            // its three nullable excise account keys, so there are three voucher type collections
            // here, one per reference.
            this.VoucherTypes1 = new HashSet<VoucherType>();
            this.VoucherTypes2 = new HashSet<VoucherType>();
        }
    
        public System.Guid AccountId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid GroupId { get; set; }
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
        public virtual ICollection<AccountLedger> AccountLedgers1 { get; set; }
        /// <summary>
        /// Each of these related rows has no identifier of its own beyond AccountId, so an account
        /// has at most one of each. The property stays null when no such row is loaded or stored.
        /// </summary>
        public virtual AccountMailingAddress AccountMailingAddress { get; set; }
        public virtual AccountOption AccountOption { get; set; }
        public virtual AccountType AccountType { get; set; }
        public virtual AccountsExciseDetail AccountsExciseDetail { get; set; }
        public virtual AccountTax AccountTax { get; set; }
        public virtual ICollection<PendingBill> PendingBills { get; set; }
        public virtual ICollection<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
        public virtual Currency Currency { get; set; }
        public virtual ICollection<VoucherType> VoucherTypes { get; set; }
        public virtual ICollection<VoucherType> VoucherTypes1 { get; set; }
        public virtual ICollection<VoucherType> VoucherTypes2 { get; set; }
        public virtual AccountShipAddress AccountShipAddress { get; set; }
    }
}
