namespace RenneLia.BAL.CommonOperations
{
    /// <summary>
    /// Constant variables used for initial load and validation
    /// </summary>
    public sealed class Constants
    {
        /// <summary>
        /// Default user login id.
        /// </summary>
        public const string DefaultUserLoginId = "Admin";
        /// <summary>
        /// Default user first name.
        /// </summary>
        public const string DefaultUserFirstName = "System";
        /// <summary>
        /// default user last name
        /// </summary>
        public const string DefaultUserLastName = "Administrator";
        /// <summary>
        /// Default login password.
        /// </summary>
        public const string DefaultUserPassword = "<default-password>";
        /// <summary>
        /// Default user salt.
        /// </summary>
        public const string DefaultUserSalt = "Administrator";
        /// <summary>
        /// Default user hash.
        /// </summary>
        public const string DefaultUserHash = "Administrator";

        /// <summary>
        /// PressKeyPrefix.
        /// </summary>
        public const char PressKeyPrefix = (char)13;
        /// <summary>
        /// EndOfListPrefix
        /// </summary>
        public const char EndOfListPrefix = (char)13;
        /// <summary>
        /// PressAKeyText
        /// </summary>
        public const string PressAKeyText = "Press a key to load item";
        /// <summary>
        /// EndOfListText
        /// </summary>
        public const string EndOfListText = "End of list";
        /// <summary>
        /// AllItemPrefix
        /// </summary>
        public const char AllItemPrefix = (char)13;
        /// <summary>
        /// AllItemText
        /// </summary>
        public const string AllItemText = "All";
        /// <summary>
        /// NotApplicableListPrefix
        /// </summary>
        public const char NotApplicableListPrefix = (char)13;
        /// <summary>
        /// NewRecordPrefix
        /// </summary>
        public const char NewRecordPrefix = (char)13;
        /// <summary>
        /// NewRecordListText
        /// </summary>
        public const string NewRecordListText = "New";
        /// <summary>
        /// NotApplicableListText
        /// </summary>
        public const string NotApplicableListText = "Not applicable";

        /// <summary>
        /// LoadingListPleaseWait
        /// </summary>
        public const string LoadingListPleaseWait = "LOADING PLEASE WAIT...";
        /// <summary>
        /// Print voucher line numbers
        /// </summary>
        public const short PrintVoucherLineNumbers = 20;

        /// <summary>
        /// The private constructor stops instances being created, so the class is only a holder for
        /// constants.
        /// </summary>
        private Constants()
        {
        }
    }
}
