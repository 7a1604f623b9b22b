/*
 * Holds one account row for reporting. Its scalar columns cover identity, group, currency, type,
 * division, names, activity flags and audit stamps. Its navigation properties link the account to
 * its group, options, tax settings, mailing address and owning business, and to the transactions,
 * line items, taxes and master records that refer to it. The constructor fills every collection
 * property with an empty HashSet, while single-valued references start as null. The class is
 * partial, so more members of it may be declared in another part.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    using System.Collections.Generic;
    
    public partial class Account
    {
        /// <summary>
        /// Sets each collection property to an empty HashSet, so code working with a newly created
        /// Account can enumerate or Add to them without null checks. The single references
        /// (AccountGroup, AccountOption, BusinessConfiguration, AccountTax, AccountMailingAddress)
        /// are not touched here and stay null until assigned. Every setter is public, so a caller
        /// can later replace any collection, even with null, and the guarantee holds only for sets
        /// nobody has reassigned.
        /// </summary>
        public Account()
        {
            // A HashSet keeps one entry per equal element, so adding the same
            // AccountFinancialYearMapping instance twice leaves the count at 1; the same holds for
            // every set created below.
            this.AccountFinancialYearMappings = new HashSet<AccountFinancialYearMapping>();
            this.AccountLedgers = new HashSet<AccountLedger>();
            // Collections that share an element type, such as AccountLedgers and AccountLedgers1,
            // are separate HashSet instances: an item added to one does not appear in the other,
            // and a lookup in one does not search the other.
            this.AccountLedgers1 = new HashSet<AccountLedger>();
            this.Products = new HashSet<Product>();
            this.Products1 = new HashSet<Product>();
            this.Products2 = new HashSet<Product>();
            this.Purchases = new HashSet<Purchase>();
            this.Purchases1 = new HashSet<Purchase>();
            this.Purchases2 = new HashSet<Purchase>();
            this.Purchases3 = new HashSet<Purchase>();
            this.PurchaseLineItems = new HashSet<PurchaseLineItem>();
            this.PurchaseLineItems1 = new HashSet<PurchaseLineItem>();
            this.PurchaseLineItems2 = new HashSet<PurchaseLineItem>();
            this.PurchaseLineItems3 = new HashSet<PurchaseLineItem>();
            this.PurchaseLineItems4 = new HashSet<PurchaseLineItem>();
            this.Sales = new HashSet<Sale>();
            this.Sales1 = new HashSet<Sale>();
            this.Sales2 = new HashSet<Sale>();
            this.SalesLineItems = new HashSet<SalesLineItem>();
            this.SalesLineItems1 = new HashSet<SalesLineItem>();
            this.SalesLineItems2 = new HashSet<SalesLineItem>();
            this.SalesLineItems3 = new HashSet<SalesLineItem>();
            this.SalesLineItems4 = new HashSet<SalesLineItem>();
            this.Vouchers = new HashSet<Voucher>();
            this.VoucherLineItems = new HashSet<VoucherLineItem>();
            this.VoucherTypes = new HashSet<VoucherType>();
            this.VoucherTypes1 = new HashSet<VoucherType>();
            this.VoucherTypes2 = new HashSet<VoucherType>();
            this.PendingBills = new HashSet<PendingBill>();
            this.VoucherBillAdjustments = new HashSet<VoucherBillAdjustment>();
            this.PurchaseReturns = new HashSet<PurchaseReturn>();
            this.PurchaseReturns1 = new HashSet<PurchaseReturn>();
            this.PurchaseReturns2 = new HashSet<PurchaseReturn>();
            this.PurchaseReturns3 = new HashSet<PurchaseReturn>();
            this.PurchaseReturns4 = new HashSet<PurchaseReturn>();
            this.SalesReturns = new HashSet<SalesReturn>();
            this.SalesReturns1 = new HashSet<SalesReturn>();
            this.SalesReturns2 = new HashSet<SalesReturn>();
            this.StockJournals = new HashSet<StockJournal>();
            this.PurchaseOrders = new HashSet<PurchaseOrder>();
            this.DeliveryChallans = new HashSet<DeliveryChallan>();
            this.PurchaseReturnLineItems = new HashSet<PurchaseReturnLineItem>();
            this.PurchaseReturnLineItems1 = new HashSet<PurchaseReturnLineItem>();
            this.SalesReturnLineItems = new HashSet<SalesReturnLineItem>();
            this.SalesReturnLineItems1 = new HashSet<SalesReturnLineItem>();
            this.SalesReturnLineItems2 = new HashSet<SalesReturnLineItem>();
            this.PurchaseSalesExpences = new HashSet<PurchaseSalesExpence>();
            this.BusinessTaxes = new HashSet<BusinessTax>();
            this.BusinessTaxes1 = new HashSet<BusinessTax>();
            this.BusinessTaxes2 = new HashSet<BusinessTax>();
            this.BusinessTaxes3 = new HashSet<BusinessTax>();
            this.BusinessTaxes4 = new HashSet<BusinessTax>();
            this.BusinessTaxes5 = new HashSet<BusinessTax>();
            this.BusinessTaxes6 = new HashSet<BusinessTax>();
            this.BusinessTaxes7 = new HashSet<BusinessTax>();
            this.BusinessTaxes8 = new HashSet<BusinessTax>();
            this.EWayBillDetails = new HashSet<EWayBillDetail>();
            this.TaxAdvanceAdjustments = new HashSet<TaxAdvanceAdjustment>();
            this.SalesOrders = new HashSet<SalesOrder>();
            this.VoucherTaxAssessableValues = new HashSet<VoucherTaxAssessableValue>();
        }
    
        /// <summary>
        /// System.Guid is a value type, so the Guid keys of a fresh instance read as Guid.Empty
        /// rather than null until they are assigned.
        /// </summary>
        public System.Guid AccountId { get; set; }
        public System.Guid BusinessId { get; set; }
        /// <summary>
        /// GroupId and the AccountGroup navigation property are independent auto-properties;
        /// setting one does not change the other inside this class.
        /// </summary>
        public System.Guid GroupId { get; set; }
        /// <summary>
        /// Nullable, so null is distinct from 0; a comparison such as SystemDefinedId == 0 is false
        /// when the value is null.
        /// </summary>
        public Nullable<short> SystemDefinedId { get; set; }
        /// <summary>
        /// CurrencyId, AccountTypeId and DivisionId are non-nullable shorts, so an unset value
        /// reads as 0 and valid values range from -32768 to 32767.
        /// </summary>
        public short CurrencyId { get; set; }
        public short AccountTypeId { get; set; }
        public short DivisionId { get; set; }
        public string Alias { get; set; }
        public string AccountName { get; set; }
        /// <summary>
        /// Non-nullable bool, so a new Account reads false here until the caller sets it, and the
        /// same applies to IsActive.
        /// </summary>
        public bool CreatedFromExternalModule { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// The audit dates and the user ids beside them are nullable, so rows without audit data
        /// read as null rather than DateTime.MinValue or Guid.Empty.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        /// <summary>
        /// Has three states; a test written as EnableCostCenter == true treats null like false, and
        /// GetValueOrDefault() also returns false for null.
        /// </summary>
        public Nullable<bool> EnableCostCenter { get; set; }
        /// <summary>
        /// A plain string; nothing in this class checks its length or format.
        /// </summary>
        public string ECommerceGSTIN { get; set; }
    
        /// <summary>
        /// Navigation properties are virtual, so a derived type can override them, which lets a
        /// data layer supply proxies that load related rows when first read.
        /// </summary>
        public virtual ICollection<AccountFinancialYearMapping> AccountFinancialYearMappings { get; set; }
        /// <summary>
        /// A single reference that is null on a new instance, so reading AccountGroup.GroupName
        /// before the group is assigned or loaded throws NullReferenceException.
        /// </summary>
        public virtual AccountGroup AccountGroup { get; set; }
        public virtual ICollection<AccountLedger> AccountLedgers { get; set; }
        public virtual ICollection<AccountLedger> AccountLedgers1 { get; set; }
        /// <summary>
        /// AccountOption, AccountTax and AccountMailingAddress each carry their own AccountId and
        /// Account back-reference; keeping both ends consistent is left to the code that sets them.
        /// </summary>
        public virtual AccountOption AccountOption { get; set; }
        public virtual ICollection<Product> Products { get; set; }
        public virtual ICollection<Product> Products1 { get; set; }
        public virtual ICollection<Product> Products2 { get; set; }
        public virtual ICollection<Purchase> Purchases { get; set; }
        public virtual ICollection<Purchase> Purchases1 { get; set; }
        public virtual ICollection<Purchase> Purchases2 { get; set; }
        public virtual ICollection<Purchase> Purchases3 { get; set; }
        public virtual ICollection<PurchaseLineItem> PurchaseLineItems { get; set; }
        public virtual ICollection<PurchaseLineItem> PurchaseLineItems1 { get; set; }
        public virtual ICollection<PurchaseLineItem> PurchaseLineItems2 { get; set; }
        public virtual ICollection<PurchaseLineItem> PurchaseLineItems3 { get; set; }
        public virtual ICollection<PurchaseLineItem> PurchaseLineItems4 { get; set; }
        public virtual ICollection<Sale> Sales { get; set; }
        public virtual ICollection<Sale> Sales1 { get; set; }
        public virtual ICollection<Sale> Sales2 { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems1 { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems2 { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems3 { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems4 { get; set; }
        public virtual ICollection<Voucher> Vouchers { get; set; }
        public virtual ICollection<VoucherLineItem> VoucherLineItems { get; set; }
        public virtual ICollection<VoucherType> VoucherTypes { get; set; }
        public virtual ICollection<VoucherType> VoucherTypes1 { get; set; }
        public virtual ICollection<VoucherType> VoucherTypes2 { get; set; }
        public virtual ICollection<PendingBill> PendingBills { get; set; }
        public virtual ICollection<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns1 { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns2 { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns3 { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns4 { get; set; }
        public virtual ICollection<SalesReturn> SalesReturns { get; set; }
        public virtual ICollection<SalesReturn> SalesReturns1 { get; set; }
        public virtual ICollection<SalesReturn> SalesReturns2 { get; set; }
        public virtual ICollection<StockJournal> StockJournals { get; set; }
        /// <summary>
        /// The owning business record; like the other single references, it is null on a new
        /// instance.
        /// </summary>
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<PurchaseOrder> PurchaseOrders { get; set; }
        public virtual ICollection<DeliveryChallan> DeliveryChallans { get; set; }
        public virtual ICollection<PurchaseReturnLineItem> PurchaseReturnLineItems { get; set; }
        public virtual ICollection<PurchaseReturnLineItem> PurchaseReturnLineItems1 { get; set; }
        public virtual ICollection<SalesReturnLineItem> SalesReturnLineItems { get; set; }
        public virtual ICollection<SalesReturnLineItem> SalesReturnLineItems1 { get; set; }
        public virtual ICollection<SalesReturnLineItem> SalesReturnLineItems2 { get; set; }
        public virtual ICollection<PurchaseSalesExpence> PurchaseSalesExpences { get; set; }
        public virtual AccountTax AccountTax { get; set; }
        /// <summary>
        /// BusinessTaxes through BusinessTaxes8 are nine separate sets, each created empty by the
        /// constructor, so code counting BusinessTax items across them has to visit every set.
        /// </summary>
        public virtual ICollection<BusinessTax> BusinessTaxes { get; set; }
        public virtual ICollection<BusinessTax> BusinessTaxes1 { get; set; }
        public virtual ICollection<BusinessTax> BusinessTaxes2 { get; set; }
        public virtual ICollection<BusinessTax> BusinessTaxes3 { get; set; }
        public virtual ICollection<BusinessTax> BusinessTaxes4 { get; set; }
        public virtual ICollection<BusinessTax> BusinessTaxes5 { get; set; }
        public virtual ICollection<BusinessTax> BusinessTaxes6 { get; set; }
        public virtual ICollection<BusinessTax> BusinessTaxes7 { get; set; }
        public virtual ICollection<BusinessTax> BusinessTaxes8 { get; set; }
        public virtual ICollection<EWayBillDetail> EWayBillDetails { get; set; }
        public virtual ICollection<TaxAdvanceAdjustment> TaxAdvanceAdjustments { get; set; }
        public virtual ICollection<SalesOrder> SalesOrders { get; set; }
        public virtual AccountMailingAddress AccountMailingAddress { get; set; }
        public virtual ICollection<VoucherTaxAssessableValue> VoucherTaxAssessableValues { get; set; }
    }
}
