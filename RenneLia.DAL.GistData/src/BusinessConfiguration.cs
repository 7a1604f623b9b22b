/*
 * Holds one business's profile and settings as a plain data object: a Guid key, address and
 * contact strings, feature switches, number and date format settings and timestamps, plus
 * navigation properties to the records tied to that business. Collection properties gather the
 * many records, such as BusinessDivision, BuyerDiscount and CostCenterMaster, that carry this
 * business's Guid in their own BusinessId. Single references point to lookups such as State,
 * Country and BusinessType, or to settings objects like BusinessTax whose only key is that same
 * BusinessId. The constructor holds the only logic, and it gives every collection an empty set.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    using System.Collections.Generic;
    
    public partial class BusinessConfiguration
    {
        /// <summary>
        /// Starts every collection navigation as an empty HashSet, so Add, Count and foreach work
        /// on a new instance without a null check. The public setters can still replace a set
        /// later, including with null. Because these are hash sets, adding the same instance twice
        /// keeps one entry, and enumeration order is not guaranteed to match insertion order.
        /// </summary>
        public BusinessConfiguration()
        {
            this.AccountFinancialYearMappings = new HashSet<AccountFinancialYearMapping>();
            this.AccountGroups = new HashSet<AccountGroup>();
            this.AccountLedgers = new HashSet<AccountLedger>();
            this.Accounts = new HashSet<Account>();
            this.BudgetLineItems = new HashSet<BudgetLineItem>();
            this.BudgetMasters = new HashSet<BudgetMaster>();
            this.CostCategories = new HashSet<CostCategory>();
            this.CostCenterMasters = new HashSet<CostCenterMaster>();
            this.CostCenterTransactions = new HashSet<CostCenterTransaction>();
            this.PurchaseOrders = new HashSet<PurchaseOrder>();
            this.SalesOrders = new HashSet<SalesOrder>();
            this.BusinessDivisions = new HashSet<BusinessDivision>();
            this.BusinessExcises = new HashSet<BusinessExcise>();
            this.BuyerDiscounts = new HashSet<BuyerDiscount>();
            this.ColorMasters = new HashSet<ColorMaster>();
            this.DepartmentMasters = new HashSet<DepartmentMaster>();
            this.DesignationMasters = new HashSet<DesignationMaster>();
            this.CategoryMasters = new HashSet<CategoryMaster>();
            this.FinancialYears = new HashSet<FinancialYear>();
            this.Godowns = new HashSet<Godown>();
            this.Manufacturers = new HashSet<Manufacturer>();
            this.PayrollYears = new HashSet<PayrollYear>();
            this.PhysicalStocks = new HashSet<PhysicalStock>();
            this.PrintConfigurations = new HashSet<PrintConfiguration>();
            this.ProductAlias = new HashSet<ProductAlia>();
            this.ProductCategories = new HashSet<ProductCategory>();
            this.ProductGroups = new HashSet<ProductGroup>();
            this.ProductLedgers = new HashSet<ProductLedger>();
            this.Products = new HashSet<Product>();
            this.Purchases = new HashSet<Purchase>();
            this.PurchaseReturns = new HashSet<PurchaseReturn>();
            this.Repaires = new HashSet<Repaire>();
            this.SalesMen = new HashSet<SalesMan>();
            this.SchemeMasters = new HashSet<SchemeMaster>();
            this.Shifts = new HashSet<Shift>();
            this.ShiftPatterns = new HashSet<ShiftPattern>();
            this.SizeMasters = new HashSet<SizeMaster>();
            this.StockJournals = new HashSet<StockJournal>();
            this.Units = new HashSet<Unit>();
            this.UnitConversions = new HashSet<UnitConversion>();
            this.UserDevisions = new HashSet<UserDevision>();
            this.UserRoles = new HashSet<UserRole>();
            this.Users = new HashSet<User>();
            this.VoucherTypes = new HashSet<VoucherType>();
            this.Vouchers = new HashSet<Voucher>();
        }
    
        /// <summary>
        /// Guid key of the business. Related records such as BusinessDivision, BuyerDiscount and
        /// CostCenterTransaction refer back through a BusinessId of the same type, and BusinessTax,
        /// BusinessEstimateConfiguration and ContraVoucherConfiguration use it as their only key.
        /// </summary>
        public System.Guid BusinessId { get; set; }
        /// <summary>
        /// SystemConfigurationId has the same short type as Configuration.Id, and BusinessTypeId
        /// has the same type as BusinessType.BusinessTypeId.
        /// </summary>
        public short SystemConfigurationId { get; set; }
        public short BusinessTypeId { get; set; }
        public string BusinessName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string PinZipCode { get; set; }
        /// <summary>
        /// StateId is nullable, so a business can be stored with no state. CountryId is a plain
        /// short that always has a value, which is zero on a new instance.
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
        /// The plain bool switches from here on read false on a new instance, so every such feature
        /// starts off until it is set.
        /// </summary>
        public bool EnableVAT { get; set; }
        /// <summary>
        /// ManageInventory is a nullable bool, unlike the other switches, so it has three states. A
        /// test like ManageInventory == true treats null the same as false, so code must choose how
        /// null is handled.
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
        /// SalesMan and UnitConversion are bool switches that share names with the SalesMan and
        /// UnitConversion entity types. In type positions such as HashSet&lt;SalesMan&gt;, C# still
        /// resolves the name to the type. In an expression inside this class, an unqualified
        /// SalesMan means this bool.
        /// </summary>
        public bool SalesMan { get; set; }
        public bool ProductWiseAccount { get; set; }
        /// <summary>
        /// Decimal place counts are stored as shorts with no range check here, and both are zero on
        /// a new instance.
        /// </summary>
        public short AmountDecimalPlaces { get; set; }
        public short QuantityDecimalPlaces { get; set; }
        /// <summary>
        /// AmountFormat and DateFormat are free strings that are not validated here, and a new
        /// instance leaves them null.
        /// </summary>
        public string AmountFormat { get; set; }
        public string DateFormat { get; set; }
        public bool EnableEstimate { get; set; }
        public bool EnableServiceModule { get; set; }
        public bool EnableScheme { get; set; }
        public bool EnableCostCenter { get; set; }
        public bool EnableBudget { get; set; }
        /// <summary>
        /// Both timestamps are nullable and the constructor sets neither, so a record can lack
        /// either one.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public bool IsPOS { get; set; }
        public bool AllowBulkPurchaseItems { get; set; }
        public bool AllowBulkSalesItems { get; set; }
    
        /// <summary>
        /// Each collection from here down is filled with an empty set by the constructor. Being
        /// virtual, each navigation property can be overridden by a derived type, for example one
        /// that loads related rows when first read.
        /// </summary>
        public virtual ICollection<AccountFinancialYearMapping> AccountFinancialYearMappings { get; set; }
        public virtual ICollection<AccountGroup> AccountGroups { get; set; }
        public virtual ICollection<AccountLedger> AccountLedgers { get; set; }
        public virtual ICollection<Account> Accounts { get; set; }
        /// <summary>
        /// Single references such as BarcodeConfig, State, BusinessType and the voucher
        /// configuration objects are not set by the constructor. They stay null until assigned or
        /// loaded, so code reading them must allow for null.
        /// </summary>
        public virtual BarcodeConfig BarcodeConfig { get; set; }
        public virtual ICollection<BudgetLineItem> BudgetLineItems { get; set; }
        public virtual ICollection<BudgetMaster> BudgetMasters { get; set; }
        public virtual ICollection<CostCategory> CostCategories { get; set; }
        public virtual ICollection<CostCenterMaster> CostCenterMasters { get; set; }
        public virtual ICollection<CostCenterTransaction> CostCenterTransactions { get; set; }
        public virtual ICollection<PurchaseOrder> PurchaseOrders { get; set; }
        public virtual ICollection<SalesOrder> SalesOrders { get; set; }
        public virtual State State { get; set; }
        public virtual BusinessType BusinessType { get; set; }
        public virtual ICollection<BusinessDivision> BusinessDivisions { get; set; }
        public virtual BusinessEstimateConfiguration BusinessEstimateConfiguration { get; set; }
        public virtual ICollection<BusinessExcise> BusinessExcises { get; set; }
        public virtual BusinessTax BusinessTax { get; set; }
        public virtual ICollection<BuyerDiscount> BuyerDiscounts { get; set; }
        public virtual ICollection<ColorMaster> ColorMasters { get; set; }
        public virtual ContraVoucherConfiguration ContraVoucherConfiguration { get; set; }
        public virtual ICollection<DepartmentMaster> DepartmentMasters { get; set; }
        public virtual ICollection<DesignationMaster> DesignationMasters { get; set; }
        public virtual ICollection<CategoryMaster> CategoryMasters { get; set; }
        public virtual ICollection<FinancialYear> FinancialYears { get; set; }
        public virtual ICollection<Godown> Godowns { get; set; }
        public virtual Configuration Configuration { get; set; }
        public virtual Country Country { get; set; }
        public virtual JournalVoucherConfiguration JournalVoucherConfiguration { get; set; }
        public virtual ICollection<Manufacturer> Manufacturers { get; set; }
        public virtual PaymentVoucherConfiguration PaymentVoucherConfiguration { get; set; }
        public virtual ICollection<PayrollYear> PayrollYears { get; set; }
        public virtual ICollection<PhysicalStock> PhysicalStocks { get; set; }
        public virtual ICollection<PrintConfiguration> PrintConfigurations { get; set; }
        public virtual ICollection<ProductAlia> ProductAlias { get; set; }
        public virtual ICollection<ProductCategory> ProductCategories { get; set; }
        public virtual ProductConfiguration ProductConfiguration { get; set; }
        public virtual ICollection<ProductGroup> ProductGroups { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ICollection<Product> Products { get; set; }
        public virtual ICollection<Purchase> Purchases { get; set; }
        public virtual ICollection<PurchaseReturn> PurchaseReturns { get; set; }
        public virtual PurchaseReturnVoucherConfiguration PurchaseReturnVoucherConfiguration { get; set; }
        public virtual PurchaseVoucherConfiguration PurchaseVoucherConfiguration { get; set; }
        public virtual ReceiptVoucherConfiguration ReceiptVoucherConfiguration { get; set; }
        public virtual ICollection<Repaire> Repaires { get; set; }
        public virtual ICollection<SalesMan> SalesMen { get; set; }
        public virtual SalesReturnVoucherConfiguration SalesReturnVoucherConfiguration { get; set; }
        public virtual SalesVoucherConfiguration SalesVoucherConfiguration { get; set; }
        public virtual ICollection<SchemeMaster> SchemeMasters { get; set; }
        public virtual ICollection<Shift> Shifts { get; set; }
        public virtual ICollection<ShiftPattern> ShiftPatterns { get; set; }
        public virtual ICollection<SizeMaster> SizeMasters { get; set; }
        public virtual ICollection<StockJournal> StockJournals { get; set; }
        public virtual ICollection<Unit> Units { get; set; }
        public virtual ICollection<UnitConversion> UnitConversions { get; set; }
        public virtual ICollection<UserDevision> UserDevisions { get; set; }
        public virtual ICollection<UserRole> UserRoles { get; set; }
        public virtual ICollection<User> Users { get; set; }
        public virtual ICollection<VoucherType> VoucherTypes { get; set; }
        public virtual ICollection<Voucher> Vouchers { get; set; }
    }
}
