using System;

namespace RenneLia.Common.Settings
{
    /// <summary>
    /// Default accounts for purchase return vouchers.
    /// </summary>
    public class PurchaseReturnVoucherSettings
    {
        #region Properties

        /// <summary>
        /// Unset Guid account ids stay Guid.Empty.
        /// </summary>
        public Guid DefaultPurReturnAccountId { get; set; }

        public Guid DefaultDiscountAccountId { get; set; }

        public Guid DefaultRoundOffAccountId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [enable pur return account selection].
        /// </summary>
        /// <value>
        /// <c>true</c> if [enable pur return account selection]; otherwise, <c>false</c>.
        /// </value>
        public bool EnablePurReturnAccountSelection { get; set; }

        #endregion
    }
}
