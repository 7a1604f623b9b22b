using System;

namespace RenneLia.Common.Settings
{
    /// <summary>
    /// Default accounts and input options for sales return vouchers.
    /// </summary>
    public class SalesReturnVoucherSettings
    {
        #region Properties

        /// <summary>
        /// Unset Guid account ids stay Guid.Empty.
        /// </summary>
        public Guid DefaultSalesReturnAccountId { get; set; }

        public Guid DefaultDiscountAccountId { get; set; }

        public Guid DefaultRoundOffAccountId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [enable sales return account selection].
        /// </summary>
        /// <value>
        /// <c>true</c> if [enable sales return account selection]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableSalesReturnAccountSelection { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [skip date input].
        /// </summary>
        /// <value>
        /// <c>true</c> if [skip date input]; otherwise, <c>false</c>.
        /// </value>
        public bool SkipDateInput { get; set; }

        #endregion
    }
}
