namespace RenneLia.Common.Settings
{
    /// <summary>
    /// Which product attributes and stock rules are turned on.
    /// </summary>
    public class ProductSettings
    {
        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether [is batch allowed].
        /// </summary>
        /// <value>
        /// <c>true</c> if [is batch allowed]; otherwise, <c>false</c>.
        /// </value>
        public bool IsBatchAllowed { get; set; }

        /// <summary>
        /// Gets or sets the batch caption.
        /// </summary>
        /// <value>
        /// The batch caption.
        /// </value>
        public string BatchCaption { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [is deal allowed].
        /// </summary>
        /// <value>
        /// <c>true</c> if [is deal allowed]; otherwise, <c>false</c>.
        /// </value>
        public bool IsDealAllowed { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [is expiry date allowed].
        /// </summary>
        /// <value>
        /// <c>true</c> if [is expiry date allowed]; otherwise, <c>false</c>.
        /// </value>
        public bool IsExpiryDateAllowed { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [is size allowed].
        /// </summary>
        /// <value>
        /// <c>true</c> if [is size allowed]; otherwise, <c>false</c>.
        /// </value>
        public bool IsSizeAllowed { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [is color allowed].
        /// </summary>
        /// <value>
        /// <c>true</c> if [is color allowed]; otherwise, <c>false</c>.
        /// </value>
        public bool IsColorAllowed { get; set; }


        /// <summary>
        /// Gets or sets a value indicating whether [warn on expired product].
        /// </summary>
        /// <value>
        /// <c>true</c> if [warn on expired product]; otherwise, <c>false</c>.
        /// </value>
        public bool WarnOnExpiredProduct { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [search by product code].
        /// </summary>
        /// <value>
        /// <c>true</c> if [search by product code]; otherwise, <c>false</c>.
        /// </value>
        public bool SearchByProductCode { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show MFD].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show MFD]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowMfd { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show warranty date].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show warranty date]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowWarrantyDate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [allow negative stock].
        /// </summary>
        /// <value>
        /// <c>true</c> if [allow negative stock]; otherwise, <c>false</c>.
        /// </value>
        public bool AllowNegativeStock { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [multiple sales rate].
        /// </summary>
        /// <value>
        /// <c>true</c> if [multiple sales rate]; otherwise, <c>false</c>.
        /// </value>
        public bool MultipleSalesRate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show allow pur sales].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show allow pur sales]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowAllowPurSales { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show re order level].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show re order level]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowReOrderLevel { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show minimum quantity].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show minimum quantity]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowMinimumQuantity { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show unit conversation].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show unit conversation]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowUnitConversation { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show composition].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show composition]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowComposition { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [allow multiple alias].
        /// </summary>
        /// <value>
        /// <c>true</c> if [allow multiple alias]; otherwise, <c>false</c>.
        /// </value>
        public bool AllowMultipleAlias { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [buyer wise product discount].
        /// </summary>
        /// <value>
        /// <c>true</c> if [buyer wise product discount]; otherwise, <c>false</c>.
        /// </value>
        public bool BuyerWiseProductDiscount { get; set; }

        /// <summary>
        /// Gets or sets the product rate selection method.
        /// </summary>
        /// <value>
        /// The product rate selection method.
        /// </value>
        public short ProductRateSelectionMethod { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [enable p TR].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [enable p TR]; otherwise, <c>false</c>.
        /// </value>
        public bool EnablePTR { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [enable serial number].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [enable serial number]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableSerialNumber { get; set; }

        #endregion
    }
}
