namespace RenneLia.BusinessEntities
{
    using System;
    using System.Collections.Generic;

    using RenneLia.CommonEntities;

    /// <summary>
    /// This entity is used to manage Business configuration details.
    /// </summary>
    public class BusinessConfigurationEntity : BusinessBaseEntity
    {
        /// <summary>
        /// Full configuration of one business. BusinessId comes from BusinessBaseEntity.
        /// </summary>
        public Guid BusinessGroupId { get; set; }
        /// <summary>
        /// Key values held as short. Their meanings are set by the stored lookup data.
        /// </summary>
        public short SystemConfigurationId { get; set; }
        public short BusinessTypeId { get; set; }
        public string SelectedBusinessTypeName { get; set; }
        public string BusinessName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        /// <summary>
        /// Kept as a string, so leading zeros and non-numeric postal codes are preserved.
        /// </summary>
        public string PinZipCode { get; set; }
        /// <summary>
        /// Nullable, unlike CountryId. StrStateName and StrStateCode are display copies that go
        /// with it.
        /// </summary>
        public int? StateId { get; set; }
        public short CountryId { get; set; }
        /// <summary>
        /// Display copy of the country name. The Country object below carries the same data as a
        /// child record.
        /// </summary>
        public string StrCountryName { get; set; }
        public string Phone1 { get; set; }
        public string Phone2 { get; set; }
        public string EmailId { get; set; }
        public string Website { get; set; }
        public string License1 { get; set; }
        public string License2 { get; set; }
        /// <summary>
        /// Nullable, unlike the plain bool feature flags that follow, so null is a third state
        /// meaning not set.
        /// </summary>
        public bool? ManageInventory { get; set; }
        /// <summary>
        /// User needs Alternative Unit Management for Products in Business.
        /// </summary>
        public bool UnitConversion { get; set; }
        /// <summary>
        /// User needs Multi Discount Management for Products in Business.
        /// </summary>
        public bool MultipleDiscount { get; set; }
        /// <summary>
        /// User needs Rack Tag Management for Products in Business.
        /// </summary>
        public bool Rack { get; set; }
        /// <summary>
        /// User needs to Mintain Multi Godown Stocks for Product in Business.
        /// </summary>
        public bool MultipleGodown { get; set; }
        /// <summary>
        /// User needs Barcode Print Service for Products in POS.
        /// </summary>
        public bool AllowBarcode { get; set; }
        /// <summary>
        /// Point Of Sale Mode is Enable or Not
        /// </summary>
        public bool IsPOS { get; set; }
        /// <summary>
        /// This will store true when this business is Active
        /// </summary>
        public bool IsSelected { get; set; }
        /// <summary>
        /// This will store true when User wants to Calculate WithExcise in purchase Voucher.
        /// </summary>
        public bool AllowExciseEntry { get; set; }
        /// <summary>
        /// This will store true when user enable MRP,Retail and Wholesale in SalesVoucher Stock Products
        /// </summary>
        public bool ShowMRP { get; set; }
        /// <summary>
        /// This will store true when User wants to use SalesMan Control in Sales invoice
        /// </summary>
        public bool SalesMan { get; set; }
        /// <summary>
        /// This will store true when user Enable ProductWiseAccount Control in Tools->Account Configuration
        /// and also enable ShowMRP Control.
        /// </summary>
        public bool ProductWiseAccount { get; set; }
        /// <summary>
        /// This knows stting of Decimal places
        /// </summary>
        public short AmountDecimalPlaces { get; set; }
        /// <summary>
        /// This knows Setting of Quanity Decimal Places
        /// </summary>
        public short QuantityDecimalPlaces { get; set; }
        /// <summary>
        /// AmountFormat
        /// </summary>
        public string AmountFormat { get; set; }
        /// <summary>
        /// DateFormat
        /// </summary>
        public string DateFormat { get; set; }
        /// <summary>
        /// This entity knows Estimate Option is enabled or not.
        /// </summary>
        public bool EnableEstimate { get; set; }
        /// <summary>
        /// This entity knows SchemeOption for Inventory is enabled or not in  Budiness Configurartion
        /// </summary>
        public bool EnableScheme { get; set; }
        public bool EnableVAT { get; set; }
        /// <summary>
        /// This entity knows Cost Center Option is enabled or not.
        /// </summary>
        public bool EnableCostCenter { get; set; }
        /// <summary>
        /// This entity knows Business voucher Control Option is Enable or not.
        /// </summary>
        public bool ShowOrder { get; set; }
        /// <summary>
        /// This entity knows CessInAmount is Enable or not
        /// </summary>
        public bool IsCessInAmount { get; set; }
        /// <summary>
        /// This Entity Knows Record Creation Date
        /// </summary>
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// This Entity Knows Last Record Updation Date
        /// </summary>
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// This Flag Indicates whether the Service Module is enabled or not.
        /// </summary>
        public bool EnableServiceModule { get; set; }
        /// <summary>
        /// This Flag Indicates to Apply Tax in composition rates or not.
        /// </summary>
        public bool ApplyCompositionGST { get; set; }
        /// <summary>
        /// State Name
        /// </summary>
        public string StrStateName { get; set; }
        /// <summary>
        /// State Code
        /// </summary>
        public string StrStateCode { get; set; }
        /// <summary>
        /// Gets or Sets value of Business Tax Type
        /// </summary>
        public short BusinessTaxType { get; set; }
        /// <summary>
        /// Enable Budget
        /// </summary>
        public bool EnableBudget { get; set; }

