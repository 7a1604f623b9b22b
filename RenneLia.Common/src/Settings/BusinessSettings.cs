using System;
using RenneLia.Enums;

namespace RenneLia.Common.Settings
{
    /// <summary>
    /// Company-wide feature switches and formats; the constructor fills the three nested groups so
    /// they are never null on a new instance.
    /// </summary>
    public class BusinessSettings
    {
        #region Constructors

        public BusinessSettings()
        {
            this.BusinessDetail = new BusinessDetail();
            this.BusinessOptions = new BusinessOptions();
            this.BusinessTax = new BusinessTax();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets/sets Business Detail
        /// </summary>
        /// <value>
        /// The business detail.
        /// </value>
        public BusinessDetail BusinessDetail { get; set; }

        /// <summary>
        /// Gets or sets the business options.
        /// </summary>
        /// <value>
        /// The business options.
        /// </value>
        public BusinessOptions BusinessOptions { get; set; }

        /// <summary>
        /// Gets or sets the business tax.
        /// </summary>
        /// <value>
        /// The business tax.
        /// </value>
        public BusinessTax BusinessTax { get; set; }

        /// <summary>
        /// Kept separately from BusinessDetail.BusinessId; nothing here keeps the two equal.
        /// </summary>
        public Guid BusinessId { get; set; }

        public bool ManitainInventory { get; set; }

        public bool BarcodeAllowed { get; set; }

        public bool MultipleGodownAllowed { get; set; }

        public bool RackInventoryAllowed { get; set; }

        public bool ExciseAllowed { get; set; }

        public bool IsPOS { get; set; }

        public bool ShowMRP { get; set; }

        public bool MultipleDiscountAllowed { get; set; }

        public bool UnitConversions { get; set; }

        public bool SalesMan { get; set; }

        public bool AllowBulkSalesItems { get; set; }

        public bool EnableCostCenter { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [enable estimate].
        /// </summary>
        /// <value>
        /// <c>true</c> if [enable estimate]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableEstimate { get; set; }

        /// <summary>
        /// Stored as plain text alongside EnableEstimate.
        /// </summary>
        public string EstimatePassword { get; set; }

        /// <summary>
        /// Number of digits after the decimal point for amounts.
        /// </summary>
        public Int16 AmountDecimalPlaces { get; set; }

        /// <summary>
        /// Number of digits after the decimal point for quantities.
        /// </summary>
        public Int16 QuantityDecimalPlaces { get; set; }

        public string DateFormat { get; set; }

        public string AmountFormat { get; set; }

        /// <summary>
        /// Tax regime the business runs under; the GST account fields in BusinessTax go with it.
        /// </summary>
        public BusinessTaxTypeEnum BusinessTaxType { get; set; }

        public bool EnableServiceModule { get; set; }

        public bool ApplyCompositionGST { get; set; }

        public bool EnableScheme { get; set; }

        public bool ShowOrder { get; set; }

        public bool IsCessInAmount { get; set; }

        /// <summary>
        /// State code kept as text, next to the numeric StateId.
        /// </summary>
        public string StateCode { get; set; }

        public int StateId { get; set; }

        public int CountryId { get; set; }

        /// <summary>
        /// Amount format entered by the user, kept next to AmountFormat.
        /// </summary>
        public string CustomAmountFormat { get; set; }
        
        /// <summary>
        /// Turns on stricter checks for duplicate voucher entries.
        /// </summary>
        public bool StrictDuplicateVoucherValidation { get; set; }

        public bool AutoSave { get; set; }
        #endregion
    }
}
