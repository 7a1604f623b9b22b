using System;

namespace RenneLia.Common.Settings
{
    /// <summary>
    /// Tax registration numbers and the ledger accounts that GST is posted to.
    /// </summary>
    public class BusinessTax
    {
        #region Properties

        /// <summary>
        /// Gets the tin no.
        /// </summary>
        /// <value>
        /// The tin no.
        /// </value>
        public string TINNo { get; set; }

        /// <summary>
        /// Gets the pan no.
        /// </summary>
        /// <value>
        /// The pan no.
        /// </value>
        public string PANNo { get; set; }

        /// <summary>
        /// Gets the central sales tax no.
        /// </summary>
        /// <value>
        /// The central sales tax no.
        /// </value>
        public string CSTNo { get; set; }

        /// <summary>
        /// Gets the local sales tax no.
        /// </summary>
        /// <value>
        /// The local sales tax no.
        /// </value>
        public string LSTNo { get; set; }

        /// <summary>
        /// Flag to check Seperate GST
        /// </summary>
        public bool SeperateGSTAccounts { get; set; }

        /// <summary>
        /// The IGST, CGST and SGST account ids are nullable; null means no account is chosen for
        /// that tax.
        /// </summary>
        public Guid? IGSTAccountId { get; set; }

        public Guid? CGSTAccountId { get; set; }

        public Guid? SGSTAccountId { get; set; }

        public bool AutoRCMJournalPosting { get; set; }

        /// <summary>
        /// Output and input accounts for each GST part, kept separately from the single IGST, CGST
        /// and SGST accounts above.
        /// </summary>
        public Guid? OutputIGSTAccountId { get; set; }

        public Guid? OutputCGSTAccountId { get; set; }

        public Guid? OutputSGSTAccountId { get; set; }

        public Guid? InputIGSTAccountId { get; set; }

        public Guid? InputCGSTAccountId { get; set; }

        public Guid? InputSGSTAccountId { get; set; }

        public bool EnableEWayBill { get; set; }

        public bool EnableEWayBillIntraState { get; set; }

        /// <summary>
        /// Invoice value used as the e-way bill threshold when EnableEWayBill is on.
        /// </summary>
        public decimal EWayBillLimit { get; set; }
        #endregion
    }
}
