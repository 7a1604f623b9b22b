/*
 * Describes one account row in the sales data model. Scalar properties hold its keys, codes,
 * names, flags and audit stamps, and virtual collections and references link it to products,
 * sales, line items, ledgers, vouchers and other records. The constructor fills every collection
 * with an empty HashSet, so a new instance can take related items at once without null checks. The
 * entity is reached through the Accounts set of GistDBSaleEntities and through the Accounts
 * collection of BusinessConfiguration, so a query can walk from a business to its accounts and on
 * to their transactions.
 */
namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    using System;
    using System.Collections.Generic;

    public class Account
    {
        /// <summary>
        /// Sets each of the 26 collection properties to an empty HashSet. Without this, adding to a
        /// related collection on a freshly built Account would throw a NullReferenceException.
        /// </summary>
        public Account()
        {
            this.Products = new HashSet<Product>();
            this.Products1 = new HashSet<Product>();
            this.Products2 = new HashSet<Product>();
            this.SalesLineItems = new HashSet<SalesLineItem>();
            this.SalesLineItems1 = new HashSet<SalesLineItem>();
            this.SalesLineItems2 = new HashSet<SalesLineItem>();
            this.SalesLineItems3 = new HashSet<SalesLineItem>();
            this.SalesLineItems4 = new HashSet<SalesLineItem>();
            this.AccountLedgers = new HashSet<AccountLedger>();
            this.AccountLedgers1 = new HashSet<AccountLedger>();
            this.Vouchers = new HashSet<Voucher>();
            this.VoucherLineItems = new HashSet<VoucherLineItem>();
            this.VoucherTypes = new HashSet<VoucherType>();
            this.VoucherTypes1 = new HashSet<VoucherType>();
            this.VoucherTypes2 = new HashSet<VoucherType>();
            this.EWayBillDetails = new HashSet<EWayBillDetail>();
            this.PendingBills = new HashSet<PendingBill>();
            this.SalesPOSPayments = new HashSet<SalesPOSPayment>();
            this.TaxAdvanceAdjustments = new HashSet<TaxAdvanceAdjustment>();
            this.VoucherBillAdjustments = new HashSet<VoucherBillAdjustment>();
            this.VoucherTaxAssessableValues = new HashSet<VoucherTaxAssessableValue>();
            this.DeliveryChallans = new HashSet<DeliveryChallan>();
            this.PurchaseSalesExpences = new HashSet<PurchaseSalesExpence>();
            this.Sales = new HashSet<Sale>();
            this.Sales1 = new HashSet<Sale>();
            this.Sales2 = new HashSet<Sale>();
        }

        public System.Guid AccountId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid GroupId { get; set; }
        /// <summary>
        /// SystemDefinedId is nullable, unlike the short codes below, so null is a separate state
        /// from zero and checks must use HasValue rather than compare with 0.
        /// </summary>
        public Nullable<short> SystemDefinedId { get; set; }
        public short CurrencyId { get; set; }
        public short AccountTypeId { get; set; }
        public short DivisionId { get; set; }
        public string Alias { get; set; }
        public string AccountName { get; set; }
        public bool CreatedFromExternalModule { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// All four audit fields are nullable, so a row may lack a creator, an updater or either
        /// time, and code that sorts or filters on them must handle null.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        /// <summary>
        /// This nullable bool has three states. A test like EnableCostCenter == true treats null as
        /// off, while GetValueOrDefault(true) treats it as on, so pick the reading deliberately.
        /// </summary>
        public Nullable<bool> EnableCostCenter { get; set; }
        public string ECommerceGSTIN { get; set; }

        /// <summary>
        /// The navigations are virtual so Entity Framework proxies can override them for lazy
        /// loading. A non-virtual navigation would only be filled by Include or explicit loading.
        /// </summary>
        public virtual ICollection<Product> Products { get; set; }
        /// <summary>
        /// Products, Products1 and Products2 are three distinct relationships to the same type, and
        /// the same holds for the numbered SalesLineItems, AccountLedgers, VoucherTypes and Sales
        /// collections. An item appears only in the collection whose foreign key points at this
        /// account, and the suffix alone does not say which key that is.
        /// </summary>
        public virtual ICollection<Product> Products1 { get; set; }
        public virtual ICollection<Product> Products2 { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems1 { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems2 { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems3 { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems4 { get; set; }
        public virtual ICollection<AccountLedger> AccountLedgers { get; set; }
        public virtual ICollection<AccountLedger> AccountLedgers1 { get; set; }
        public virtual ICollection<Voucher> Vouchers { get; set; }
        public virtual ICollection<VoucherLineItem> VoucherLineItems { get; set; }
        public virtual ICollection<VoucherType> VoucherTypes { get; set; }
        public virtual ICollection<VoucherType> VoucherTypes1 { get; set; }
        public virtual ICollection<VoucherType> VoucherTypes2 { get; set; }
        /// <summary>
        /// These three are single references, not collections, and the constructor leaves them
        /// null. They are set only when assigned or loaded.
        /// </summary>
        public virtual AccountMailingAddress AccountMailingAddress { get; set; }
        public virtual AccountOption AccountOption { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<EWayBillDetail> EWayBillDetails { get; set; }
        public virtual ICollection<PendingBill> PendingBills { get; set; }
        public virtual ICollection<SalesPOSPayment> SalesPOSPayments { get; set; }
        public virtual ICollection<TaxAdvanceAdjustment> TaxAdvanceAdjustments { get; set; }
        public virtual ICollection<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
        public virtual ICollection<VoucherTaxAssessableValue> VoucherTaxAssessableValues { get; set; }
        public virtual ICollection<DeliveryChallan> DeliveryChallans { get; set; }
        public virtual ICollection<PurchaseSalesExpence> PurchaseSalesExpences { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
        public virtual ICollection<Sale> Sales1 { get; set; }
        public virtual ICollection<Sale> Sales2 { get; set; }
    }
}
