/*
 * Routes every screen request of the application through one static manager. OpenWindow checks the
 * user's permission for an instance, then either brings back a screen already tracked for it or
 * builds the form for that instance. New forms are hosted as title-bar tabs, or as docked content
 * in MainMDI's dock container when IsWindowsXPOS is true. Two static dictionaries keyed by
 * WindowInstances record the tab and the form of each open screen; WindowClosed and several close
 * handlers drop those entries so the next request builds a fresh form. The Alter methods sit on
 * top of OpenWindow: they pick the screen for a saved voucher or account, load the record into the
 * returned form and mark it to close after saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EasyTabs;
using WeifenLuo.WinFormsUI;
using RenneLia.Common;
using RenneLia.Login;
using RenneLia.UI;
using RenneLia.BusinessEntities;
using RenneLia.Common.Settings;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Vouchers.AccountEntities;
using RenneLia.AccountForms;
using RenneLia.Utility;
using RenneLia.Master.UserEntities;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.AccountControls;
using RenneLia.RestaurantControls;
using RenneLia.Reports.Entities;
using RenneLia;
using RenneLia.ReportForms;
using RenneLia.ReportForms.Invoices;
using RenneLia.Forms.InventoryForms.Restaurant;
using RenneLia.MISUserControls.AccountMIS;
using RenneLia.EventArguments;
using RenneLia.Forms.ReportForms.CustomReports;
using RenneLia.MISUserControls;
using Oranikle.ReportDesigner;
namespace RenneLia
{
    /// <summary>
    /// Holds only static members, so menus, event handlers and the Alter methods all share one set
    /// of open-window records for the whole process. In dock mode MainMDI must be assigned before
    /// the first OpenWindow call. In tab mode UIGlobalVariables.Window must be a TitleBarTabs
    /// window, because the hosting code casts it to that type.
    /// </summary>
    public class WindowManager
    {
        /// <summary>
        /// Maps each tab-hosted instance to the TitleBarTab created for it. OpenWindow writes it
        /// only in tab mode, so in dock mode it stays empty and the reuse test relies on
        /// windowForms and the dock container instead. An entry whose tab content has been disposed
        /// counts as closed in the reuse test, and the next open overwrites it.
        /// </summary>
        static Dictionary<WindowInstances, TitleBarTab> windowTabs = new Dictionary<WindowInstances, TitleBarTab>();
        /// <summary>
        /// Maps each instance to the latest form opened for it, in both hosting modes. On reuse
        /// this is what OpenWindow returns. When duplicateWindow builds a second copy, the newer
        /// form overwrites the entry, so only that copy can be found again through this class.
        /// </summary>
        static Dictionary<WindowInstances, Form> windowForms = new Dictionary<WindowInstances, Form>();
        
        /// <summary>
        /// Chooses the hosting mode for every later OpenWindow call: false hosts forms in title-bar
        /// tabs, true shows them in MainMDI's dock container. OpenWindow copies it into
        /// GlobalVariables.IsWindowsXPMode on every call, so code outside this class can read the
        /// mode from there once any window has been requested.
        /// </summary>
        public static Boolean IsWindowsXPOS { get; set; }
        /// <summary>
        /// The dock-mode host. OpenWindow reads MainMDI.DockContainer only when IsWindowsXPOS is
        /// true. It uses it to test whether a stored form is still docked and to show each new
        /// form, so in that mode it must be set before the first open.
        /// </summary>
        public static RenneLia.Menu.frmMainMDI MainMDI { get; set; }

        /// <summary>
        /// Names every screen OpenWindow can be asked for. The integer value of a member is also
        /// its key in GlobalVariables.UserPermissions and, through the enum itself, its key in both
        /// window dictionaries. Renumbering a member therefore changes which permission entry gates
        /// it. Values are not contiguous, and a few members have no case in OpenWindow's switch.
        /// </summary>
        public enum WindowInstances
        {
            /// <summary>
            /// MainMenu and MainEntry are the only members that pass the permission test even when
            /// the map holds false for them.
            /// </summary>
            MainMenu = 1,
            MainEntry = 2,
            ListCompany = 3,
            Company = 4,
            Login = 5,
            DatabaseConfigurations = 6,
            ChangePassword = 7,
            RetrievePassword = 8,
            FinancialYear = 9,
            FinancialYearSelect = 10,
            PatientRegistration = 11,
            Business_Configuration = 12,
            Account_Group = 13,
            Account_Group_List = 14,
            Report_Builder = 15,
            Help_Screen = 16,
            Other_Accounts = 17,
            Sundry_Debtors = 18,
            Sundry_Creditors = 19,
            Bank_Account = 20,
            MultipleAccount = 21,
            Account_List = 22,
            Manage_User = 23,
            User_List = 24,
            AccountSales = 25,
            /// <summary>
            /// AccountSales and AccountPurchase share the value 25. Permission lookups and the
            /// window dictionaries therefore treat them as the same key, and Enum.GetName returns
            /// only one of the two names.
            /// </summary>
            AccountPurchase = 25,
            AccountDebitNote = 26,
            AccountCreditNote = 27,
            Payment = 28,
            Receipt = 29,
            Journal = 30,
            /// <summary>
            /// No member takes the value 31, so a permission entry keyed 31 matches no screen and
            /// Enum.IsDefined returns false for it.
            /// </summary>
            Bank_Deposit = 32,
            Bank_Withdrawal = 33,
            Purchase_AccountOnly = 34,
            Sales_AccountOnly = 35,
            Purchase_Return_AccountOnly = 36,
            Sales_Return_AccountOnly = 37,
            Voucher_List = 38,
            Account_Ledger = 39,
            SelectAccount = 40,
            Bank_Book = 41,
            Cash_Book = 42,
            Purchase_Book = 43,
            Sales_Book = 44,
            Day_Book = 45,
            Purchage_Return_Register = 46,
            Sales_Return_Register = 47,
            Journal_Register = 48,
            Sundry_Debtors_Ledger = 49,
            Sundry_Creditors_Ledger = 50,
            Other_Ledger = 51,
            Trial_Balance = 52,
            Balance_Sheet = 53,
            Profit_And_Loss = 54,
            Trading_Account = 55,
            Product = 56,
            Unit = 57,
            Manufacturer = 58,
            Product_Group = 59,
            Godown = 60,
            SelectMaster = 61,
            Color = 62,
            Size = 63,
            ProductCategory = 64,
            ProductConfigurations = 65,
            ProductList = 66,
            Purchase = 67,
            Purchase_Inventory_List = 68,
            Sales = 69,
            PurchaseConfigurations = 70,
            Sales_Inventory_List = 71,
            Product_Stock_Summary = 72,
            Product_Ledger = 73,
            Product_Ledger_Display = 74,
            SalesInvoicePreview = 75,
            Stock_Journal = 76,
            Account_Ledger_Summary = 77,
            Stock_Journal_List = 78,
            ManageVoucher_Type = 79,
            Physical_Stock = 80,
            Physical_Stock_List = 81,
            BankReconcile = 82,
            Debtor_Balance_List = 83,
            Creditor_Balance_List = 84,
            MonthlyAccountLedgerReport = 85,
            SalesConfiguration = 86,
            Purchase_Return = 87,
            PurchaseReturnConfigurations = 88,
            PurchaseReturn_Inventory_List = 89,
            Sales_Return = 90,
            SalesReturnConfigurations = 91,
            SalesReturn_Inventory_List = 92,
            PendingBills = 93,
            Dashboard = 94,
            ProductPurchaseRegister = 95,
            ProductSalesRegister = 96,
            ProductPurchaseReturnRegister = 97,
            ProductSalesReturnRegister = 98,
            ProductRepairing = 99,
            ReportDesigner = 100,
            CustomReportViewer =101,
            Repaire_List =102,
            RepairePending=103,
            Price_List =104,
            GodownProductStock  = 105,
            ExpiredProductStock   = 106,
            ProductBatchStock   = 107,
            ReorderLevelStock   = 108,
            MinOrderLevelStock  = 109,
            /// <summary>
            /// The value 110 is skipped, so SchemeMaster follows MinOrderLevelStock with a gap of
            /// one.
            /// </summary>
            SchemeMaster        = 111,
            AlertConfiguration  = 112,
            PurchaseInvoicePreview = 113,
            VoucherInvoicePreview = 114,
            SchemeList = 115,
            ObjectListviewPreview = 116,
            ProductPurchaseDetail = 117,
            ProductSalesDetail = 118,
            TaxComputationSummary = 119,
            /// <summary>
            /// The value 120 is skipped between TaxComputationSummary and ProductBatch.
            /// </summary>
            ProductBatch = 121,
            PurchaseReturnInvoicePreview = 122,
            SalesReturnInvoicePreview = 123,
            ReportPreview = 124,
            PrintBarCode = 125,
            SalesMan = 126,
            SalesManSummaryReport = 127,
            CostCenterCategory = 128,
            CostCenterMaster = 129,
            CostCategorySummaryReport =130,
            BudgetMaster = 131,
            BudgetReport = 132,
            CostCenterReport = 133,
            InvVoucherPrintConfig   = 134,
            SalesManReport = 135,
            /// <summary>
            /// Values 136 to 139 are unused, so BuyerDiscount starts a new run at 140.
            /// </summary>
            BuyerDiscount = 140,
            BusinessExciseDetail = 141,
            RegenrateSalesBillNumber = 142,
            ChatWindow  = 143,
            SalesRegister = 144,
            PurchaseRegister = 145,
            BIReportDesigner = 146,
            StockJournlInvoicePreview = 147,
            ManageUserPermissions = 148,
            PurchaseOrder = 149,
            SalesOrder = 150,
            Purchase_Order_List = 151,
            Sales_Order_List = 152,
            PurchaseOrderPreview = 153,
            SalesOrderPreview = 154,
            SalesCounterMaster = 155,
            SalesCounterPendingBillList = 156,
            SalesCounterCollection = 157,
            BusinessGroup = 158,
            BusinessEstimate= 159,
            InternetBrowser = 160,
            CustomReports = 161,
            /// <summary>
            /// Values 162 to 164 are unused between CustomReports and InventoryTaxReconciliation.
            /// </summary>
            InventoryTaxReconciliation = 165,
            BusinessOptions = 166,
            HardwareCompatibilityConfig = 167,
            BulkUpdateTaxNumber = 168,
            BusinessGSTSeperateAccounts = 169,
            RestoreDatabase = 170,
            RegisterSoftware = 171,
            Debit_Note = 172,
            Credit_Note = 173,
            BackupDatabase = 174,
            ReportBuilderPreview = 175,
            VoucherRenumbering = 176,
            ProductBatchSerial = 177,
            SalesManConfig = 178,
            RCMSummary  = 179,
            RCMDetail  = 180,
            ProductStockGroupSummary = 181,
            ProductStockGroupDailySummary = 182,
            ProductStockDailySummary = 183,
            InventoryDayBook = 184,
            TaxComputationPercentageSummary = 185,
            TaxComputationPercentageDetail = 186,
            /// <summary>
            /// Values 187 and 188 are unused, and 190 to 193 are unused before RestaurantEntry.
            /// </summary>
            RestaurantKOTPreview = 189,
            RestaurantEntry =194,
            InventoryDayBookSummary = 195,

            KitchenOrderDisplay = 196,
            //======================MIS=================================
            MISDefaulterBuyerAccount = 197,
            MISMonthlySalesSummary = 198,
            MISMonthlyPurchaseSummary = 199,
            MISDefaulterSupplierAccount  = 200,
            MISAccountMonthlyBalance = 201,
            /// <summary>
            /// The value 202 is skipped between MISAccountMonthlyBalance and
            /// MISProductMonthlyBalance.
            /// </summary>
            MISProductMonthlyBalance = 203,
            MISProductMonthlySales = 204,
            MISProductMonthlyPurchase = 205,
            MISProductProfit = 206,
            MISAccountWiseProductProfit = 207,
            MISBuyerCategorization = 208,
            Delivery_Challan = 209,
            Delivery_Challan_List = 210,
            DeliveryChallanPreview = 211,
            ClosingStockDetail = 212,
            TransporterMaster = 213,
            PendingBillsByDueDate = 214,
            BuyerProductDiscount = 215,
            BarcodePreview = 216,
            Attach_Database = 217,
            EWayBillListUpdate = 218,
            ProductLedgerSummary = 219,
            UpdateOnline = 220,
            AccountRegisterGroupSummary =221,
            AccountRegisterSummary =222,
            AccountRegister =223,
            AccountRegisterVoucherType=224,
            OtherAccount_Balance_List =225,
            Product_Purchase_Sales_Summary = 226,
            Product_Purchase_Sales_Daily_Summary = 227,
            Product_Purchase_Sales_Report = 228,
            Product_Party_Purchase_Sales_Daily_Summary = 229,
            Purchase_Register_WOItems = 230,
            Sales_Register_WOItems =231,
            Product_Consolidated_SalesQuantity = 232,
            Dynamic_Report_Preview = 233,
            Alert_Template_Configuration = 234,
            MISSalesInvoiceWiseProfitReport = 235,
            
            TaxComputationStateSummary = 236,
            TaxComputationVouchers = 237,
            PendingBillInterestSummary = 238,
            PendingBillInterestDetail = 239,
            POSSales = 240,
            SalesReturn_RegisterWOItem = 241,
            Batchwise_Product_TotalStock = 242,
            Order_Configurations = 243,
            All_Account_Ledger = 244,
            ColumnerTaxSalesReport = 245,
            ColumnerTaxPurchaseReport = 246,
            SystemDataManager = 247,
            StateMaster = 248,
            CurrencyMaster = 249,
            StateMasterList = 250,
            CurrencyMasterList = 251,
            AccVoucherPrintConfig = 252,
            ProductMultipleUpdate=253,
            TaxComputationSalesHSN = 254,
            MfgStockSummary = 255,
            MfgProductStock = 256,
            Day_Book_LedgerOnly = 257,
            MultiPrintVoucher_Select=258,
            MultiPrintVoucher_Preview=259,
            BOMMaster = 260,
            BOMList = 261,
            AccountShipAddress = 262,
            VoucherTaxSummary = 263,
            Manufacturing = 264,
            Issue_for_Jobwork = 265,
            Received_from_Jobwork = 266,
            Stock_Transfer_Between_Godown = 267,
            QuickPay_Sync = 268,
            Config_MasterGST_API = 269,
            Mismatch_Disgnosis = 270,
            /// <summary>
            /// Highest value in the enum. A new member needs a number not used above; a repeated
            /// value would make it share its permission entry and its stored window with the
            /// existing member.
            /// </summary>
            Mismatch_Vouchers_Disgnosis = 271,
        }


        /// <summary>
        /// Opens the screen for the given instance, or brings back the one already open, and
        /// returns its form. Returns null for the two designers shown modally, because their dialog
        /// has closed by the time the call returns. inputConstructorParam is read only by the
        /// Product_Stock_Summary, BackupDatabase and InventoryDayBook cases. duplicateWindow skips
        /// reuse of an open tab, but the new form still replaces the stored one for that instance.
        /// </summary>
        public static Object OpenWindow(WindowInstances instance, Boolean makeActive = true, Boolean showCloseButton = false, Object inputConstructorParam = null,Boolean duplicateWindow = false)
        {
            // Permission is denied only when the instance has an entry in the map and that entry
            // is false. An empty or null map, or an instance with no entry, lets the screen open.
            if (GlobalVariables.UserPermissions != null && GlobalVariables.UserPermissions.Count > 0 && GlobalVariables.UserPermissions.ContainsKey((int)instance))
            {
                // The home and main entry menus are never blocked, so a user with no rights still
                // gets the shell.
                if (instance != WindowInstances.MainEntry && instance != WindowInstances.MainMenu)
                {
                    // Reading with the indexer is safe here because ContainsKey succeeded above.
                    // For example, with UserPermissions holding only {38: false}, a request for
                    // Voucher_List throws, while every instance missing from the map still opens.
                    // The test runs before the reuse test, so a screen that is already open is
                    // also refused once its entry turns false.
                    if (!GlobalVariables.UserPermissions[(int)instance]) //(True/False)
                    {
                        // Throwing instead of returning null means callers that cast the result,
                        // such as the Alter methods, get an exception rather than a null form for
                        // a refused screen.
                        throw new UnauthorizedAccessException("Permission(s) denied");
                    }
                }
            }

            // Set before the reuse test and before any form is constructed, so the constructors in
            // the switch below already see the current hosting mode in
            // GlobalVariables.IsWindowsXPMode.
            GlobalVariables.IsWindowsXPMode = IsWindowsXPOS;
            // && binds tighter than ||, so this reads as (tab mode: tab and form are stored and
            // the tab content is not disposed) OR (XP mode: the stored form is still in the dock
            // container). duplicateWindow only affects the first half, so in XP mode an open
            // docked form is always reused.
            if (!duplicateWindow && windowTabs.ContainsKey(instance) && windowForms.ContainsKey(instance) && !windowTabs[instance].Content.IsDisposed || 
                IsWindowsXPOS && windowForms.ContainsKey(instance) && MainMDI.DockContainer.Contents.Contains((Content)windowForms[instance])) // if already opened, just show/active
            {
                // Reuse does not rebuild the form, so any state left in the open screen is kept.
                // Callers that load a record, such as the Alter methods below, overwrite that
                // state on the returned form.
                if (makeActive && !IsWindowsXPOS)
                    UIGlobalVariables.Window.SelectedTab = windowTabs[instance];
                else if (makeActive && IsWindowsXPOS)
                {
                    // Dock mode keeps no tab for the instance, so activation goes through the
                    // stored form itself. The cast to Content is the same one used in the Contains
                    // test of the reuse condition.
                    var form = (Content)windowForms[instance];
                    // Activate brings the docked form to the front, and Focus then moves keyboard
                    // input into it.
                    form.Activate();
                    form.Focus();
                }
                // Returns the stored form even when makeActive is false, so callers can still work
                // with it in the background.
                return windowForms[instance];
            }


            // Reaching here means no reusable window was found. For example, in tab mode with
            // Sales open, OpenWindow(Sales) returns at the reuse test. OpenWindow(Sales,
            // duplicateWindow: true) reaches this point and builds a second frmSales, and
            // windowForms then points at the new one. The compiler's definite-assignment check
            // enforces the rule stated below: a case that neither assigns form2 nor returns or
            // throws does not compile.
            BaseWindow form2;

            // Every case must assign form2 or return. The tab and dock code below needs a
            // BaseWindow to host.
            switch (instance)
            {
                // Only the home screen is created maximized here. In dock mode the hosting code
                // below sets WindowState to Normal for every form, so the maximized state matters
                // only in tab mode.
                case WindowInstances.MainMenu:
                    form2 = new RenneLia.Menu.frmHome() { WindowState = FormWindowState.Maximized };
                    break;
                case WindowInstances.MainEntry:
                    form2 = new RenneLia.Menu.frmMainEntryMenu();
                    break;
                case WindowInstances.ListCompany:
                    form2 = new RenneLia.CompanyDialogs.frmListBusiness();  
                    break;
                case WindowInstances.Company:
                    form2 = new RenneLia.CompanyDialogs.frmBusiness();  
                    break;
                case WindowInstances.Login:
                    // Login goes through the same permission map as any other screen. It opens
                    // unless the map has an entry for its value, 5, set to false.
                    form2 = new RenneLia.Login.frmLogin();
                    break;
                case WindowInstances.DatabaseConfigurations:
                    form2 = new RenneLia.Configurations.frmDatabaseConfigurations();
                    break;
                case WindowInstances.ChangePassword:
                    form2 = new RenneLia.Login.frmChangePassword();
                    break;
                case WindowInstances.RetrievePassword:
                    form2 = new RenneLia.Login.frmRetrievePassword();
                    break;
                case WindowInstances.FinancialYear:
                    form2 = new RenneLia.Business.frmFinancialYear();
                    break;
                case WindowInstances.FinancialYearSelect:
                    form2 = new RenneLia.Business.frmListFinancialYear();
                    break;
                case WindowInstances.Business_Configuration:
                    form2 = new RenneLia.Business.frmBusinessConfig();
                    break;
                case WindowInstances.Account_Group:
                    form2 = new RenneLia.AccountForms.frmAccountGroup();
                    break;
                case WindowInstances.Account_Group_List:
                    form2 = new RenneLia.Reports.frmAccountGroupList();
                    break;
                case WindowInstances.Report_Builder:
                    // Shown modally and never stored in the dictionaries, so every call opens a
                    // fresh builder and the permission check is the only gate.
                    frmReportBuilder frm = new frmReportBuilder();
                    frm.ShowDialog();
                    return null;
                case WindowInstances.ReportBuilderPreview:
                    // Unlike Report_Builder just above, the builder preview is hosted and tracked
                    // like any other screen, so a second request returns the open preview.
                    form2 = new frmBuilderReportsPreview();
                    break;                
                case WindowInstances.ReportPreview:
                    form2 = new frmReportPreview();
                    break;
                case WindowInstances.RestaurantKOTPreview:
                    form2 = new frmRestaurantKOTPreview();
                    break;
                case WindowInstances.Help_Screen:
                    form2 = new frmHelp();
                    break;
                case WindowInstances.Other_Accounts:
                        // The five account-master instances all build frmAccount and differ only
                        // in the AccountTypeEnum passed in. Each instance still has its own
                        // dictionary entries, so a debtor form and a creditor form can be open
                        // side by side. GetAccountAlterInstanceByType maps account types back onto
                        // these instances.
                        form2 = new RenneLia.AccountForms.frmAccount(Enums.AccountTypeEnum.Other);
                    break;
                case WindowInstances.Sundry_Debtors:
                        form2 = new RenneLia.AccountForms.frmAccount(Enums.AccountTypeEnum.SundryDebtors);
                    break;
                case WindowInstances.Sundry_Creditors:
                        form2 = new RenneLia.AccountForms.frmAccount(Enums.AccountTypeEnum.SundryCreditors);
                    break;
                case WindowInstances.TransporterMaster:
                    // TransporterMaster sits far from the other account instances in the enum but
                    // is built the same way. GetAccountAlterInstanceByType sends Transporter
                    // accounts here.
                    form2 = new RenneLia.AccountForms.frmAccount(Enums.AccountTypeEnum.Transporter);
                    break;
                case WindowInstances.Bank_Account:
                        form2 = new RenneLia.AccountForms.frmAccount(Enums.AccountTypeEnum.BankAccount);
                    break;
                case WindowInstances.MultipleAccount:
                    form2 = new RenneLia.AccountForms.frmMultipleAccount();
                    break;
                case WindowInstances.Account_List:
                    form2 = new RenneLia.ReportForms.frmAccountList();
                    break;
                case WindowInstances.CostCenterMaster:
                    form2 = new RenneLia.InventoryForms.frmCostCenter();
                    break;
                case WindowInstances.CostCenterCategory:
                    form2 = new RenneLia.InventoryForms.frmCostCategory();
                    break;
                case WindowInstances.Manage_User:
                    form2 = new RenneLia.UserManagementForms.frmManageUser();
                    break;
                case WindowInstances.User_List:
                    form2 = new RenneLia.ReportForms.frmUserList();
                    break;
                case WindowInstances.Payment:
                    // Each account voucher case passes both a VoucherTypeEnum and its own
                    // WindowInstances value to frmVoucher. GetAccountVoucherAlterInstanceByType
                    // opens these same instances when a saved voucher of that parent type is
                    // edited, so an edit reuses an open voucher screen of the same kind.
                    form2 = new RenneLia.AccountForms.frmVoucher(Enums.VoucherTypeEnum.Payment, WindowInstances.Payment);
                    break;
                case WindowInstances.Receipt:
                    form2 = new RenneLia.AccountForms.frmVoucher(Enums.VoucherTypeEnum.Receipt, WindowInstances.Receipt);
                    break;
                case WindowInstances.Journal:
                    form2 = new RenneLia.AccountForms.frmVoucher(Enums.VoucherTypeEnum.Journal, WindowInstances.Journal);
                    break;
                case WindowInstances.Bank_Deposit:
                    form2 = new RenneLia.AccountForms.frmVoucher(Enums.VoucherTypeEnum.BankDeposit, WindowInstances.Bank_Deposit);
                    break;
                case WindowInstances.Bank_Withdrawal:
                    form2 = new RenneLia.AccountForms.frmVoucher(Enums.VoucherTypeEnum.BankWithdrawal, WindowInstances.Bank_Withdrawal);
                    break;
                case WindowInstances.Purchase_AccountOnly:
                    // When an existing purchase is edited, GetAccountVoucherAlterInstanceByType
                    // uses this instance only if SettingVariables.Business.ManitainInventory is
                    // false. Otherwise it sends the edit to the inventory Purchase screen. The
                    // other three account-only trade cases below follow the same rule.
                    form2 = new RenneLia.AccountForms.frmVoucher(Enums.VoucherTypeEnum.Purchase, WindowInstances.Purchase_AccountOnly);
                    break;
                case WindowInstances.Purchase_Return_AccountOnly:
                    form2 = new RenneLia.AccountForms.frmVoucher(Enums.VoucherTypeEnum.PurchaseReturn, WindowInstances.Purchase_Return_AccountOnly);
                    break;
                case WindowInstances.Sales_AccountOnly:
                    form2 = new RenneLia.AccountForms.frmVoucher(Enums.VoucherTypeEnum.Sales, WindowInstances.Sales_AccountOnly);
                    break;
                case WindowInstances.Sales_Return_AccountOnly:
                    form2 = new RenneLia.AccountForms.frmVoucher(Enums.VoucherTypeEnum.SalesReturn, WindowInstances.Sales_Return_AccountOnly);
                    break;
                case WindowInstances.Debit_Note:
                    form2 = new RenneLia.AccountForms.frmVoucher(Enums.VoucherTypeEnum.DebitNote, WindowInstances.Debit_Note);
                    break;
                case WindowInstances.Credit_Note:
                    form2 = new RenneLia.AccountForms.frmVoucher(Enums.VoucherTypeEnum.CreditNote, WindowInstances.Credit_Note);
                    break;
                case WindowInstances.Voucher_List:
                    form2 = new RenneLia.ReportForms.frmVoucherList();
                    break;
                case WindowInstances.Account_Ledger:
                    // The same frmAccountLedgerReport class also backs Day_Book_LedgerOnly. That
                    // case loads a day book before hosting, while this one hosts the form with
                    // nothing loaded.
                    form2 = new RenneLia.ReportForms.Ledgers.frmAccountLedgerReport();
                    break;
                case WindowInstances.SelectAccount:
                    // frmSelectAccount gets the instance it was opened for so it can pick its
                    // mode. The book and register cases below also call BindAccount before the
                    // form is hosted, so the list is filled when the tab first appears.
                    form2 = new RenneLia.frmSelectAccount(WindowInstances.SelectAccount);
                    break;
                case WindowInstances.Cash_Book:
                    // Every book and register passes a different instance into frmSelectAccount.
                    // Cash_Book, Bank_Book and the registers therefore keep separate tabs and
                    // separate stored forms, even though they share one form class.
                    frmSelectAccount fAccount = new frmSelectAccount(WindowInstances.Cash_Book);
                    fAccount.BindAccount();
                    form2 = fAccount;
                    break;
                case WindowInstances.Bank_Book:
                    frmSelectAccount bfAccount = new frmSelectAccount(WindowInstances.Bank_Book);
                    bfAccount.BindAccount();
                    form2 = bfAccount;
                    break;
                case WindowInstances.Day_Book_LedgerOnly:
                    // The date range crosses month and year boundaries through AddDays. For
                    // example, a current date of 1 April gives 31 March to 1 April, and 1 January
                    // gives 31 December of the previous year to 1 January.
                    RenneLia.ReportForms.Ledgers.frmAccountLedgerReport dbfAccount = new RenneLia.ReportForms.Ledgers.frmAccountLedgerReport();
                    // Opens the ledger as a day book for yesterday and today. For example, a
                    // current date of 10 March gives 9 March to 10 March.
                    dbfAccount.LoadDayBook(GlobalVariables.CurrentDate.AddDays(-1), GlobalVariables.CurrentDate);
                    form2 = dbfAccount;
                    break;

                case WindowInstances.Purchase_Book:
                    frmSelectAccount purch = new frmSelectAccount(WindowInstances.Purchase_Book);
                    purch.BindAccount();
                    form2 = purch;
                    break;
                case WindowInstances.Sales_Book:
                    frmSelectAccount sale = new frmSelectAccount(WindowInstances.Sales_Book);
                    sale.BindAccount();
                    form2 = sale;
                    break;
                case WindowInstances.Purchage_Return_Register:
                    frmSelectAccount prReg = new frmSelectAccount(WindowInstances.Purchage_Return_Register);
                    prReg.BindAccount();
                    form2 = prReg;
                    break;
                case WindowInstances.Sales_Return_Register:
                    frmSelectAccount srReg = new frmSelectAccount(WindowInstances.Sales_Return_Register);
                    srReg.BindAccount();
                    form2 = srReg;
                    break;
                case WindowInstances.Journal_Register:
                    frmSelectAccount jReg = new frmSelectAccount(WindowInstances.Journal_Register);
                    jReg.BindAccount();
                    form2 = jReg;
                    break;
                case WindowInstances.Sundry_Debtors_Ledger:
                    frmSelectAccount sdLedger = new frmSelectAccount(WindowInstances.Sundry_Debtors_Ledger);
                    sdLedger.BindAccount();
                    form2 = sdLedger;
                    break;
                case WindowInstances.Sundry_Creditors_Ledger:
                    frmSelectAccount scLedger = new frmSelectAccount(WindowInstances.Sundry_Creditors_Ledger);
                    scLedger.BindAccount();
                    form2 = scLedger;
                    break;
                case WindowInstances.Other_Ledger:
                    frmSelectAccount oLedger = new frmSelectAccount(WindowInstances.Other_Ledger);
                    oLedger.BindAccount();
                    form2 = oLedger;
                    break;
                case WindowInstances.Day_Book:
                    // Day_Book uses a different form class from Day_Book_LedgerOnly. This case
                    // passes no dates and loads nothing before hosting.
                    form2 = new RenneLia.Forms.ReportForms.FinancialReports.LedgersNBooks.frmDayBookReport();
                    break;
                case WindowInstances.Trial_Balance:
                    form2 = new RenneLia.ReportForms.FinancialReports.frmTrialBalance();
                    break;
                case WindowInstances.Profit_And_Loss:
                    form2 = new RenneLia.ReportForms.FinancialReports.frmProfitLoss();
                    break;
                case WindowInstances.Balance_Sheet:
                    form2 = new RenneLia.ReportForms.FinancialReports.frmBalanceSheet();
                    break;
                case WindowInstances.Product_Group:
                    form2 = new RenneLia.InventoryForms.frmProductGroup();
                    break;
                case WindowInstances.Product:
                    // Besides the menu path, GetInventoryVoucherAlterInstanceByType opens this
                    // instance for records whose parent type is Product. An open product form is
                    // then refilled with the requested record.
                    form2 = new RenneLia.InventoryForms.frmProduct();
                    break;
                case WindowInstances.Unit:
                    form2 = new RenneLia.InventoryForms.frmUnit();
                    break;
                case WindowInstances.Color:
                    form2 = new RenneLia.InventoryForms.frmColor();
                    break;
                case WindowInstances.Size:
                    form2 = new RenneLia.InventoryForms.frmSize();
                    break;
                case WindowInstances.SalesMan:
                    form2 = new RenneLia.InventoryForms.frmSalesMan();
                    break;
                case WindowInstances.ProductCategory:
                    form2 = new RenneLia.InventoryForms.frmProductCategory();
                    break;
                case WindowInstances.Godown:
                    form2 = new RenneLia.InventoryForms.frmGodown();
                    break;
                case WindowInstances.Manufacturer:
                    form2 = new RenneLia.InventoryForms.frmMFD();
                    break;
                case WindowInstances.SelectMaster:
                    form2 = new RenneLia.frmSelectMaster();
                    break;
                case WindowInstances.ProductConfigurations:
                    form2 = new RenneLia.Configurations.frmProductConfig();
                    break;
                case WindowInstances.ProductList:
                    form2 = new RenneLia.ReportForms.Lists.frmProductList();
                    break;
                case WindowInstances.Purchase:
                    // The inventory purchase screen. When the business keeps inventory, edits of
                    // saved purchases reach it through GetInventoryVoucherAlterInstanceByType, and
                    // Sales, Purchase_Return and Sales_Return below are used the same way.
                    form2 = new RenneLia.InventoryForms.Purchase.frmPurchase();
                    break;
                case WindowInstances.Purchase_Inventory_List:
                    form2 = new RenneLia.ReportForms.Lists.frmPurchaseList();
                    break;
                case WindowInstances.Sales:
                    form2 = new RenneLia.InventoryForms.SalesForm.frmSales();
                    break;
                case WindowInstances.PurchaseConfigurations:
                    form2 = new RenneLia.Configurations.frmPurchaseConfig();
                    break;
                case WindowInstances.PurchaseReturnConfigurations:
                    form2 = new RenneLia.PurchaseReturnConfig.Configurations.frmPurchaseReturnConfig();
                    break;
                case WindowInstances.SalesReturnConfigurations:
                    form2 = new RenneLia.SalesReturnConfig.Configurations.frmSalesReturnConfig();
                    break;
                case WindowInstances.Sales_Inventory_List:
                    form2 = new RenneLia.ReportForms.Lists.frmSalesList();
                    break;
                case WindowInstances.Product_Stock_Summary:
                    // inputConstructorParam must be a ProductStockSummaryInputFilterParams or
                    // null. Any other type makes the cast throw before a form exists, so nothing
                    // is hosted or stored. Because the reuse test runs first, a filter passed
                    // while the summary is already open is ignored unless duplicateWindow is true,
                    // and in dock mode it is ignored even then.
                    form2 = new RenneLia.Forms.ReportForms.ProductReports.frmProductStockList(
                        inputConstructorParam != null? (RenneLia.Forms.ReportForms.ProductReports.ProductStockSummaryInputFilterParams)inputConstructorParam : null);
                    break;
                case WindowInstances.Product_Ledger:
                    form2 = new RenneLia.ReportForms.ProductReports.frmProductLedger();
                    break;
                case WindowInstances.Product_Ledger_Display:
                    // Product_Ledger and Product_Ledger_Display are separate instances of the same
                    // form class, so each keeps its own tab and stored form.
                    RenneLia.ReportForms.ProductReports.frmProductLedger form3 = new RenneLia.ReportForms.ProductReports.frmProductLedger();
                    form2 = form3;
                    // The report is refreshed before the tab is added, so it opens already
                    // populated. The plain Product_Ledger case does not do this.
                    form3.RefreshReport();
                    break;

                case WindowInstances.SalesInvoicePreview:
                    form2 = new RenneLia.ReportForms.Invoices.frmSalesInvoicePreview();
                    break;

                case WindowInstances.DeliveryChallanPreview:
                    form2 = new RenneLia.ReportForms.Invoices.frmDeliveryChallanPreview();
                    break; 

                case WindowInstances.Stock_Journal:
                    form2 = new RenneLia.InventoryForms.frmStockJournal();
                    break;


                case WindowInstances.Manufacturing:
                    // Manufacturing, godown transfer and the two jobwork cases reuse
                    // frmStockJournal with a StockJournalTypeEnum. The plain Stock_Journal case
                    // uses the parameterless constructor. GetInventoryVoucherAlterInstanceByType
                    // opens only the plain Stock_Journal instance for a StockJournal parent type,
                    // never these four.
                    form2 = new RenneLia.InventoryForms.frmStockJournal(Enums.StockJournalTypeEnum.Manufacturing);
                    break;

                case WindowInstances.Stock_Transfer_Between_Godown:
                    form2 = new RenneLia.InventoryForms.frmStockJournal(Enums.StockJournalTypeEnum.StockTransferBetweenGodown);
                    break;

                case WindowInstances.Issue_for_Jobwork:
                    form2 = new RenneLia.InventoryForms.frmStockJournal(Enums.StockJournalTypeEnum.IssueForJobwork);
                    break;

                case WindowInstances.Received_from_Jobwork:
                    form2 = new RenneLia.InventoryForms.frmStockJournal(Enums.StockJournalTypeEnum.ReceivedfromJobwork);
                    break;


                case WindowInstances.Stock_Journal_List:
                    form2 = new RenneLia.ReportForms.Lists.frmStockJournalList();
                    break;
                case WindowInstances.Account_Ledger_Summary:
                    // Account_Ledger_Summary opens frmAccountBalanceListReport with nothing
                    // loaded. The three balance-list cases further down build the same form and
                    // load a fixed group before hosting.
                    form2 = new RenneLia.ReportForms.LedgersNBooks.frmAccountBalanceListReport();
                    break;
                case WindowInstances.ManageVoucher_Type:
                    form2 = new RenneLia.Configurations.frmVoucherType();
                    break;
                case WindowInstances.Physical_Stock:
                    form2 = new RenneLia.InventoryForms.StockForms.frmPhysicalStock();
                    break;
                case WindowInstances.Physical_Stock_List:
                    form2 = new RenneLia.ReportForms.Lists.frmPhysicalStockList();
                    break;
                case WindowInstances.BankReconcile:
                    form2 = new RenneLia.AccountForms.frmBankReconcile();
                    break;
                case WindowInstances.Debtor_Balance_List: //Sundry Debtors list
                    // The group lookup and LoadLedgerSummary run inside OpenWindow before the form
                    // is hosted. A failing query therefore throws out of OpenWindow with no tab
                    // created and no dictionary entry written.
                    RenneLia.ReportForms.LedgersNBooks.frmAccountBalanceListReport debList = new RenneLia.ReportForms.LedgersNBooks.frmAccountBalanceListReport();
                    // Looks up the Sundry Debtors group by its system id rather than by name or
                    // GroupId, so renaming the group does not break this list. The list covers the
                    // whole current financial year.
                    RenneLia.Master.AccountMasterEntities.AccountGroupEntity sdGroupEntity = new AccountGroupOperationsBAL(
                        GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetAccountGroupBySystemDefinedId(Enums.AccountGroupSystemIdEnum.SundryDebtors);
                    debList.LoadLedgerSummary(sdGroupEntity.GroupId, sdGroupEntity.GroupName, GlobalVariables.YearStartDate, GlobalVariables.YearEndDate);
                    form2 = debList;
                    break;
                case WindowInstances.Creditor_Balance_List: //Sundry Creditors list
                    RenneLia.ReportForms.LedgersNBooks.frmAccountBalanceListReport creList = new RenneLia.ReportForms.LedgersNBooks.frmAccountBalanceListReport();
                    // Same steps as the debtor list, with the Sundry Creditors system id. The
                    // group name read from the database becomes the report label, so the label
                    // follows any rename of the group.
                    RenneLia.Master.AccountMasterEntities.AccountGroupEntity scGroupEntity = new AccountGroupOperationsBAL(
                        GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetAccountGroupBySystemDefinedId(Enums.AccountGroupSystemIdEnum.SundryCreditors);
                    creList.LoadLedgerSummary(scGroupEntity.GroupId, scGroupEntity.GroupName, GlobalVariables.YearStartDate, GlobalVariables.YearEndDate);
                    form2 = creList;
                    break;

                case WindowInstances.OtherAccount_Balance_List: //Other  list
                    RenneLia.ReportForms.LedgersNBooks.frmAccountBalanceListReport otList = new RenneLia.ReportForms.LedgersNBooks.frmAccountBalanceListReport();
                    // A null group id with the label "Other Accounts" is how this report is asked
                    // for accounts outside the debtor and creditor groups.
                    otList.LoadLedgerSummary(null, "Other Accounts", GlobalVariables.YearStartDate, GlobalVariables.YearEndDate);
                    form2 = otList;
                    break;

                case WindowInstances.MonthlyAccountLedgerReport:
                    form2 = new RenneLia.ReportForms.LedgersNBooks.frmMonthlyAccountLedgerReport();
                    break;
                case WindowInstances.SalesConfiguration:
                    form2 = new RenneLia.Configurations.frmSalesConfig();
                    break;
                case WindowInstances.Purchase_Return:
                    form2 = new RenneLia.InventoryForms.PurchaseForms.frmPurchaseReturn();
                    break;
                case WindowInstances.PurchaseReturn_Inventory_List:
                    form2 = new RenneLia.ReportForms.Lists.frmPurchaseReturnList();
                    break;
                case WindowInstances.Sales_Return:
                    form2 = new RenneLia.InventoryForms.SalesForms.frmSalesReturn();
                    break;
                case WindowInstances.SalesReturn_Inventory_List:
                    form2 = new RenneLia.ReportForms.Lists.frmSalesReturnList();
                    break;
                case WindowInstances.PendingBills:
                    form2 = new RenneLia.ReportForms.FinancialReports.BillingReports.frmPendingBills();
                    break;
                case WindowInstances.PendingBillsByDueDate:
                    form2 = new RenneLia.ReportForms.FinancialReports.BillingReports.frmPendingBillsByDueDays();
                    break;
                case WindowInstances.Dashboard:
                    form2 = new RenneLia.ReportForms.frmDashboard();
                    break;
                case WindowInstances.ProductPurchaseRegister:
                    // The four product-register instances share frmProductRegister. The
                    // ProductRegisterType in the object initializer is assigned after the
                    // constructor has finished, so the constructor cannot depend on it.
                    form2 = new RenneLia.ReportForms.ProductReports.frmProductRegister()
                    { ProductRegisterType = RenneLia.ReportForms.ProductReports.frmProductRegister.ProductRegisterTypeEnum.ProductPurchaseRegister };
                    break;
                case WindowInstances.ProductSalesRegister:
                    form2 = new RenneLia.ReportForms.ProductReports.frmProductRegister()
                    { ProductRegisterType = RenneLia.ReportForms.ProductReports.frmProductRegister.ProductRegisterTypeEnum.ProductSalesRegister };
                    break;
                case WindowInstances.ProductPurchaseReturnRegister:
                    form2 = new RenneLia.ReportForms.ProductReports.frmProductRegister()
                    { ProductRegisterType = RenneLia.ReportForms.ProductReports.frmProductRegister.ProductRegisterTypeEnum.ProductPurchaseReturnRegister };
                    break;
                case WindowInstances.ProductSalesReturnRegister:
                    form2 = new RenneLia.ReportForms.ProductReports.frmProductRegister()
                    { ProductRegisterType = RenneLia.ReportForms.ProductReports.frmProductRegister.ProductRegisterTypeEnum.ProductSalesReturnRegister };
                    break;
                case WindowInstances.ProductRepairing:
                    form2 = new RenneLia.InventoryForms.StockForms.frmRepaire();
                    break;
                case WindowInstances.ReportDesigner:
                    // DesignerForm settings are static, so they are set on each open and apply to
                    // every designer instance. The seven default parameters let report layouts
                    // bind to the current business, year and user. BusinessId and YearId do not
                    // allow blank values.
                    Form frmDesigner = new DesignerForm();
                    frmDesigner.WindowState = FormWindowState.Maximized;
                    DesignerForm.HideSQLConnection = true;
                    DesignerForm.DefaultParameters = new List<ReportParm>() { new ReportParm("BusinessName") { AllowBlank = true, AllowNull = true }
                        , new ReportParm("FinancialYear") { AllowBlank = true, AllowNull = true }
                        , new ReportParm("UserFullName") { AllowBlank = true, AllowNull = true }
                        , new ReportParm("BusinessId") { AllowBlank = false, AllowNull = true }
                        , new ReportParm("YearId") { AllowBlank = false, AllowNull = true }
                        , new ReportParm("YearStartDate") { AllowBlank = true, AllowNull = true, DataType = "DateTime"}
                        , new ReportParm("YearEndDate") { AllowBlank = true, AllowNull = true, DataType = "DateTime"}};
                    frmDesigner.ShowDialog();
                    return null;
                case WindowInstances.BIReportDesigner:
                    // The BI designer is hosted like a normal screen, unlike ReportDesigner above,
                    // which is modal and returns null.
                    form2 = new RenneLia.Reports.BIReportDesigner.frmDesignerMain();
                    // This handler takes the designer out of the dictionaries when it closes, so
                    // the next open builds a new designer instead of reusing a disposed one.
                    form2.FormClosed += new FormClosedEventHandler(BIReportDesinerWindow_FormClosed);
                    break;
                case WindowInstances.CustomReportViewer:
                    form2 = new frmCustomReportPreview();
                    break;
                case WindowInstances.Repaire_List:
                    form2 = new RenneLia.ReportForms.Lists.frmRepaireList();
                    break;
                case WindowInstances.RepairePending:
                    form2 = new RenneLia.InventoryForms.StockForms.frmRepairePending();
                    break;
                case WindowInstances.Price_List:
                    form2 = new RenneLia.ReportForms.ProductReports.frmPriceList();
                    break;
                case WindowInstances.GodownProductStock:
                    form2 = new RenneLia.ReportForms.ProductReports.frmGodownStockList();
                    break;
                case WindowInstances.ExpiredProductStock:
                    form2 = new RenneLia.ReportForms.ProductReports.frmExpiredStockList();
                    break;
                case WindowInstances.ProductBatchStock:
                    form2 = new RenneLia.ReportForms.ProductReports.frmBatchStockList();
                    break;
                case WindowInstances.ReorderLevelStock:
                    form2 = new RenneLia.ReportForms.ProductReports.frmReorderStockList();
                    break;
                case WindowInstances.MinOrderLevelStock:
                    form2 = new RenneLia.ReportForms.ProductReports.frmMinOrderLevelStockList();
                    break;

                case WindowInstances.POSSales:
                    // POSSales is its own instance, separate from Sales, so both screens can be
                    // open at once. Neither alter router opens POSSales.
                    form2 = new RenneLia.InventoryForms.SalesForm.frmPOSSales();
                    break;
                case WindowInstances.SchemeMaster:
                    form2 = new RenneLia.InventoryForms.frmSchemeMaster();
                    break;
                case WindowInstances.AlertConfiguration:
                    form2 = new RenneLia.Utility.AlertUI.frmAlertConfig();
                    // When this form finishes closing, its handler unhooks itself, drops the
                    // stored window and reloads all configurations. That way alert changes take
                    // effect without a restart.
                    form2.FormClosedCompleted += new EventHandler<WindowCloseEventArgs>(windowAlert_FormClosedCompleted);
                    break;
                case WindowInstances.Alert_Template_Configuration:
                    form2 = new RenneLia.Forms.ConfigurationForms.frmAlertTemplateConfig();
                    break;
                case WindowInstances.PurchaseInvoicePreview:
                    form2 = new RenneLia.ReportForms.Invoices.frmPurchaseInvoicePreview();
                    break;
                case WindowInstances.PurchaseReturnInvoicePreview:
                    form2 = new RenneLia.ReportForms.Invoices.frmPurReturnInvoicePreview();
                    break;
                case WindowInstances.StockJournlInvoicePreview:
                    form2 = new RenneLia.ReportForms.Invoices.frmStkJournalPreview();
                    break;
                case WindowInstances.SalesReturnInvoicePreview:
                    form2 = new RenneLia.ReportForms.Invoices.frmSalesReturnInvoicePreview();
                    break;

                case WindowInstances.VoucherInvoicePreview:
                    form2 = new frmVoucherPreview();
                    break;
                case WindowInstances.BarcodePreview:
                    form2 = new frmBarcodePrintPreview();
                    break;
                case WindowInstances.SchemeList:
                    form2 = new RenneLia.InventoryForms.frmSchemeList();
                    break;
                case WindowInstances.ProductPurchaseDetail:
                    // frmProductPurchaseSalesRegister has its own ProductRegisterTypeEnum,
                    // separate from frmProductRegister's. Purchase here therefore selects a
                    // different report from ProductPurchaseRegister above.
                    form2 = new RenneLia.ReportForms.ProductReports.frmProductPurchaseSalesRegister()
                    { ProductRegisterType = RenneLia.ReportForms.ProductReports.frmProductPurchaseSalesRegister.ProductRegisterTypeEnum.Purchase };
                    break;
                case WindowInstances.ProductSalesDetail:
                    form2 = new RenneLia.ReportForms.ProductReports.frmProductPurchaseSalesRegister()
                    { ProductRegisterType = RenneLia.ReportForms.ProductReports.frmProductPurchaseSalesRegister.ProductRegisterTypeEnum.Sales };
                    break;

                case WindowInstances.TaxComputationSummary:
                    form2 = new RenneLia.Forms.ReportForms.FinancialReports.TaxReports.frmTaxComputationMonthSummary();
                    break;
                case WindowInstances.TaxComputationPercentageSummary:
                    form2 = new RenneLia.Forms.ReportForms.FinancialReports.TaxReports.frmTaxComputationTaxPerSummary();
                    break;
                case WindowInstances.TaxComputationPercentageDetail:
                    form2 = new RenneLia.Forms.ReportForms.FinancialReports.TaxReports.frmTaxComputationTaxPerDetail();
                    break;
                case WindowInstances.TaxComputationStateSummary:
                    form2 = new RenneLia.Forms.ReportForms.FinancialReports.TaxReports.frmTaxComputationStateSummary();
                    break;
                case WindowInstances.TaxComputationVouchers:
                    form2 = new RenneLia.Forms.ReportForms.FinancialReports.TaxReports.frmTaxComputationVouchers();
                    break;
                case WindowInstances.ProductBatch:
                    form2 = new RenneLia.InventoryForms.frmProductBatch();
                    break;
                case WindowInstances.SalesManSummaryReport:
                    form2 = new RenneLia.ReportForms.OtherReports.frmSalesManSummaryReport();
                    break;
                case WindowInstances.SalesManReport:
                    form2 = new RenneLia.ReportForms.OtherReports.frmSalesManReport();
                    break;
                case WindowInstances.PrintBarCode:
                    form2 = new RenneLia.ReportForms.ProductReports.Lists.frmPrintProductBarCode();
                    break;
                case WindowInstances.CostCategorySummaryReport:
                    form2 = new RenneLia.ReportForms.FinancialReports.CostCenterReports.frmCostCategorySummary();
                    break;
                case WindowInstances.CostCenterReport:
                    form2 = new RenneLia.ReportForms.FinancialReports.CostCenterReports.frmCostCenterReport();
                    break;
                case WindowInstances.InvVoucherPrintConfig:
                    // BindDetails runs before hosting, so the settings are loaded by the time the
                    // tab appears. The short argument is the numeric value of the same enum member
                    // that is passed first.
                    RenneLia.ConfigurationForms.frmInvVoucherPrintConfig invPrintConfig = new RenneLia.ConfigurationForms.frmInvVoucherPrintConfig();
                    // From the menu the sales settings; a voucher screen's print settings bind its own
                    // type after this.
                    invPrintConfig.BindDetails(Enums.VoucherTypeEnum.Sales, (short)Enums.VoucherTypeEnum.Sales);
                    form2 = invPrintConfig;
                    break;
                case WindowInstances.BuyerDiscount:
                    form2 = new RenneLia.InventoryForms.frmBuyerDiscount();
                    break;
                case WindowInstances.BuyerProductDiscount:
                    form2 = new RenneLia.InventoryForms.frmBuyerProductDiscount();
                    break;
                case WindowInstances.BusinessExciseDetail:
                    form2 = new RenneLia.ConfigurationForms.frmBusinessExcise();
                    break;
                case WindowInstances.RegenrateSalesBillNumber:
                    form2 = new RenneLia.InventoryForms.SalesForm.frmResetSalesBillNumber();
                    break;
                case WindowInstances.ChatWindow:
                    form2 = new RenneLia.ChatForms.frmChatMainWindow();
                    break;
                case WindowInstances.SalesRegister:
                    form2 = new RenneLia.Reports.frmSalesRegister();
                    break;
                case WindowInstances.PurchaseRegister:
                    form2 = new RenneLia.Reports.frmPurchaseRegister();
                    break;

                case WindowInstances.ManageUserPermissions:
                    form2 = new RenneLia.Forms.UserForms.frmManagePermissions();
                    break;

                case WindowInstances.PurchaseOrder:
                    form2 = new RenneLia.Forms.InventoryForms.OrderForms.frmPurchaseOrder();
                    break;
                case WindowInstances.SalesOrder:
                    form2 = new RenneLia.Forms.InventoryForms.OrderForms.frmSalesOrder();
                    break;
                case WindowInstances.Purchase_Order_List:
                    form2 = new RenneLia.ReportForms.Lists.frmPurchaseOrderList();
                    break;
                case WindowInstances.Sales_Order_List:
                    form2 = new RenneLia.ReportForms.Lists.frmSalesOrderList();
                    break;
                case WindowInstances.PurchaseOrderPreview:
                    form2 = new RenneLia.ReportForms.Invoices.frmPurchaseOrderPreview();
                    break;
                case WindowInstances.SalesOrderPreview:
                    form2 = new RenneLia.ReportForms.Invoices.frmSalesOrderPreview();
                    break;

                case WindowInstances.SalesCounterMaster:
                    form2 = new RenneLia.InventoryForms.frmSalesCounterMaster();
                    break;

                case WindowInstances.SalesCounterPendingBillList:
                    form2 = new RenneLia.Forms.InventoryForms.SalesForm.frmCounterPendingSales();
                    break;

                case WindowInstances.BusinessGroup:
                    form2 = new RenneLia.Forms.BusinessForms.frmBusinessGroup();
                    break;

                case WindowInstances.BusinessEstimate:
                    form2 = new RenneLia.Forms.BusinessForms.frmBusinessEstimate();
                    break;

                case WindowInstances.InternetBrowser:
                    form2 = new RenneLia.UtilityForms.frmBrowserWindow();
                    break;

                case WindowInstances.CustomReports:
                    form2 = new frmXMLReportsPreview();
                    break;

                case WindowInstances.InventoryTaxReconciliation:
                    form2 = new RenneLia.Forms.InventoryForms.frmInventoryTaxReconcile();
                    break;

                case WindowInstances.BusinessOptions:
                    form2 = new RenneLia.Forms.BusinessForms.frmBusinessOptions();
                    break;

                case WindowInstances.HardwareCompatibilityConfig:
                    form2 = new RenneLia.Forms.ConfigurationForms.frmHardwareCompatibilityConfig();
                    break;

                case WindowInstances.BulkUpdateTaxNumber:
                    form2 = new RenneLia.Forms.AccountForms.frmBulkUpdateTaxNumber();
                    break;

                case WindowInstances.BusinessGSTSeperateAccounts:
                    form2 = new RenneLia.Forms.ConfigurationForms.frmBusinessGSTAccounts();
                    break;

                case WindowInstances.RestoreDatabase:
                    // SingleUserMode must be present in app settings and hold "true" or "false".
                    // If it is missing or unparsable, Boolean.Parse throws before the form is
                    // created.
                    var restoreForm = new RenneLia.Utility.BackupRestoreDB.frmRestore(Boolean.Parse(System.Configuration.ConfigurationManager.AppSettings["SingleUserMode"]));
                    restoreForm.FormClosed += new FormClosedEventHandler(BackupRestoreDB_FormClosed);
                    form2 = restoreForm;
                    break;
                // The Text and WindowState in the initializer are applied after the constructor,
                // so they override whatever the form set for itself. In dock mode the hosting code
                // below then resets WindowState to Normal.
                case WindowInstances.BackupDatabase:
                    // The parameter is parsed from its string form: "True" and "False" work,
                    // anything else throws. When no parameter is given, the backup form gets
                    // false.
                    var backupForm = new RenneLia.Utility.BackupRestoreDB.frmBackup(inputConstructorParam != null? Boolean.Parse(Convert.ToString(inputConstructorParam)) : false)
                { Text = "Backup", WindowState = FormWindowState.Maximized };
                    // Restore and backup share one close handler. It clears both instances, so
                    // closing either one frees both slots.
                    backupForm.FormClosed += new FormClosedEventHandler(BackupRestoreDB_FormClosed);
                    form2 = backupForm;
                    break;
                case WindowInstances.RegisterSoftware:
                    form2 = new RenneLia.Forms.ConfigurationForms.frmRegisterSoftware();
                    break;
                case WindowInstances.VoucherRenumbering:
                    RenneLia.Forms.AccountForms.frmVoucherRenumbering renumbering = new RenneLia.Forms.AccountForms.frmVoucherRenumbering();
                    // From the menu no voucher screen names the type, so the payments of the year are
                    // listed; a voucher screen's Voucher Renumbering binds its own type after this.
                    renumbering.BindVoucherType(Enums.VoucherTypeEnum.Payment, (short)Enums.VoucherTypeEnum.Payment, GlobalVariables.YearStartDate);
                    form2 = renumbering;
                    break;
                case WindowInstances.ProductBatchSerial:
                    form2 = new RenneLia.Forms.InventoryForms.MasterForms.frmProductBatchSerial();
                    break;
                case WindowInstances.SalesManConfig:
                    form2 = new RenneLia.Forms.ConfigurationForms.frmSalesManConfig();
                    break;
                case WindowInstances.RCMSummary:
                    form2 = new RenneLia.Forms.ReportForms.FinancialReports.TaxReports.frmRCMVerificationSummary();
                    break;
                case WindowInstances.RCMDetail:
                    form2 = new RenneLia.Forms.ReportForms.FinancialReports.TaxReports.frmRCMVerification();
                    break;
                case WindowInstances.ProductStockGroupSummary:
                    form2 = new RenneLia.Forms.ReportForms.ProductReports.frmProductGroupStockSummary();
                    break;
                case WindowInstances.ProductStockGroupDailySummary:
                    form2 = new RenneLia.Forms.ReportForms.ProductReports.frmProductGroupDailyStockSummary();
                    break;
                case WindowInstances.ProductStockDailySummary:
                    form2 = new RenneLia.Forms.ReportForms.ProductReports.frmProductDailyStockSummary();
                    break;
                // For example, passing the bool false yields the string "False" through
                // Convert.ToString, which parses back to false. Passing the int 0 yields "0",
                // which Boolean.Parse rejects with a FormatException before any form is built.
                case WindowInstances.InventoryDayBook:
                    // Same parsing as backup, except that the default when no parameter is given
                    // is true.
                    form2 = new RenneLia.Forms.ReportForms.ProductReports.frmInventoryDayBook(inputConstructorParam != null? Boolean.Parse(Convert.ToString(inputConstructorParam)) : true);
                    break;
                case WindowInstances.InventoryDayBookSummary:
                    form2 = new RenneLia.Forms.ReportForms.ProductReports.frmInventoryDayBookSummary();
                    break;
                case WindowInstances.RestaurantEntry:
                    form2 = new RenneLia.Forms.InventoryForms.Restaurant.frmRestaurant();
                    break;
                case WindowInstances.KitchenOrderDisplay:
                    form2 = new frmKitchenOrderDisplay();
                    break;

                //MIS
                case WindowInstances.MISDefaulterBuyerAccount:
                    // The form is kept in a static field so its close handler can unhook the
                    // categorization event. Opening this window again overwrites the field, and
                    // only the latest form gets unhooked.
                    defaulterBuyerAccountForm = new frmDefaulterBuyerAccount();
                    // Both handlers are attached before hosting, so they are in place before the
                    // form can raise either event. The click handler routes through OpenWindow, so
                    // the categorization screen is permission-checked and reused like a menu open.
                    defaulterBuyerAccountForm.BuyerCategorizationClickEvent += new EventHandler<EventArgs>(DefaulterBuyerAccountForm_BuyerCategorizationClickEvent);
                    defaulterBuyerAccountForm.FormClosedCompleted += new EventHandler<WindowCloseEventArgs>(DefaulterBuyerAccountForm_FormClosedCompleted);
                    form2 = defaulterBuyerAccountForm;
                    break;
                case WindowInstances.MISDefaulterSupplierAccount:
                    form2 = new frmDefaulterSupplierAccount();
                    break;
                case WindowInstances.MISMonthlySalesSummary:
                    form2 = new frmAccountMonthlySales();
                    break;
                case WindowInstances.MISMonthlyPurchaseSummary:
                    form2 = new frmAccountMonthlyPurchase();
                    break;
                case WindowInstances.MISAccountMonthlyBalance:
                    form2 = new frmAccountMonthlyBalalnce();
                    break;
                case WindowInstances.MISProductMonthlyBalance:
                    form2 = new MISUserControls.ProductMIS.frmProductMonthlyBalalnce();
                    break;
                case WindowInstances.MISProductMonthlySales:
                    form2 = new MISUserControls.ProductMIS.frmProductMonthlySales();
                    break;
                case WindowInstances.MISProductMonthlyPurchase:
                    form2 = new MISUserControls.ProductMIS.frmProductMonthlyPurchase();
                    break;
                case WindowInstances.MISProductProfit:
                    form2 = new frmProductProfit();
                    break;
                case WindowInstances.MISAccountWiseProductProfit:
                    frmProductProfitAccountWise accountWiseForm = new frmProductProfitAccountWise();
                    // Clicking into invoice profit opens that report through this manager, so it
                    // goes through the same permission check and reuse as a menu open.
                    accountWiseForm.SalesInvoiceProfitClickEvent += new EventHandler<EventArgs>(ProductProfitAccountWise_SalesInvoiceProfitClickEvent);
                    form2 = accountWiseForm;
                    break;
                case WindowInstances.MISSalesInvoiceWiseProfitReport:
                    // Also requested by the account-wise profit screen's click handler further
                    // down. When this screen is already open, that click returns the same tracked
                    // form.
                    form2 = new MISUserControls.AccountMISForms.frmSalesInvoiceProfit();
                    break;
                case WindowInstances.MISBuyerCategorization:
                    form2 = new RenneLia.Forms.ReportForms.FinancialReports.BillingReports.frmBuyerCategorization();
                    break;
                case WindowInstances.Delivery_Challan:
                    // GetInventoryVoucherAlterInstanceByType opens this instance for records whose
                    // parent type is DeliveryChallan.
                    form2 = new RenneLia.InventoryForms.ChallanForms.frmDeliveryChallan();
                    break;
                case WindowInstances.Delivery_Challan_List:
                    form2 = new RenneLia.ReportForms.Lists.frmDeliveryChallanList();
                    break;
                case WindowInstances.ClosingStockDetail:
                    form2 = new RenneLia.Forms.ReportForms.FinancialReports.frmCLosingStockDetail();
                    break;
                case WindowInstances.Attach_Database:
                    form2 = new RenneLia.Forms.ConfigurationForms.frmAttachDatabase();
                    break;
                case WindowInstances.EWayBillListUpdate:
                    form2 = new RenneLia.Forms.OtherForms.frmEWayBillList();
                    break;
                case WindowInstances.ProductLedgerSummary:
                    form2 = new RenneLia.Forms.ReportForms.ProductReports.frmProductLedgerSummary();
                    break;

                case WindowInstances.UpdateOnline:
                    form2 = new RenneLia.Forms.OtherForms.frmUpdateOnline();
                    break;
                case WindowInstances.AccountRegisterVoucherType:
                    form2 = new RenneLia.Forms.ReportForms.RegisterReports.frmAccountRegisterVoucherType();
                    break;
                case WindowInstances.AccountRegisterGroupSummary:
                    form2 = new RenneLia.Forms.ReportForms.RegisterReports.frmAccountRegisterGroupSummary();
                    break;
                case WindowInstances.AccountRegisterSummary:
                    form2 = new RenneLia.Forms.ReportForms.RegisterReports.frmAccountRegisterSummary();
                    break;
                case WindowInstances.AccountRegister:
                    form2 = new RenneLia.Forms.ReportForms.RegisterReports.frmAccountRegister();
                    break;
                case WindowInstances.Product_Purchase_Sales_Summary:
                    form2 = new RenneLia.Forms.ReportForms.RegisterReports.frmProductSalesPurSummary();
                    break;

                case WindowInstances.Product_Purchase_Sales_Daily_Summary:
                    form2 = new RenneLia.Forms.ReportForms.RegisterReports.frmProductSalesPurDailySummary();
                    break;

                case WindowInstances.Product_Purchase_Sales_Report:
                    form2 = new RenneLia.Forms.ReportForms.RegisterReports.frmProductSalesPurReport();
                    break;

                case WindowInstances.Product_Party_Purchase_Sales_Daily_Summary:
                    form2 = new RenneLia.Forms.ReportForms.RegisterReports.frmProductPartySalesPurSummary();
                    break;

                case WindowInstances.Purchase_Register_WOItems:
                    form2 = new RenneLia.Forms.ReportForms.RegisterReports.frmPurchaseRegisterWOItem();
                    break;

                case WindowInstances.Sales_Register_WOItems:
                    form2 = new RenneLia.Forms.ReportForms.RegisterReports.frmSalesRegisterWOItem();
                    break;

                case WindowInstances.Product_Consolidated_SalesQuantity:
                    form2 = new RenneLia.Forms.ReportForms.ProductReports.frmProductConsolidatedSalesQty();
                    break;

                case WindowInstances.Dynamic_Report_Preview:
                    form2 = new RenneLia.Forms.ReportForms.ProductReports.frmDynamicReportPreview();
                    break;
                case WindowInstances.PendingBillInterestSummary:
                    form2 = new RenneLia.Forms.ReportForms.FinancialReports.BillingReports.frmInterestCalcSummary();
                    break;
                case WindowInstances.PendingBillInterestDetail:
                    form2 = new RenneLia.Forms.ReportForms.FinancialReports.BillingReports.frmInterestCalcDetail();
                    break;
                case WindowInstances.SalesReturn_RegisterWOItem:
                    form2 = new RenneLia.Forms.ReportForms.RegisterReports.frmSalesReturnRegisterWOItem();
                    break;
                case WindowInstances.Batchwise_Product_TotalStock:
                    form2 = new RenneLia.ReportForms.ProductReports.frmBatchProductsStock();
                    break;
                case WindowInstances.Order_Configurations:
                    form2 = new RenneLia.Forms.ConfigurationForms.frmOrderConfig();
                    break;
                case WindowInstances.All_Account_Ledger:
                    form2 = new RenneLia.ReportForms.Ledgers.frmAllAccountLedgerReport();
                    break;
                case WindowInstances.ColumnerTaxSalesReport:
                    form2 = new RenneLia.Forms.ReportForms.FinancialReports.TaxReports.frmTaxColumnerSalesReport();
                    break;
                case WindowInstances.ColumnerTaxPurchaseReport:
                    form2 = new RenneLia.Forms.ReportForms.FinancialReports.TaxReports.frmTaxColumnerPurchaseReport();
                    break;

                case WindowInstances.SystemDataManager:
                    form2 = new RenneLia.Forms.OtherForms.frmSystemManager();
                    break;
                case WindowInstances.StateMaster:
                    form2 = new RenneLia.Forms.OtherForms.frmStateMaster();
                    break;
                case WindowInstances.StateMasterList:
                    form2 = new RenneLia.Forms.OtherForms.frmStateMasterList();
                    break;
                case WindowInstances.CurrencyMaster:
                    form2 = new RenneLia.Forms.OtherForms.frmCurrencyMaster();
                    break;
                case WindowInstances.CurrencyMasterList:
                    form2 = new RenneLia.Forms.OtherForms.frmCurrencyMasterList();
                    break;
                case WindowInstances.AccVoucherPrintConfig:
                    RenneLia.ConfigurationForms.frmAccVoucherPrintConfig accPrintConfig = new RenneLia.ConfigurationForms.frmAccVoucherPrintConfig();
                    // From the menu the payment settings; a voucher screen's print settings bind its own
                    // type after this.
                    accPrintConfig.BindDetails(Enums.VoucherTypeEnum.Payment, (short)Enums.VoucherTypeEnum.Payment);
                    form2 = accPrintConfig;
                    break;
                case WindowInstances.ProductMultipleUpdate:
                    form2 = new RenneLia.Forms.InventoryForms.MasterForms.frmProductMultiUpdate();
                    break;
                case WindowInstances.TaxComputationSalesHSN:
                    form2 = new RenneLia.Forms.ReportForms.FinancialReports.TaxReports.frmTaxComputationHSNSummary();
                    break;
                case WindowInstances.MfgStockSummary:
                    form2 = new RenneLia.Forms.ReportForms.ProductReports.frmManufacturerStockSummary();
                    break;
                case WindowInstances.MfgProductStock:
                    form2 = new RenneLia.Forms.ReportForms.ProductReports.frmManufacturerStock();
                    break;

                case WindowInstances.MultiPrintVoucher_Select:
                    form2 = new RenneLia.ReportForms.MultiPrintInvoice.frmMultiPrintVoucherSelect();
                    break;

                case WindowInstances.BOMMaster:
                    form2 = new RenneLia.Forms.InventoryForms.MasterForms.frmBOMMaster();
                    break;

                case WindowInstances.BOMList:
                    form2 = new RenneLia.ReportForms.frmBOMList();
                    break;
                case WindowInstances.AccountShipAddress:
                    form2 = new RenneLia.Forms.AccountForms.frmAccountShipAddress();
                    break;
                case WindowInstances.VoucherTaxSummary:
                    form2 = new RenneLia.Forms.InventoryForms.SalesForm.frmVoucherTaxSummary();
                    break;
                case WindowInstances.QuickPay_Sync:
                    form2 = new RenneLia.Forms.OtherForms.frmQuickPaySync();
                    break;

                case WindowInstances.Config_MasterGST_API:
                    form2 = new RenneLia.Forms.ConfigurationForms.frmConfigMasterGSTAPI();
                    break;
                case WindowInstances.Mismatch_Disgnosis:
                    form2 = new RenneLia.Forms.ReportForms.FinancialReports.frmBalanceMismatch();
                    break;

                case WindowInstances.Mismatch_Vouchers_Disgnosis:
                    form2 = new RenneLia.Forms.ReportForms.FinancialReports.frmBalanceMismatchDetails();
                    break;

                default:
                    // Any instance without a case ends here, including the values that only exist
                    // as enum names. Calling code sees an exception instead of a null window.
                    throw new NullReferenceException();
            }

            // The method splits by hosting mode only here. The permission test, the reuse test and
            // construction of the form are the same in both modes.
            if (!IsWindowsXPOS)
            {
                // Tab mode. Each call builds a new TitleBarTab. The stored tab for the instance is
                // always replaced, so with duplicateWindow the dictionary holds the new tab just as
                // windowForms gets the new form.
                TitleBarTab tab = new TitleBarTab((TitleBarTabs)UIGlobalVariables.Window) { Content = (Form)form2, ShowCloseButton = true };

                // Indexer assignment adds the key or overwrites the old tab, so no ContainsKey
                // check is needed before it.
                windowTabs[instance] = tab;

                // Check if i am already exist
                if (!UIGlobalVariables.Window.Tabs.Contains(tab))
                {
                    UIGlobalVariables.Window.Tabs.Add(tab);

                    // With makeActive false the tab is added in the background and the current tab
                    // stays selected. The form is still returned, so the caller can fill it before
                    // the user switches to it.
                    if (makeActive)
                        UIGlobalVariables.Window.SelectedTab = tab;
                }
                else
                {
                    UIGlobalVariables.Window.SelectedTab = tab;
                }
            }
            else 
            {
                // Dock mode hosts the form in the MDI dock container and always activates it,
                // whatever makeActive says.
                form2.WindowState = FormWindowState.Normal;
                // Showing the form in the dock container puts it among DockContainer.Contents.
                // That is what the reuse test looks for on the next request for this instance.
                form2.Show(MainMDI.DockContainer);
                form2.Activate();
                form2.Focus();
              
            }


            // Written after hosting, so a constructor or Show that throws leaves no stale entry
            // behind.
            if (!windowForms.ContainsKey(instance))
                windowForms.Add(instance, (Form)form2);
            else
                windowForms[instance] = (Form)form2;

            // Returned as Object. Callers cast it to the concrete form they asked for, and a cast
            // to another screen's form type throws InvalidCastException.
            return form2;
        }  
   
        /// <summary>
        /// Reassigned each time OpenWindow builds a new defaulter-buyer form. The close handler
        /// reads it to find which form to unhook, rather than using the sender of the event.
        /// </summary>
        static frmDefaulterBuyerAccount defaulterBuyerAccountForm;
        
        /// <summary>
        /// Detaches the click handler from the form in the static field so the closed form is not
        /// kept alive by this class.
        /// </summary>
        static void DefaulterBuyerAccountForm_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            defaulterBuyerAccountForm.BuyerCategorizationClickEvent -= DefaulterBuyerAccountForm_BuyerCategorizationClickEvent;
        }

        /// <summary>
        /// Forwards the buyer-categorization click to OpenWindow with makeActive true, so the
        /// categorization screen is selected after the click. sender and e are not read.
        /// </summary>
        static void DefaulterBuyerAccountForm_BuyerCategorizationClickEvent(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowInstances.MISBuyerCategorization, true);
        }

        /// <summary>
        /// Nothing from the click event is passed on to OpenWindow. The invoice-profit screen
        /// therefore opens in its default state or, if it is already open, comes back as it was
        /// left.
        /// </summary>
        static void ProductProfitAccountWise_SalesInvoiceProfitClickEvent(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowInstances.MISSalesInvoiceWiseProfitReport, true);
        }

        /// <summary>
        /// If only one of the two forms was open, the WindowClosed call for the other finds no tab
        /// entry and does nothing.
        /// </summary>
        static void BackupRestoreDB_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowClosed(WindowInstances.RestoreDatabase);
            WindowClosed(WindowInstances.BackupDatabase);
        }

        /// <summary>
        /// sender is not checked, so any form wired to this handler releases the BIReportDesigner
        /// instance when it closes.
        /// </summary>
        static void BIReportDesinerWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowClosed(WindowInstances.BIReportDesigner);
        }

        static void windowAlert_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // Unhooking a new delegate built from the same static method removes the one attached
            // earlier, because static delegates compare equal by target method.
            e.Form.FormClosedCompleted -= new EventHandler<WindowCloseEventArgs>(windowAlert_FormClosedCompleted);
            WindowClosed(WindowInstances.AlertConfiguration);
            // Called on the frmMainEntryMenu type, not on an instance, so the reload runs whether
            // or not the main entry menu is open.
            RenneLia.Menu.frmMainEntryMenu.LoadAllConfigurations();
        }
        


        /// <summary>
        /// Opens the screen that edits a saved voucher, routing by the parent type of the voucher
        /// type, and loads the voucher into it. For purchase, sales and their returns, the
        /// inventory screens are used whenever the business keeps inventory. Otherwise the
        /// account-only voucher screen is used. Any other parent type is passed to the inventory
        /// router.
        /// </summary>
        public static BaseWindow GetAccountVoucherAlterInstanceByType(Int16 voucherTypeId, Guid voucherId)
        {
            // A new BAL is built on each call from the current user, business and year. The parent
            // type therefore comes from the voucher types of whichever business and year are
            // active at that moment.
            RenneLia.BAL.SystemBAL.SystemOperationsBAL bal = new RenneLia.BAL.SystemBAL.SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            RenneLia.AccountForms.frmVoucher frm2;

            // GetVoucherParentType maps voucherTypeId to a parent VoucherTypeEnum, and the switch
            // routes on that parent. Every id whose parent is Receipt, for example, lands in the
            // single Receipt window.
            switch (bal.GetVoucherParentType(voucherTypeId))
            {
                case Enums.VoucherTypeEnum.Purchase :
                    if (!SettingVariables.Business.ManitainInventory)
                    {
                        // The cast holds because OpenWindow builds frmVoucher for this instance.
                        // If the window is already open, the stored frmVoucher comes back and the
                        // voucher loaded below replaces what it held.
                        frm2 = (RenneLia.AccountForms.frmVoucher)WindowManager.OpenWindow(WindowInstances.Purchase_AccountOnly, true);
                    }
                    else
                        return GetInventoryVoucherAlterInstanceByType(voucherTypeId, voucherId);
                    break;

                case Enums.VoucherTypeEnum.Sales :
                    if (!SettingVariables.Business.ManitainInventory)
                    {
                        frm2 = (RenneLia.AccountForms.frmVoucher)WindowManager.OpenWindow(WindowInstances.Sales_AccountOnly, true);
                    }
                    else
                        return GetInventoryVoucherAlterInstanceByType(voucherTypeId, voucherId);
                    break;

                // Receipt, payment, bank deposit, bank withdrawal, debit note, credit note and
                // journal have no inventory branch. They open the account voucher screen whatever
                // the inventory setting is.
                case Enums.VoucherTypeEnum.Receipt :
                    frm2 = (RenneLia.AccountForms.frmVoucher)WindowManager.OpenWindow(WindowInstances.Receipt, true);
                    break;
                case Enums.VoucherTypeEnum.Payment :
                    frm2 = (RenneLia.AccountForms.frmVoucher)WindowManager.OpenWindow(WindowInstances.Payment, true);
                    break;
                case Enums.VoucherTypeEnum.PurchaseReturn:
                    if (!SettingVariables.Business.ManitainInventory)
                    {
                        frm2 = (RenneLia.AccountForms.frmVoucher)WindowManager.OpenWindow(WindowInstances.Purchase_Return_AccountOnly, true);
                    }
                    else
                        return GetInventoryVoucherAlterInstanceByType(voucherTypeId, voucherId);
                    break;

                case Enums.VoucherTypeEnum.SalesReturn:
                    if (!SettingVariables.Business.ManitainInventory)
                    {
                        frm2 = (RenneLia.AccountForms.frmVoucher)WindowManager.OpenWindow(WindowInstances.Sales_Return_AccountOnly, true);
                    }
                    else
                        return GetInventoryVoucherAlterInstanceByType(voucherTypeId, voucherId);
                    break;

                case Enums.VoucherTypeEnum.BankDeposit:
                    frm2 = (RenneLia.AccountForms.frmVoucher)WindowManager.OpenWindow(WindowInstances.Bank_Deposit, true);
                    break;
                case Enums.VoucherTypeEnum.DebitNote:
                    frm2 = (RenneLia.AccountForms.frmVoucher)WindowManager.OpenWindow(WindowInstances.Debit_Note, true);
                    break;
                case Enums.VoucherTypeEnum.CreditNote:
                    frm2 = (RenneLia.AccountForms.frmVoucher)WindowManager.OpenWindow(WindowInstances.Credit_Note, true);
                    break;
                case Enums.VoucherTypeEnum.BankWithdrawal:
                    frm2 = (RenneLia.AccountForms.frmVoucher)WindowManager.OpenWindow(WindowInstances.Bank_Withdrawal, true);
                    break;
                case Enums.VoucherTypeEnum.Journal :
                    frm2 = (RenneLia.AccountForms.frmVoucher)WindowManager.OpenWindow(WindowInstances.Journal, true);
                    break;
                // Any other parent type, such as stock journals, physical stock or delivery
                // challans, goes to the inventory router. That router throws for types it does not
                // handle either.
                default :
                  return GetInventoryVoucherAlterInstanceByType(voucherTypeId, voucherId);
            }
            // Set before loading, so the form closes itself after saving the edit instead of
            // staying open for a new entry.
            frm2.CloseAfterSave = true;
            // LoadVoucher runs after OpenWindow, so on a reused screen the saved voucher
            // overwrites whatever entry was in progress there.
            frm2.LoadVoucher(voucherId);
            return frm2;
        }

        /// <summary>
        /// Inventory counterpart. Each branch reuses or opens the single screen for its type, so a
        /// voucher already being entered in that screen is replaced by the loaded one. Unknown
        /// parent types throw.
        /// </summary>
        public static BaseWindow GetInventoryVoucherAlterInstanceByType(Int16 voucherTypeId, Guid voucherId)
        {

            // Looks the parent type up again, so routing is the same whether this method is called
            // directly or from GetAccountVoucherAlterInstanceByType.
            RenneLia.BAL.SystemBAL.SystemOperationsBAL bal = new RenneLia.BAL.SystemBAL.SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            switch (bal.GetVoucherParentType(voucherTypeId))
            {
                case Enums.VoucherTypeEnum.Purchase:
                    RenneLia.InventoryForms.Purchase.frmPurchase purchase = (RenneLia.InventoryForms.Purchase.frmPurchase)WindowManager.OpenWindow(WindowInstances.Purchase, true);
                    // Here the record is loaded before CloseAfterSave is set, the reverse of the
                    // account router. Both are done before the method returns, so both are in
                    // place by the time the user can act on the form.
                    purchase.LoadPurchase(voucherId);
                    purchase.CloseAfterSave = true;
                    return purchase;
                    
                case Enums.VoucherTypeEnum.Sales:
                    // The cast relies on OpenWindow building frmSales for this instance; a reused
                    // Sales screen is returned as the same stored form.
                    RenneLia.InventoryForms.SalesForm.frmSales sales = (RenneLia.InventoryForms.SalesForm.frmSales)WindowManager.OpenWindow(WindowInstances.Sales, true);
                    // The second argument is null here. Other callers of LoadSales may pass a
                    // value.
                    sales.LoadSales(voucherId, null);
                    sales.CloseAfterSave = true;
                    return sales;

                    case Enums.VoucherTypeEnum.Product :
                    // voucherId is passed to LoadProduct unchanged, so for this parent type the id
                    // has to identify a product.
                    RenneLia.InventoryForms.frmProduct prod = (RenneLia.InventoryForms.frmProduct)WindowManager.OpenWindow(WindowInstances.Product, true);
                    prod.LoadProduct(voucherId);
                    prod.CloseAfterSave = true;
                    return prod;
                case Enums.VoucherTypeEnum.StockJournal:
                    // Always the plain Stock_Journal instance. The Manufacturing, jobwork and
                    // godown-transfer instances are not opened for edits here.
                    RenneLia.InventoryForms.frmStockJournal stockJournal = (RenneLia.InventoryForms.frmStockJournal)WindowManager.OpenWindow(WindowInstances.Stock_Journal, true);
                    stockJournal.LoadRecord(voucherId);
                    stockJournal.CloseAfterSave = true;
                    return stockJournal;
                case Enums.VoucherTypeEnum.PhysicalStock:
                    RenneLia.InventoryForms.StockForms.frmPhysicalStock stock = (RenneLia.InventoryForms.StockForms.frmPhysicalStock)WindowManager.OpenWindow(WindowInstances.Physical_Stock, true);
                    stock.LoadPhysicalStock(voucherId);
                    stock.CloseAfterSave = true;
                    return stock;
                case Enums.VoucherTypeEnum.PurchaseReturn :
                    RenneLia.InventoryForms.PurchaseForms.frmPurchaseReturn purchaseReturn = (RenneLia.InventoryForms.PurchaseForms.frmPurchaseReturn)WindowManager.OpenWindow(WindowInstances.Purchase_Return, true);
                    purchaseReturn.LoadPurchaseReturn(voucherId);
                    purchaseReturn.CloseAfterSave = true;
                    return purchaseReturn;
                case Enums.VoucherTypeEnum.SalesReturn :
                    RenneLia.InventoryForms.SalesForms.frmSalesReturn salesReturn = (RenneLia.InventoryForms.SalesForms.frmSalesReturn)WindowManager.OpenWindow(WindowInstances.Sales_Return, true);
                    salesReturn.LoadSalesReturn(voucherId);
                    salesReturn.CloseAfterSave = true;
                    return salesReturn;

                case Enums.VoucherTypeEnum.DeliveryChallan:
                    RenneLia.InventoryForms.ChallanForms.frmDeliveryChallan deliveryChallan = (RenneLia.InventoryForms.ChallanForms.frmDeliveryChallan)WindowManager.OpenWindow(WindowInstances.Delivery_Challan, true);
                    deliveryChallan.LoadDeliveryChallan(voucherId);
                    deliveryChallan.CloseAfterSave = true;
                    return deliveryChallan;
                default:
                    // Reached for parent types that neither router handles. The message does not
                    // include the type id that failed.
                    throw new Exception("Invalid screen instance");
            }
        }

        /// <summary>
        /// Maps the account type to its account-master screen, with Other_Accounts as the fallback
        /// for any type not listed. It then loads the account with CloseAfterSave set.
        /// </summary>
        public static RenneLia.AccountForms.frmAccount GetAccountAlterInstanceByType(Enums.AccountTypeEnum accountType, Guid accountId)
        {
            // Each branch sets CloseAfterSave before LoadAccount, in the same order as the account
            // voucher router. For example, a Transporter account opens the TransporterMaster
            // instance, while any type without its own branch opens Other_Accounts, which builds
            // frmAccount with AccountTypeEnum.Other.
            if (accountType == Enums.AccountTypeEnum.SundryDebtors)
            {
                RenneLia.AccountForms.frmAccount acct = (RenneLia.AccountForms.frmAccount)WindowManager.OpenWindow(WindowInstances.Sundry_Debtors, true);
                acct.CloseAfterSave = true;
                acct.LoadAccount(accountId);
                return acct;
            }
            else if (accountType == Enums.AccountTypeEnum.SundryCreditors)
            {
                RenneLia.AccountForms.frmAccount acct = (RenneLia.AccountForms.frmAccount)WindowManager.OpenWindow(WindowInstances.Sundry_Creditors, true);
                acct.CloseAfterSave = true;
                acct.LoadAccount(accountId);
                return acct;
            }
            else if (accountType == Enums.AccountTypeEnum.Transporter)
            {
                RenneLia.AccountForms.frmAccount acct = (RenneLia.AccountForms.frmAccount)WindowManager.OpenWindow(WindowInstances.TransporterMaster, true);
                acct.CloseAfterSave = true;
                acct.LoadAccount(accountId);
                return acct;
            }
            else if (accountType == Enums.AccountTypeEnum.BankAccount)
            {
                RenneLia.AccountForms.frmAccount acct = (RenneLia.AccountForms.frmAccount)WindowManager.OpenWindow(WindowInstances.Bank_Account, true);
                acct.CloseAfterSave = true;
                acct.LoadAccount(accountId);
                return acct;
            }
            else
            {
                RenneLia.AccountForms.frmAccount acct = (RenneLia.AccountForms.frmAccount)WindowManager.OpenWindow(WindowInstances.Other_Accounts, true);
                acct.CloseAfterSave = true;
                acct.LoadAccount(accountId);
                return acct;
            }
        }

        /// <summary>
        /// Removes an instance only when a tab is recorded for it, so the next open builds a new
        /// form. Entries that have no tab are not removed by this method.
        /// </summary>
        public static void WindowClosed(WindowInstances instance)
        {
            // Both dictionaries are cleared together because, in tab mode, the reuse test in
            // OpenWindow needs an entry in each to treat an instance as open.
            if (windowTabs.ContainsKey(instance))
            {
                windowTabs.Remove(instance);
                // Dictionary.Remove returns false instead of throwing when the key is absent, so a
                // missing form entry does not stop the call.
                windowForms.Remove(instance);
            }
        }

        /// <summary>
        /// Opens the export screen for the active business and financial year without going through
        /// OpenWindow. It therefore has no WindowInstances member, no permission check and no entry
        /// in either dictionary.
        /// </summary>
        public static void ShowExportGSTR()
        {
            // The year text is the start and end dates joined by a hyphen in the business date
            // format. For example, with dd/MM/yyyy it reads 01/04/2023-31/03/2024. Shown modally
            // and not tracked.
            Form fExport = new RenneLia.Utility.ImportExcelData.frmExportMain(GlobalVariables.BusinessName, String.Format("{0}-{1}",
                GlobalVariables.YearStartDate.ToString(SettingVariables.Business.DateFormat), GlobalVariables.YearEndDate.ToString(SettingVariables.Business.DateFormat)));
            fExport.ShowDialog();
        }
    }
}
