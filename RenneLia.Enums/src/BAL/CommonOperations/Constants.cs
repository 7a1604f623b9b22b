/*
 * Holds compile-time constants used across the program: the built-in default user, the special
 * entries of autocomplete lists, report names and print sizes, barcode search modes, and negative
 * codes for the alert and permission rules. The class is sealed and its constructor is private, so
 * it is never instantiated and only its const members are used. Callers copy const values in when
 * they compile, so changing a value here means rebuilding those callers too.
 */
using System.Collections.Generic;

namespace RenneLia.BAL.CommonOperations
{
    public sealed class Constants
    {
        public const string DefaultUserLoginId = "Admin";
        public const string DefaultUserFirstName = "System";
        public const string DefaultUserLastName = "Administrator";
        public const string DefaultUserPassword = "admin@123";
        public const string DefaultUserSalt = "Administrator";
        public const string DefaultUserHash = "Administrator";

        //AutoComplete List Texts & Constants
        public const char PressKeyPrefix = '\r';
        /// <summary>
        /// Every prefix in this group is the same carriage-return character. A prefix alone
        /// therefore can't tell the press-a-key, end-of-list, all, not-applicable and new entries
        /// apart; only the text that follows it can.
        /// </summary>
        public const char EndOfListPrefix = '\r';
        public const string PressAKeyText = "Press a key to load item";
        public const string EndOfListText = "End of list";
        public const char AllItemPrefix = '\r';
        public const string AllItemText = "All";
        public const char NotApplicableListPrefix = '\r';
        public const char NewRecordPrefix = '\r';
        public const string NewRecordListText = "New";        
        public const string NotApplicableListText = "Not applicable";
        public const string LoadingListPleaseWait = "LOADING PLEASE WAIT...";
        //End of AutocompleteList

        //Print Invoice & Report Constants
        public const short PrintReportsLineNumbers = 25;
        public const short PrintInvoiceLineNumbers = 15;
        /// <summary>
        /// The first two values are display names with no extension. The rest are RDLC report
        /// definition file names, so each one must match its report file name exactly.
        /// </summary>
        public const string DotMetrixInvoiceName = "Dot Metrix Invoice";
        public const string DefaultInvoiceName = "Default Invoice";
        public const string Invoice3InchName = "Invoice_3_Inch.rdlc";
        public const string Economic_Print= "Economic_Print.rdlc";
        public const string CommercialInvoiceShipTo= "Commercial_Invoice_With_Shipping.rdlc";
        public const string CommercialInvoice = "Commercial_Invoice.rdlc";
        public const string HalfPageInvoice = "Half_Page_Invoice.rdlc";
        public const string HalfPageBatchInvoice = "Half_Page_Batch_Invoice.rdlc";
        public const string Invoice_Batch_TearSlip = "Invoice_Batch_TearSlip.rdlc";
        public const string Invoice_TearSlip = "Invoice_TearSlip.rdlc";
        public const string Half_Page_Batch_WithoutTax = "Half_Page_Batch_WithoutTax.rdlc";
        public const string Half_Page_WithoutTax = "Half_Page_WithoutTax.rdlc";
        /// <summary>
        /// The three default sizes step down from title to body to small: 12, 10, then 8.
        /// </summary>
        public const short TitleFontDefaultSize = 12;
        public const short BodyFontDefaultSize = 10;
        public const short SmallFontDefaultSize = 8;
        public const string DefaultFontName = "Calibri";
        public const int DefaultLetterHeadTopMargin = 50;
        //End of Print Constants

        //Scan Barcode Form
        public const string BarCodeScanBarcodeCombType = "Barcode";
        /// <summary>
        /// These modes are plain strings. Anything matching them needs the exact text, such as "P
        /// Name" with its space and capitals.
        /// </summary>
        public const string BarCodeScanPnameCombType = "P Name";
        public const string BarCodeScanBlkSerialCombType = "Bulk Serial";
        //End of Scan Barcode Form

        //Country Values
        public const string IndiaCountryValue = "India";
        //End of Country Values

        //Alert System values
        public const int AddUpdateMaster = -1000;
        /// <summary>
        /// The codes come in two negative series: -1000 down for master, inventory, sales and
        /// account edits, and -3001 down for date rules. A new code must not reuse a value already
        /// taken.
        /// </summary>
        public const int DeleteMaster = -1001;
        public const int AddUpdateInventory = -1002;
        public const int DeleteInventory = -1003;
        public const int EditSales = -1004;
        public const int AddUpdateAccount = -1005;
        public const int DeleteAccount = -1006;
        public const int CantChangeSalesRate = -1007;
        public const int CantChangeSalesInvoiceNumber = -1008;
        /// <summary>
        /// UserPermissionsEnum, Permission and BusinessPermissions reuse these -3001 to -3007
        /// values, and UserPermissionEnum continues the series from -3008 down. For example, -3007
        /// here equals UserPermissionsEnum.FutureDateEntry.
        /// </summary>
        public const int CantEnterFuturePayment = -3001;
        public const int CantEnterBackdatePayment = -3002;
        public const int CantEnterFutureReceipt = -3003;
        public const int CantEnterBackdateReceipt = -3004;
        public const int CantEditBackdateAccountVoucher = -3005;
        public const int CantEnterEditBackdateSales = -3006;
        public const int CantEnterFutureVoucherDate = -3007;
        //End of Alert System values

        private Constants()
        {
        }
    }
}
