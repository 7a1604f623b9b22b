/*
 * Holds one business's settings for reporting. These include its identity and address, feature
 * switches for inventory, VAT, godowns, barcodes, estimates, cost centres and similar options,
 * number and date formats, bank details, and signatory names. Navigation properties connect the
 * business to its state, its tax record and the collections of accounts, groups, products,
 * vouchers, orders, masters and financial years that belong to it. The constructor creates every
 * collection empty, while State and BusinessTax start as null.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    using System.Collections.Generic;
    
    public partial class BusinessConfiguration
    {
        /// <summary>
        /// Sets each collection property to an empty HashSet, so a freshly built configuration can
        /// be enumerated or added to at once. As with the other entities, the public setters allow
        /// any of these sets to be replaced later, even with null.
        /// </summary>
        public BusinessConfiguration()
        {
            this.AccountFinancialYearMappings = new HashSet<AccountFinancialYearMapping>();
            this.AccountGroups = new HashSet<AccountGroup>();
            this.Accounts = new HashSet<Account>();
            this.CostCenterTransactions = new HashSet<CostCenterTransaction>();
            this.Godowns = new HashSet<Godown>();
            this.ProductGroups = new HashSet<ProductGroup>();
            this.ProductLedgers = new HashSet<ProductLedger>();
            this.Products = new HashSet<Product>();
            this.Purchases = new HashSet<Purchase>();
            this.PurchaseReturns = new HashSet<PurchaseReturn>();
            this.StockJournals = new HashSet<StockJournal>();
            this.Units = new HashSet<Unit>();
            this.VoucherTypes = new HashSet<VoucherType>();
            this.Vouchers = new HashSet<Voucher>();
            this.PurchaseOrders = new HashSet<PurchaseOrder>();
            this.ColorMasters = new HashSet<ColorMaster>();
            this.DeliveryChallans = new HashSet<DeliveryChallan>();
            this.Manufacturers = new HashSet<Manufacturer>();
            this.ProductCategories = new HashSet<ProductCategory>();
            this.SalesMen = new HashSet<SalesMan>();
            this.SizeMasters = new HashSet<SizeMaster>();
            this.FinancialYears = new HashSet<FinancialYear>();
            this.CostCenterMasters = new HashSet<CostCenterMaster>();
            this.CostCategories = new HashSet<CostCategory>();
            this.SalesOrders = new HashSet<SalesOrder>();
        }
    
        /// <summary>
        /// A value-type Guid, so a new instance reads Guid.Empty here until it is assigned.
        /// </summary>
        public System.Guid BusinessId { get; set; }
        public short SystemConfigurationId { get; set; }
        public short BusinessTypeId { get; set; }
        public string BusinessName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string PinZipCode { get; set; }
        /// <summary>
        /// StateId is a nullable int while CountryId is a non-nullable short, so a business can
        /// lack a state but always has a country value, which is 0 when unset.
        /// </summary>
        public Nullable<int> StateId { get; set; }
        public short CountryId { get; set; }
        public string Phone1 { get; set; }
        public string Phone2 { get; set; }
        public string EmailId { get; set; }
        public string Website { get; set; }
        public string License1 { get; set; }
        public string License2 { get; set; }
        /// <summary>
        /// The feature switches from here on are non-nullable bools, so new BusinessConfiguration()
        /// reports every feature as off until the values are set.
        /// </summary>
        public bool EnableVAT { get; set; }
        /// <summary>
        /// The only nullable flag among these switches: ManageInventory == true is false both when
        /// it is false and when it is null.
        /// </summary>
        public Nullable<bool> ManageInventory { get; set; }
        public bool UnitConversion { get; set; }
        public bool MultipleDiscount { get; set; }
        public bool Rack { get; set; }
        public bool MultipleGodown { get; set; }
        public bool AllowBarcode { get; set; }
        public bool IsSelected { get; set; }
        public bool AllowExciseEntry { get; set; }
        public bool ShowMRP { get; set; }
        /// <summary>
        /// This bool property shares its name with the SalesMan type used in
        /// ICollection&lt;SalesMan&gt;; in a type position the name resolves to the type, and in an
        /// expression inside this class it resolves to this bool.
        /// </summary>
        public bool SalesMan { get; set; }
        public bool ProductWiseAccount { get; set; }
        /// <summary>
        /// Stored as shorts with a default of 0, so an unset configuration asks for whole numbers;
        /// for example, 2 would show 1234.5 as 1234.50.
        /// </summary>
        public short AmountDecimalPlaces { get; set; }
        public short QuantityDecimalPlaces { get; set; }
        /// <summary>
        /// AmountFormat, DateFormat and CustomAmountFormat are plain strings; nothing in this class
        /// checks that they are valid format patterns.
        /// </summary>
        public string AmountFormat { get; set; }
        public string DateFormat { get; set; }
        public bool EnableEstimate { get; set; }
        public bool EnableServiceModule { get; set; }
        public bool EnableScheme { get; set; }
        public bool EnableCostCenter { get; set; }
        public bool EnableBudget { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public bool IsPOS { get; set; }
        public bool ShowOrder { get; set; }
        /// <summary>
        /// BusinessTaxType is a short code, while the BusinessTax navigation is a separate
        /// reference object; setting one does not set the other.
        /// </summary>
        public short BusinessTaxType { get; set; }
        public string BankName { get; set; }
        public string BankAccountNumber { get; set; }
        public string BankIFSCode { get; set; }
        public string BankBranchName { get; set; }
        public string AuthorizedBy { get; set; }
        public string ApprovedBy { get; set; }
        public string PreAuthorizedBy { get; set; }
        public string AuthorizedByDesignation { get; set; }
        public string ApprovedByDesignation { get; set; }
        public bool ApplyCompositionGST { get; set; }
        public bool IsCessInAmount { get; set; }
        public bool EnableMultiCurrency { get; set; }
        public string CustomAmountFormat { get; set; }
        public bool StrictDuplicateVoucherValidation { get; set; }
        public bool AutoSave { get; set; }
        public bool EnableRecurringBill { get; set; }
    
        public virtual ICollection<AccountFinancialYearMapping> AccountFinancialYearMappings { get; set; }
        public virtual ICollection<AccountGroup> AccountGroups { get; set; }
        public virtual ICollection<Account> Accounts { get; set; }
        public virtual ICollection<CostCenterTransaction> CostCenterTransactions { get; set; }
        public virtual ICollection<Godown> Godowns { get; set; }
        public virtual ICollection<ProductGroup> ProductGroups { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ICollection<Product> Products { get; set; }
        public virtual ICollection<Purchase> Purchases { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns { get; set; }
        public virtual ICollection<StockJournal> StockJournals { get; set; }
        public virtual ICollection<Unit> Units { get; set; }
        public virtual ICollection<VoucherType> VoucherTypes { get; set; }
        public virtual ICollection<Voucher> Vouchers { get; set; }
        public virtual ICollection<PurchaseOrder> PurchaseOrders { get; set; }
        /// <summary>
        /// A single reference that is null on a new instance, so reading State members before it is
        /// assigned or loaded throws NullReferenceException.
        /// </summary>
        public virtual State State { get; set; }
        public virtual ICollection<ColorMaster> ColorMasters { get; set; }
        public virtual ICollection<DeliveryChallan> DeliveryChallans { get; set; }
        public virtual ICollection<Manufacturer> Manufacturers { get; set; }
        public virtual ICollection<ProductCategory> ProductCategories { get; set; }
        public virtual ICollection<SalesMan> SalesMen { get; set; }
        public virtual ICollection<SizeMaster> SizeMasters { get; set; }
        public virtual ICollection<FinancialYear> FinancialYears { get; set; }
        public virtual ICollection<CostCenterMaster> CostCenterMasters { get; set; }
        /// <summary>
        /// Also a single reference that is null until assigned, unlike the collection properties
        /// around it, which the constructor fills.
        /// </summary>
        public virtual BusinessTax BusinessTax { get; set; }
        public virtual ICollection<CostCategory> CostCategories { get; set; }
        public virtual ICollection<SalesOrder> SalesOrders { get; set; }
    }
}
