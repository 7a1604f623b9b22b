namespace RenneLia.BusinessEntities
{
    using System;

    /// <summary>
    /// Tax registration numbers and GST account choices of a business. Each nullable account id has
    /// a matching name string for display.
    /// </summary>
    public class BusinessTaxEntity : BusinessBaseEntity
    {
        /// <summary>
        /// Registration numbers are strings, so their format is not checked here.
        /// </summary>
        public string TINNo { get; set; }
        /// <summary>
        /// PAN of the business, held as text.
        /// </summary>
        public string PANNo { get; set; }
        /// <summary>
        /// CST registration number, held as text.
        /// </summary>
        public string CSTNo { get; set; }
        /// <summary>
        /// LST registration number, held as text.
        /// </summary>
        public string LSTNo { get; set; }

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
        ///  gets and sets name of the selected account which is selected as IGST item tax account
        /// </summary>
        public string IGSTAccountName { get; set; }

        /// <summary>
        ///  gets and sets name of the selected account which is selected as CGST item tax account
        /// </summary>
        public string CGSTAccountName { get; set; }

        /// <summary>
        ///  gets and sets name of the selected account which is selected as SGST item tax account
        /// </summary>
        public string SGSTAccountName { get; set; }


        /// <summary>
        ///  This Flag Indicates to User wants to post JV as per RCM in Sales or Purchase Invoice
        /// </summary>
        public bool RCMAutoJournalPosting { get; set; }

        /// <summary>
        ///  gets and sets the Id of the account which is selected as Output IGST item tax account
        /// </summary>
        public Guid? OutIGSTAccountId { get; set; }

        /// <summary>
        ///  gets and sets the Id of the account which is selected as Output CGST item tax account
        /// </summary>
        public Guid? OutCGSTAccountId { get; set; }

        /// <summary>
        ///  gets and sets the Id of the account which is selected as Output SGST item tax account
        /// </summary>
        public Guid? OutSGSTAccountId { get; set; }

        /// <summary>
        ///  gets and sets name of the selected account which is selected as Out IGST item tax account
        /// </summary>
        public string OutIGSTAccountName { get; set; }

        /// <summary>
        ///  gets and sets name of the selected account which is selected as Out CGST item tax account
        /// </summary>
        public string OutCGSTAccountName { get; set; }

        /// <summary>
        ///  gets and sets name of the selected account which is selected as Out SGST item tax account
        /// </summary>
        public string OutSGSTAccountName { get; set; }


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
        ///  gets and sets name of the selected account which is selected as Input IGST item tax account
        /// </summary>
        public string InputIGSTAccountName { get; set; }

        /// <summary>
        ///  gets and sets name of the selected account which is selected as Input CGST item tax account
        /// </summary>
        public string InputCGSTAccountName { get; set; }

        /// <summary>
        ///  gets and sets name of the selected account which is selected as Input SGST item tax account
        /// </summary>
        public string InputSGSTAccountName { get; set; }

        /// <summary>
        /// Gets or Sets EnableEWayBill option
        /// </summary>
        public bool EnableEWayBill { get; set; }

        /// <summary>
        /// Gets or Sets EWayBill Limit Amount
        /// </summary>
        public decimal EWayBillLimit { get; set; }

        /// <summary>
        /// Enable Show Intrastate Products in EWayBill.
        /// </summary>
        public bool EnableEWayBillIntraState { get; set; }
    }
}
