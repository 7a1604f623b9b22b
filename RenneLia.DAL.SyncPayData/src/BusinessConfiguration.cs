/*
 * Settings row for one business. It holds the business's identity, address and contact data,
 * feature switches for inventory, tax, costing, estimates and sales, number and date formats, and
 * bank and signatory details. Accounts, groups, financial years, per-year balance mappings and
 * users all link to it. The constructor starts each of those five collections empty.
 */
namespace RenneLia.DAL.SyncPayData.QuickPayDBEntities
{
    using System;
    using System.Collections.Generic;
    
    public class BusinessConfiguration
    {

        public BusinessConfiguration()
        {
            this.AccountFinancialYearMappings = new HashSet<AccountFinancialYearMapping>();
            this.AccountGroups = new HashSet<AccountGroup>();
            this.Accounts = new HashSet<Account>();
            this.FinancialYears = new HashSet<FinancialYear>();
            this.Users = new HashSet<User>();
        }
    
        public System.Guid BusinessId { get; set; }
        public short SystemConfigurationId { get; set; }
        public short BusinessTypeId { get; set; }
        public string BusinessName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string PinZipCode { get; set; }
        /// <summary>
        /// StateId is nullable, but CountryId is a non-nullable short, so it reads zero on a new
        /// instance until it is set.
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
        /// Most switches are plain bools and read false on a new instance; only ManageInventory and
        /// AllowBuyerSignature are nullable and read null.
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
        /// The decimal-place counts are stored as shorts; nothing in this class ties them to
        /// AmountFormat or CustomAmountFormat.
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
        /// This class has only CreatedOn and UpdatedOn as audit stamps, with no CreatedBy or
        /// UpdatedBy as Account has.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public bool IsPOS { get; set; }
        public bool ShowOrder { get; set; }
        public short BusinessTaxType { get; set; }
        /// <summary>
        /// Bank details are free strings, similar to the bank fields on AccountMailingAddress.
        /// </summary>
        public string BankName { get; set; }
        public string BankAccountNumber { get; set; }
        public string BankIFSCode { get; set; }
        public string BankBranchName { get; set; }
        /// <summary>
        /// Signatory names and designations are separate strings, and PreAuthorizedBy has no
        /// matching designation field.
        /// </summary>
        public string AuthorizedBy { get; set; }
        public string ApprovedBy { get; set; }
        public string PreAuthorizedBy { get; set; }
        public string AuthorizedByDesignation { get; set; }
        public string ApprovedByDesignation { get; set; }
        public bool ApplyCompositionGST { get; set; }
        public bool IsCessInAmount { get; set; }
        public bool EnableMultiCurrency { get; set; }
        public string CustomAmountFormat { get; set; }
        /// <summary>
        /// StrictDuplicateVoucherValidation, AutoSave and EnableRecurringBill are plain flags; none
        /// of these entity classes reads them.
        /// </summary>
        public bool StrictDuplicateVoucherValidation { get; set; }
        public bool AutoSave { get; set; }
        public bool EnableRecurringBill { get; set; }
        public Nullable<bool> AllowBuyerSignature { get; set; }
    
        /// <summary>
        /// These collections hold the rows related to this business; because the constructor sets
        /// all five, they are non-null on a new instance.
        /// </summary>
        public virtual ICollection<AccountFinancialYearMapping> AccountFinancialYearMappings { get; set; }
        public virtual ICollection<AccountGroup> AccountGroups { get; set; }
        public virtual ICollection<Account> Accounts { get; set; }
        public virtual ICollection<FinancialYear> FinancialYears { get; set; }
        public virtual ICollection<User> Users { get; set; }
    }
}
