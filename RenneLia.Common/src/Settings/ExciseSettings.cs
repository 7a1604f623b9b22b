namespace RenneLia.Common.Settings
{
    /// <summary>
    /// Excise switch kept as a settings group of its own.
    /// </summary>
    public class ExciseSettings
    {
        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether this instance is excise enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is excise enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsExciseEnabled { get; set; }

        #endregion
    }
}
