namespace RenneLia.Common.Settings
{
    /// <summary>
    /// Input and posting options for payment vouchers.
    /// </summary>
    public class PaymentVoucherSettings
    {
        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether [skip date input].
        /// </summary>
        /// <value>
        /// <c>true</c> if [skip date input]; otherwise, <c>false</c>.
        /// </value>
        public bool SkipDateInput { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [single entry mode].
        /// </summary>
        /// <value>
        /// <c>true</c> if [single entry mode]; otherwise, <c>false</c>.
        /// </value>
        public bool SingleEntryMode { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [use CR DR].
        /// </summary>
        /// <value>
        /// <c>true</c> if [use CR DR]; otherwise, <c>false</c>.
        /// </value>
        public bool UseCRDR { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [warn on negative cash].
        /// </summary>
        /// <value>
        /// <c>true</c> if [warn on negative cash]; otherwise, <c>false</c>.
        /// </value>
        public bool WarnOnNegativeCash { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [narration with every entry].
        /// </summary>
        /// <value>
        /// <c>true</c> if [narration with every entry]; otherwise, <c>false</c>.
        /// </value>
        public bool NarrationWithEveryEntry { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [confirm cheque print].
        /// </summary>
        /// <value>
        /// <c>true</c> if [confirm cheque print]; otherwise, <c>false</c>.
        /// </value>
        public bool ConfirmChequePrint { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [bill wise adjustment].
        /// </summary>
        /// <value>
        /// <c>true</c> if [bill wise adjustment]; otherwise, <c>false</c>.
        /// </value>
        public bool BillWiseAdjustment { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [use payment as contra].
        /// </summary>
        /// <value>
        /// <c>true</c> if [use payment as contra]; otherwise, <c>false</c>.
        /// </value>
        public bool UsePaymentAsContra { get; set; }

        #endregion
    }
}
