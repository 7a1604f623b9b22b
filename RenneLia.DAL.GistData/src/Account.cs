/*
 * Describes one account: its key, the business, group, type, division and currency ids it belongs
 * to, its name, alias and status flags, audit stamps, and references to related records. Each id
 * property sits beside a single-valued reference of the matching type, such as GroupId with
 * AccountGroup or CurrencyId with Currency. Each ICollection property gathers records of another
 * type tied to this account. Collections with numbered names, such as AccountLedgers and
 * AccountLedgers1, are separate sets of the same element type. AccountLedger itself holds two
 * account references, Account and Account1, so one ledger row can relate to accounts in two roles.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistData
{
    public class Account
    {
        /// <summary>
        /// Gives every collection property an empty HashSet, so code can call Add on a new account
        /// without a null check. The single-valued references are not created here and start null.
        /// The guarantee holds only for objects built through this constructor and only until a
        /// public setter replaces a set.
        /// </summary>
        public Account()
        {
            // A HashSet keeps no insertion order, so code that reads these collections must not
            // rely on the order in which items were added. Adding the same object twice leaves one
            // entry, unless the element type defines its own equality.
            this.AccountFinancialYearMappings = new HashSet<AccountFinancialYearMapping>();
            this.AccountLedgers = new HashSet<AccountLedger>();
            // AccountLedgers1 has the same element type as AccountLedgers but its own contents; an
            // item added to one does not appear in the other.
            this.AccountLedgers1 = new HashSet<AccountLedger>();
            this.BudgetLineItems = new HashSet<BudgetLineItem>();
            this.PurchaseOrders = new HashSet<PurchaseOrder>();
            this.SalesOrders = new HashSet<SalesOrder>();
            this.PendingBills = new HashSet<PendingBill>();
            this.PhysicalLineItems = new HashSet<PhysicalLineItem>();
            this.Products = new HashSet<Product>();
            // Products, Products1 and Products2 are three independent sets of Product.
            this.Products1 = new HashSet<Product>();
            this.Products2 = new HashSet<Product>();
            // The four Purchases sets, and the numbered sets of line items, returns and voucher
            // configurations below, follow the same pattern: each number is its own set.
            this.Purchases = new HashSet<Purchase>();
            this.Purchases1 = new HashSet<Purchase>();
            this.Purchases2 = new HashSet<Purchase>();
            this.Purchases3 = new HashSet<Purchase>();
            this.PurchaseLineItems = new HashSet<PurchaseLineItem>();
            this.PurchaseLineItems1 = new HashSet<PurchaseLineItem>();
            this.PurchaseLineItems2 = new HashSet<PurchaseLineItem>();
            this.PurchaseReturns = new HashSet<PurchaseReturn>();
            this.PurchaseReturns1 = new HashSet<PurchaseReturn>();
            this.PurchaseReturns2 = new HashSet<PurchaseReturn>();
            this.PurchaseReturns3 = new HashSet<PurchaseReturn>();
            this.PurchaseReturns4 = new HashSet<PurchaseReturn>();
            this.PurchaseReturnLineItems = new HashSet<PurchaseReturnLineItem>();
            this.PurchaseReturnLineItems1 = new HashSet<PurchaseReturnLineItem>();
            this.PurchaseReturnVoucherConfigurations = new HashSet<PurchaseReturnVoucherConfiguration>();
            this.PurchaseReturnVoucherConfigurations1 = new HashSet<PurchaseReturnVoucherConfiguration>();
            this.PurchaseReturnVoucherConfigurations2 = new HashSet<PurchaseReturnVoucherConfiguration>();
            this.PurchaseReturnVoucherConfigurations3 = new HashSet<PurchaseReturnVoucherConfiguration>();
            this.PurchaseVoucherConfigurations = new HashSet<PurchaseVoucherConfiguration>();
            this.PurchaseVoucherConfigurations1 = new HashSet<PurchaseVoucherConfiguration>();
            this.PurchaseVoucherConfigurations2 = new HashSet<PurchaseVoucherConfiguration>();
            this.PurchaseVoucherConfigurations3 = new HashSet<PurchaseVoucherConfiguration>();
            // Repaires is a single set of the Repaire type, used under that name.
            this.Repaires = new HashSet<Repaire>();
            this.Sales = new HashSet<Sale>();
            this.Sales1 = new HashSet<Sale>();
            this.Sales2 = new HashSet<Sale>();
            this.Sales3 = new HashSet<Sale>();
            this.SalesLineItems = new HashSet<SalesLineItem>();
            this.SalesLineItems1 = new HashSet<SalesLineItem>();
            this.SalesLineItems2 = new HashSet<SalesLineItem>();
            this.SalesReturns = new HashSet<SalesReturn>();
            this.SalesReturns1 = new HashSet<SalesReturn>();
            this.SalesReturns2 = new HashSet<SalesReturn>();
            this.SalesReturnLineItems = new HashSet<SalesReturnLineItem>();
            this.SalesReturnLineItems1 = new HashSet<SalesReturnLineItem>();
            this.SalesReturnLineItems2 = new HashSet<SalesReturnLineItem>();
            this.SalesReturnVoucherConfigurations = new HashSet<SalesReturnVoucherConfiguration>();
            this.SalesReturnVoucherConfigurations1 = new HashSet<SalesReturnVoucherConfiguration>();
            this.SalesReturnVoucherConfigurations2 = new HashSet<SalesReturnVoucherConfiguration>();
            this.SalesReturnVoucherConfigurations3 = new HashSet<SalesReturnVoucherConfiguration>();
            // Sales voucher configurations get seven separate sets, numbered 1 to 6 after the
            // unnumbered one.
            this.SalesVoucherConfigurations = new HashSet<SalesVoucherConfiguration>();
            this.SalesVoucherConfigurations1 = new HashSet<SalesVoucherConfiguration>();
            this.SalesVoucherConfigurations2 = new HashSet<SalesVoucherConfiguration>();
            this.SalesVoucherConfigurations3 = new HashSet<SalesVoucherConfiguration>();
            this.SalesVoucherConfigurations4 = new HashSet<SalesVoucherConfiguration>();
            this.SalesVoucherConfigurations5 = new HashSet<SalesVoucherConfiguration>();
            this.SalesVoucherConfigurations6 = new HashSet<SalesVoucherConfiguration>();
            this.VoucherBillAdjustments = new HashSet<VoucherBillAdjustment>();
            this.VoucherTaxAssessableValues = new HashSet<VoucherTaxAssessableValue>();
            this.PurchaseSalesExpences = new HashSet<PurchaseSalesExpence>();
            this.VoucherLineItems = new HashSet<VoucherLineItem>();
            // VoucherTypes, VoucherTypes1 and VoucherTypes2 are three independent sets of
            // VoucherType.
            this.VoucherTypes = new HashSet<VoucherType>();
            this.VoucherTypes1 = new HashSet<VoucherType>();
            this.VoucherTypes2 = new HashSet<VoucherType>();
        }

        /// <summary>
        /// AccountMailingAddress, AccountOption, AccountTax and AccountsExciseDetail each use this
        /// same Guid as their own AccountId. Each of them appears on this class as one reference,
        /// not a collection.
        /// </summary>
        public System.Guid AccountId { get; set; }
        /// <summary>
        /// Scopes the account to one business; the BusinessConfiguration reference sits alongside
        /// it.
        /// </summary>
        public System.Guid BusinessId { get; set; }
        /// <summary>
        /// Not nullable, so every account holds a group id; on a new object it is Guid.Empty until
        /// set.
        /// </summary>
        public System.Guid GroupId { get; set; }
        /// <summary>
        /// Nullable, so an account may carry no value here. AccountGroup has a property of the same
        /// name and type.
        /// </summary>
        public Nullable<short> SystemDefinedId { get; set; }
        /// <summary>
        /// These three short ids are not nullable and are 0 on a new Account until assigned. They
        /// pair with the Currency, AccountType and Division references.
        /// </summary>
        public short CurrencyId { get; set; }
        public short AccountTypeId { get; set; }
        public short DivisionId { get; set; }
        /// <summary>
        /// Both strings are null on a new object; nothing in this class fills or checks them.
        /// </summary>
        public string Alias { get; set; }
        public string AccountName { get; set; }
        /// <summary>
        /// Plain bools default to false, so a freshly constructed account reads as inactive until
        /// IsActive is set.
        /// </summary>
        public bool CreatedFromExternalModule { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// The audit stamps are nullable and nothing in this class sets them, so they remain null
        /// unless a caller assigns them.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        /// <summary>
        /// Nullable bool with three states: null is distinct from false.
        /// </summary>
        public Nullable<bool> EnableCostCenter { get; set; }
    
        public virtual ICollection<AccountFinancialYearMapping> AccountFinancialYearMappings { get; set; }
        /// <summary>
        /// AccountGroup and GroupId are independent auto-properties. Setting one does not change
        /// the other within this class, so code that moves an account to a new group must keep both
        /// in agreement.
        /// </summary>
        public virtual AccountGroup AccountGroup { get; set; }
        public virtual ICollection<AccountLedger> AccountLedgers { get; set; }
        public virtual ICollection<AccountLedger> AccountLedgers1 { get; set; }
        /// <summary>
        /// A single optional reference, null on a new object. The related record uses this
        /// account's AccountId as its own key.
        /// </summary>
        public virtual AccountMailingAddress AccountMailingAddress { get; set; }
        public virtual AccountOption AccountOption { get; set; }
        public virtual ICollection<BudgetLineItem> BudgetLineItems { get; set; }
        public virtual ICollection<PurchaseOrder> PurchaseOrders { get; set; }
        public virtual ICollection<SalesOrder> SalesOrders { get; set; }
        /// <summary>
        /// Like AccountGroup, these references stand beside AccountTypeId, BusinessId, DivisionId
        /// and CurrencyId without syncing with them.
        /// </summary>
        public virtual AccountType AccountType { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual Division Division { get; set; }
        public virtual Currency Currency { get; set; }
        /// <summary>
        /// Single references to per-account detail records, each keyed by AccountId and null until
        /// assigned.
        /// </summary>
        public virtual AccountsExciseDetail AccountsExciseDetail { get; set; }
        public virtual AccountTax AccountTax { get; set; }
        public virtual BuyerDiscount BuyerDiscount { get; set; }
        public virtual ICollection<PendingBill> PendingBills { get; set; }
        public virtual ICollection<PhysicalLineItem> PhysicalLineItems { get; set; }
        public virtual ICollection<Product> Products { get; set; }
        public virtual ICollection<Product> Products1 { get; set; }
        public virtual ICollection<Product> Products2 { get; set; }
        /// <summary>
        /// Four independent sets of Purchase. Which one a given purchase belongs in depends on
        /// which of its account properties refers to this account.
        /// </summary>
        public virtual ICollection<Purchase> Purchases { get; set; }
        public virtual ICollection<Purchase> Purchases1 { get; set; }
        public virtual ICollection<Purchase> Purchases2 { get; set; }
        public virtual ICollection<Purchase> Purchases3 { get; set; }
        public virtual ICollection<PurchaseLineItem> PurchaseLineItems { get; set; }
        public virtual ICollection<PurchaseLineItem> PurchaseLineItems1 { get; set; }
        public virtual ICollection<PurchaseLineItem> PurchaseLineItems2 { get; set; }
        /// <summary>
        /// Five independent sets of PurchaseReturn.
        /// </summary>
        public virtual ICollection<PurchaseReturn> PurchaseReturns { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns1 { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns2 { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns3 { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns4 { get; set; }
        public virtual ICollection<PurchaseReturnLineItem> PurchaseReturnLineItems { get; set; }
        public virtual ICollection<PurchaseReturnLineItem> PurchaseReturnLineItems1 { get; set; }
        public virtual ICollection<PurchaseReturnVoucherConfiguration> PurchaseReturnVoucherConfigurations { get; set; }
        public virtual ICollection<PurchaseReturnVoucherConfiguration> PurchaseReturnVoucherConfigurations1 { get; set; }
        public virtual ICollection<PurchaseReturnVoucherConfiguration> PurchaseReturnVoucherConfigurations2 { get; set; }
        public virtual ICollection<PurchaseReturnVoucherConfiguration> PurchaseReturnVoucherConfigurations3 { get; set; }
        public virtual ICollection<PurchaseVoucherConfiguration> PurchaseVoucherConfigurations { get; set; }
        public virtual ICollection<PurchaseVoucherConfiguration> PurchaseVoucherConfigurations1 { get; set; }
        public virtual ICollection<PurchaseVoucherConfiguration> PurchaseVoucherConfigurations2 { get; set; }
        public virtual ICollection<PurchaseVoucherConfiguration> PurchaseVoucherConfigurations3 { get; set; }
        public virtual ICollection<Repaire> Repaires { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
        public virtual ICollection<Sale> Sales1 { get; set; }
        public virtual ICollection<Sale> Sales2 { get; set; }
        public virtual ICollection<Sale> Sales3 { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems1 { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems2 { get; set; }
        public virtual ICollection<SalesReturn> SalesReturns { get; set; }
        public virtual ICollection<SalesReturn> SalesReturns1 { get; set; }
        public virtual ICollection<SalesReturn> SalesReturns2 { get; set; }
        public virtual ICollection<SalesReturnLineItem> SalesReturnLineItems { get; set; }
        public virtual ICollection<SalesReturnLineItem> SalesReturnLineItems1 { get; set; }
        public virtual ICollection<SalesReturnLineItem> SalesReturnLineItems2 { get; set; }
        public virtual ICollection<SalesReturnVoucherConfiguration> SalesReturnVoucherConfigurations { get; set; }
        public virtual ICollection<SalesReturnVoucherConfiguration> SalesReturnVoucherConfigurations1 { get; set; }
        public virtual ICollection<SalesReturnVoucherConfiguration> SalesReturnVoucherConfigurations2 { get; set; }
        public virtual ICollection<SalesReturnVoucherConfiguration> SalesReturnVoucherConfigurations3 { get; set; }
        /// <summary>
        /// Seven independent sets of SalesVoucherConfiguration, one per numbered property.
        /// </summary>
        public virtual ICollection<SalesVoucherConfiguration> SalesVoucherConfigurations { get; set; }
        public virtual ICollection<SalesVoucherConfiguration> SalesVoucherConfigurations1 { get; set; }
        public virtual ICollection<SalesVoucherConfiguration> SalesVoucherConfigurations2 { get; set; }
        public virtual ICollection<SalesVoucherConfiguration> SalesVoucherConfigurations3 { get; set; }
        public virtual ICollection<SalesVoucherConfiguration> SalesVoucherConfigurations4 { get; set; }
        public virtual ICollection<SalesVoucherConfiguration> SalesVoucherConfigurations5 { get; set; }
        public virtual ICollection<SalesVoucherConfiguration> SalesVoucherConfigurations6 { get; set; }
        public virtual ICollection<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
        public virtual ICollection<VoucherTaxAssessableValue> VoucherTaxAssessableValues { get; set; }
        public virtual ICollection<PurchaseSalesExpence> PurchaseSalesExpences { get; set; }
        public virtual ICollection<VoucherLineItem> VoucherLineItems { get; set; }
        /// <summary>
        /// Three independent sets of VoucherType.
        /// </summary>
        public virtual ICollection<VoucherType> VoucherTypes { get; set; }
        public virtual ICollection<VoucherType> VoucherTypes1 { get; set; }
        public virtual ICollection<VoucherType> VoucherTypes2 { get; set; }
    }
}
