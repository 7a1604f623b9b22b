namespace RenneLia.Common.Settings
{
    /// <summary>
    /// Bank details and signatory names.
    /// </summary>
    public class BusinessOptions
    {
        #region Properties

        /// <summary>
        /// Gets or sets the name of the bank.
        /// </summary>
        /// <value>
        /// The name of the bank.
        /// </value>
        public string BankName { get; set; }

        /// <summary>
        /// Gets or sets the bank account number.
        /// </summary>
        /// <value>
        /// The bank account number.
        /// </value>
        public string BankAccountNumber { get; set; }

        /// <summary>
        /// Gets or sets the bank i f code.
        /// </summary>
        /// <value>
        /// The bank i f code.
        /// </value>
        public string BankIFSCode { get; set; }

        /// <summary>
        /// Gets or sets the name of the bank branch.
        /// </summary>
        /// <value>
        /// The name of the bank branch.
        /// </value>
        public string BankBranchName { get; set; }

        /// <summary>
        /// Names and designations of the people who authorize and approve.
        /// </summary>
        public string AuthorizedBy { get; set; }

        public string ApprovedBy { get; set; }

        public string PreAuthorizedBy { get; set; }

        public string AuthorizedByDesignation { get; set; }

        public string ApprovedByDesignation { get; set; }

        #endregion
    }
}