        /// <summary>
        /// Allow to use multi currency voucher entry.
        /// </summary>
        public bool EnableMultiCurrency { get; set; }

        /// <summary>
        /// Bank Name
        /// </summary>
        public string BankName { get; set; }

        /// <summary>
        /// Bank Account Number
        /// </summary>
        public string BankAccountNumber { get; set; }

        /// <summary>
        /// Bank IFS Code
        /// </summary>
        public string BankIFSCode { get; set; }

        /// <summary>
        /// BranchName
        /// </summary>
        public string BankBranchName { get; set; }


        /// <summary>
        /// Names printed as signatories. These are free text, not user ids.
        /// </summary>
        public string AuthorizedBy { get; set; }

        public string PreAuthorizedBy { get; set; }

        public string ApprovedBy { get; set; }

        public string AuthorizedByDesignation { get; set; }

        public string ApprovedByDesignation { get; set; }

        /// <summary>
        ///  This Flag Indicates to User set IGST, CGST and SGST account heads under Duties-Taxes Group or not.
        /// </summary>
        public bool SeperateGSTAccounts { get; set; }

        /// <summary>
        ///  gets and sets the Id of the account which is selected as IGST item tax account
        /// </summary>
        public Guid? IGSTAccountId { get; set; }

        /// <summary>
        ///  gets and sets the Id of the account which is selected as CGST item tax account
        /// </summary>
        public Guid? CGSTAccountId { get; set; }

        /// <summary>
        ///  gets and sets the Id of the account which is selected as SGST item tax account
        /// </summary>
        public Guid? SGSTAccountId { get; set; }



        /// <summary>
        ///  This Flag Indicates to User wants to post JV as per RCM in Sales or Purchase Invoice
        /// </summary>
        public bool AutoRCMJournalPosting { get; set; }

        /// <summary>
        ///  gets and sets the Id of the account which is selected as Output IGST item tax account
        /// </summary>
        public Guid? OutputIGSTAccountId { get; set; }

        /// <summary>
        ///  gets and sets the Id of the account which is selected as Output CGST item tax account
        /// </summary>
        public Guid? OutputCGSTAccountId { get; set; }

        /// <summary>
        ///  gets and sets the Id of the account which is selected as Output SGST item tax account
        /// </summary>
        public Guid? OutputSGSTAccountId { get; set; }


        /// <summary>
        ///  gets and sets the Id of the account which is selected as Input IGST item tax account
        /// </summary>
        public Guid? InputIGSTAccountId { get; set; }

        /// <summary>
        ///  gets and sets the Id of the account which is selected as Input CGST item tax account
        /// </summary>
        public Guid? InputCGSTAccountId { get; set; }

        /// <summary>
        ///  gets and sets the Id of the account which is selected as Input SGST item tax account
        /// </summary>
        public Guid? InputSGSTAccountId { get; set; }


        /// <summary>
        /// Gets or Sets EnableEWayBill option
        /// </summary>
        public bool EnableEWayBill { get; set; }

        /// <summary>
        /// Gets or Sets EWayBill Limit Amount
        /// </summary>
        public decimal EWayBillLimit { get; set; }

        /// <summary>
        /// Gets or Sets Custom Number Format
        /// </summary>
        public string CustomAmountFormat { get; set; }

        /// <summary>
        /// Enable Strict Duplicate RefNo. Validation
        /// </summary>
        public bool StrictDuplicateVoucherValidation { get; set; }

        /// <summary>
        /// Allow to automatic save vocuher entry data at periodic intervals.
        /// </summary>
        public bool AutoSave { get; set; }

        /// <summary>
        /// Enable Show Intrastate Products in EWayBill.
        /// </summary>
        public bool EnableEWayBillIntraState { get; set; }

        #region Child Lists
        /// <summary>
        /// Null when the financial years were not loaded. In FinancialYearEntity, IsSelected marks
        /// the current year.
        /// </summary>
        public ICollection<FinancialYearEntity> FinancialYears { get; set; }
        #endregion

        #region Entity Objects
        /// <summary>
        /// Loaded child record. BusinessTypeId and SelectedBusinessTypeName above hold the same
        /// type as flat values.
        /// </summary>
        public BusinessTypeEntity BusinessType { get; set; }

        /// <summary>
        /// Tax details are also copied flat onto this class, for example IGSTAccountId and
        /// EnableEWayBill, and the two copies must be kept in step.
        /// </summary>
        public BusinessTaxEntity BusinessTax { get; set; }

        /// <summary>
        /// Matches CountryId and StrCountryName.
        /// </summary>
        public CountryEntity Country { get; set; }
        #endregion
    }
}
