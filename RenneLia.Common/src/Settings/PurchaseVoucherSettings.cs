namespace RenneLia.Common.Settings
{
    using System;
    /// <summary>
    /// Default accounts, column visibility and item-charge options for purchase vouchers.
    /// </summary>
    public class PurchaseVoucherSettings
    {
        #region Properties

        /// <summary>
        /// These three defaults are non-nullable Guids, so when unset they hold Guid.Empty.
        /// </summary>
        public Guid DefaultPurchaseAccountId { get; set; }

        public Guid DefaultDiscountAccountId { get; set; }

        public Guid DefaultRoundOffAccountId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [enable purchase account selection].
        /// </summary>
        /// <value>
        /// <c>true</c> if [enable purchase account selection]; otherwise, <c>false</c>.
        /// </value>
        public bool EnablePurchaseAccountSelection { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show additional product description].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show additional product description]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowAdditionalProductDescription { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show tax2 column].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show tax2 column]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowTax2Column { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show tax3 column].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show tax3 column]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowTax3Column { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [enable back calculation].
        /// </summary>
        /// <value>
        /// <c>true</c> if [enable back calculation]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableBackCalculation { get; set; }

        /// <summary>
        /// Gets or sets the tax2 account id.
        /// </summary>
        /// <value>
        /// The tax2 account id.
        /// </value>
        public Guid? Tax2AccountId { get; set; }

        /// <summary>
        /// Gets or sets the tax3 account id.
        /// </summary>
        /// <value>
        /// The tax3 account id.
        /// </value>
        public Guid? Tax3AccountId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [fast product selection].
        /// </summary>
        /// <value>
        /// <c>true</c> if [fast product selection]; otherwise, <c>false</c>.
        /// </value>
        public bool FastProductSelection { get; set; }


        /// <summary>
        /// Gets or sets a value indicating whether [Enable Item Charge PerQty].
        /// </summary>
        /// <value>
        /// <c>true</c> if [Enable Item Charge PerQty]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableItemChargePerQty { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [Enable Item Charge FixAmount].
        /// </summary>
        /// <value>
        /// <c>true</c> if [Enable Item Charge FixAmount]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableItemChargeFixAmount { get; set; }

        public bool AutoRoundOff { get; set; }

        public bool AllowTaxRoundOff { get; set; }

        public bool ShowAssessValue { get; set; }

        /// <summary>
        /// Accounts for the per-quantity and fixed-amount item charges; null when not chosen.
        /// </summary>
        public Guid? ItemChargePerQtyAccountId { get; set; }

        public Guid? ItemChargeFixAmountAccountId { get; set; }

        public bool AllowSalesRateEntry { get; set; }
        #endregion
    }
}
