/*
 * Holds the settings of one business: identity and contact details, feature switches, number and
 * date formats, bank details and approval names. It also carries references to per-business
 * voucher, tax and product settings, and collections of related objects such as accounts, groups,
 * units and users. The constructor seeds each of the 18 collection properties with an empty
 * HashSet. The single references, from BusinessEstimateConfiguration to SalesManConfig, start as
 * null.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    public partial class BusinessConfiguration
    {
        /// <summary>
        /// Only the collections are seeded here; no flag defaults are set, so every bool starts
        /// false and every string starts null until assigned.
        /// </summary>
        public BusinessConfiguration()
        {
            this.PrintConfigurations = new HashSet<PrintConfiguration>();
            this.BusinessDivisions = new HashSet<BusinessDivision>();
            this.BusinessExcises = new HashSet<BusinessExcise>();
            this.AccountGroups = new HashSet<AccountGroup>();
            this.Accounts = new HashSet<Account>();
            this.Units = new HashSet<Unit>();
            this.VoucherTypes = new HashSet<VoucherType>();
            this.ColorMasters = new HashSet<ColorMaster>();
            this.Manufacturers = new HashSet<Manufacturer>();
            this.ProductCategories = new HashSet<ProductCategory>();
            this.ProductGroups = new HashSet<ProductGroup>();
            this.UserDevisions = new HashSet<UserDevision>();
            this.UserRoles = new HashSet<UserRole>();
            this.Users = new HashSet<User>();
            this.Godowns = new HashSet<Godown>();
            this.SizeMasters = new HashSet<SizeMaster>();
            this.FinancialYears = new HashSet<FinancialYear>();
            this.AccountFinancialYearMappings = new HashSet<AccountFinancialYearMapping>();
        }
    
        /// <summary>
        /// Other classes here carry a BusinessId of the same Guid type alongside a
        /// BusinessConfiguration reference. Setting one does not set the other.
        /// </summary>
        public System.Guid BusinessId { get; set; }
        /// <summary>
        /// These are shorts, the same type as Configuration.Id and BusinessType.BusinessTypeId.
        /// They sit beside the Configuration and BusinessType references without being kept in step
        /// with them.
        /// </summary>
        public short SystemConfigurationId { get; set; }
        public short BusinessTypeId { get; set; }
        public string BusinessName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string PinZipCode { get; set; }
        /// <summary>
        /// StateId is a nullable int while CountryId is a plain short, so only the state can be
        /// left null.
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
        /// All feature switches are plain bools except ManageInventory, which is nullable and can
        /// be true, false or null.
        /// </summary>
        public bool EnableVAT { get; set; }
        public Nullable<bool> ManageInventory { get; set; }
        public bool UnitConversion { get; set; }
        public bool MultipleDiscount { get; set; }
        public bool Rack { get; set; }
        public bool MultipleGodown { get; set; }
        public bool AllowBarcode { get; set; }
        public bool IsSelected { get; set; }
        public bool AllowExciseEntry { get; set; }
        public bool ShowMRP { get; set; }
        public bool SalesMan { get; set; }
        public bool ProductWiseAccount { get; set; }
        /// <summary>
        /// Nothing in this class checks the range of the decimal-place counts or parses
        /// AmountFormat, DateFormat or CustomAmountFormat.
        /// </summary>
        public short AmountDecimalPlaces { get; set; }
        public short QuantityDecimalPlaces { get; set; }
        public string AmountFormat { get; set; }
        public string DateFormat { get; set; }
        public bool EnableEstimate { get; set; }
        public bool EnableServiceModule { get; set; }
        public bool EnableScheme { get; set; }
        public bool EnableCostCenter { get; set; }
        public bool EnableBudget { get; set; }
        /// <summary>
        /// Only the timestamps are kept; unlike Account, this class has no CreatedBy or UpdatedBy.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public bool IsPOS { get; set; }
        public bool ShowOrder { get; set; }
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
    
        /// <summary>
        /// Each single settings reference is null on a new object, so code reading them must handle
        /// that case.
        /// </summary>
        public virtual BusinessEstimateConfiguration BusinessEstimateConfiguration { get; set; }
        public virtual ContraVoucherConfiguration ContraVoucherConfiguration { get; set; }
        public virtual Configuration Configuration { get; set; }
        public virtual JournalVoucherConfiguration JournalVoucherConfiguration { get; set; }
        public virtual PaymentVoucherConfiguration PaymentVoucherConfiguration { get; set; }
        public virtual ICollection<PrintConfiguration> PrintConfigurations { get; set; }
        public virtual ProductConfiguration ProductConfiguration { get; set; }
        public virtual PurchaseReturnVoucherConfiguration PurchaseReturnVoucherConfiguration { get; set; }
        public virtual ReceiptVoucherConfiguration ReceiptVoucherConfiguration { get; set; }
        public virtual SalesReturnVoucherConfiguration SalesReturnVoucherConfiguration { get; set; }
        public virtual ICollection<BusinessDivision> BusinessDivisions { get; set; }
        public virtual ICollection<BusinessExcise> BusinessExcises { get; set; }
        public virtual BusinessTax BusinessTax { get; set; }
        public virtual ICollection<AccountGroup> AccountGroups { get; set; }
        public virtual ICollection<Account> Accounts { get; set; }
        public virtual ICollection<Unit> Units { get; set; }
        public virtual ICollection<VoucherType> VoucherTypes { get; set; }
        public virtual State State { get; set; }
        public virtual ICollection<ColorMaster> ColorMasters { get; set; }
        public virtual Country Country { get; set; }
        public virtual ICollection<Manufacturer> Manufacturers { get; set; }
        public virtual ICollection<ProductCategory> ProductCategories { get; set; }
        public virtual ICollection<ProductGroup> ProductGroups { get; set; }
        public virtual ICollection<UserDevision> UserDevisions { get; set; }
        public virtual ICollection<UserRole> UserRoles { get; set; }
        public virtual ICollection<User> Users { get; set; }
        public virtual ICollection<Godown> Godowns { get; set; }
        public virtual ICollection<SizeMaster> SizeMasters { get; set; }
        public virtual ICollection<FinancialYear> FinancialYears { get; set; }
        public virtual ICollection<AccountFinancialYearMapping> AccountFinancialYearMappings { get; set; }
        /// <summary>
        /// BusinessGroupChild is a single reference here, while BusinessGroupParent holds a
        /// collection of children. In this object graph, a business links to at most one
        /// group-child row.
        /// </summary>
        public virtual BusinessGroupChild BusinessGroupChild { get; set; }
        public virtual BusinessType BusinessType { get; set; }
        /// <summary>
        /// There is one PurchaseVoucherConfiguration and one SalesVoucherConfiguration per business
        /// here, whereas Account holds eight and ten sets of these types.
        /// </summary>
        public virtual PurchaseVoucherConfiguration PurchaseVoucherConfiguration { get; set; }
        public virtual SalesVoucherConfiguration SalesVoucherConfiguration { get; set; }
        public virtual SalesManConfig SalesManConfig { get; set; }
    }
}
