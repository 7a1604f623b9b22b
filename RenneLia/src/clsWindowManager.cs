/*
 * Opens and tracks the application's screens by a WindowInstances key, so that each tracked key
 * maps to one window at a time. OpenWindow first looks for a tracked window for the key and brings
 * it forward. Otherwise it builds the form for that key, hosts it as an EasyTabs title-bar tab or,
 * when IsWindowsXPOS is set, as docked content in MainMDI, and records it in two static
 * dictionaries. WindowClosed removes a key from those dictionaries so that the next OpenWindow
 * call builds a fresh form; the alert-configuration window reaches it through a close handler. The
 * Get...AlterInstanceByType helpers turn a voucher type or an account type into a key, open that
 * window through OpenWindow and load a record into it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EasyTabs;
using RenneLia;
using RenneLia.AccountForms;
using RenneLia.AccountForms;
using RenneLia.Business;
using RenneLia.CompanyDialogs;
using RenneLia.Configurations;
using RenneLia.Configurations;
using RenneLia.Login;
using RenneLia.Menu;
using RenneLia.ReportForms;
using RenneLia.ReportForms.FinancialReports;
using RenneLia.ReportForms.FinancialReports.BillingReports;
using RenneLia.ReportForms.Invoices;
using RenneLia.ReportForms.Ledgers;
using RenneLia.ReportForms.Lists;
using RenneLia.ReportForms.LedgersNBooks;
using RenneLia.ReportForms.ProductReports;
using RenneLia.Reports;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.UserManagementForms;
using RenneLia.PurchaseReturnConfig.Configurations;
using RenneLia.InventoryForms.PurchaseForms;
using RenneLia.SalesReturnConfig.Configurations;
using RenneLia.InventoryForms.SalesForms;
using RenneLia.ReportForms.OtherReports;
using RenneLia.BAL.SystemBAL;
using RenneLia.InventoryForms.SalesForm;
using RenneLia.UI;
using RenneLia.InventoryForms.StockForms;
using RenneLia.UserManagementControls;
using System.IO;
using RenneLia.Common;
using RenneLia.Common.Settings;
using System.Reflection;
using System.Diagnostics;
using RenneLia.ChatForms;
using RenneLia.ReportForms.ProductReports.Lists;
using RenneLia.ReportForms.FinancialReports.CostCenterReports;
using RenneLia.ReportForms.FinancialReports.TaxReports;
using RenneLia.ConfigurationForms;
using RenneLia.Utility.AlertUI;
using EasyTabs;
using Oranikle.ReportDesigner;
using RenneLia.EventArguments;

namespace RenneLia
{
    /// <summary>
    /// Every member is static, so the two dictionaries act as one registry for the whole process.
    /// The two report-designer keys open windows that never enter this registry.
    /// </summary>
    public class clsWindowManager
    {

        #region Private Members

        /// <summary>
        /// This Dictionary is used for the Tabs and Form Instances
        /// </summary>
        static Dictionary<WindowInstances, TitleBarTab> windowTabs = new Dictionary<WindowInstances, TitleBarTab>();

        /// <summary>
        /// The Dictionary is used for all the Form instances
        /// </summary>
        static Dictionary<WindowInstances, Form> windowForms = new Dictionary<WindowInstances, Form>();

        /// <summary>
        /// Folder, relative to the directory of the running assembly, where OpenWindow looks for
        /// the BI report designer executable. Path.Combine joins the assembly directory, this
        /// folder and BIReportDesignerName in that order.
        /// </summary>
        const string ReportFilePath = "ReportFiles\\BI\\Projects";
        /// <summary>
        /// File name of the external BI report designer. If no file by this name exists in the
        /// ReportFilePath folder, the BIReportDesigner key starts nothing.
        /// </summary>
        const string BIReportDesignerName = "RenneLia.BIReportDesigner.exe";

        #endregion

        /// <summary>
        /// Chooses how OpenWindow hosts forms. False, the default for a static bool, puts each form
        /// in a TitleBarTab of clsUIGlobalVariables.Window and records the tab in windowTabs. True
        /// shows the form in MainMDI.DockContainer and records no tab. The flag is read on every
        /// call, so it should be set before the first window opens.
        /// </summary>
        public static bool IsWindowsXPOS { get; set; }

        /// <summary>
        /// Main docking form. It is dereferenced only when IsWindowsXPOS is true, because the
        /// &amp;&amp; in the existence check stops before reaching it in tab mode. It must be
        /// assigned before any window opens in docking mode and may stay null in tab mode.
        /// </summary>
        public static RenneLia.Menu.frmMainMDI MainMDI { get; set; }

        /// <summary>
        /// Creates a new instance of the specified form
        /// </summary>
        /// <param name="instance">Form's Instance type</param>
        /// <returns>Form Created</returns>
        public static object OpenWindow(WindowInstances instance, bool makeActive, bool showCloseButton = false)
        {
            #region Window Existance Check 1

            // check whether the form is already opened
            // If the form is already opened then active that page
            if (windowTabs.ContainsKey(instance) && windowForms.ContainsKey(instance) || IsWindowsXPOS && windowForms.ContainsKey(instance) && MainMDI.DockContainer.Contents.Contains((WeifenLuo.WinFormsUI.Content)windowForms[instance]))
            {
                // The test above reads as (tab and form both tracked) or (docking mode, form
                // tracked, and form still in DockContainer.Contents), because && binds tighter
                // than ||. Docking mode needs the contents check because it records no tab, so
                // WindowClosed leaves its form entry behind. A stale entry fails this test, and a
                // new form is built. When makeActive is false, the existing form is returned
                // without being brought forward.
                if (makeActive && (!IsWindowsXPOS))
                {
                    // In tab mode, selecting the recorded tab of the title-bar window is what
                    // brings an already open form to the front.
                    clsUIGlobalVariables.Window.SelectedTab = windowTabs[instance];
                }
                else if (makeActive && IsWindowsXPOS)
                {
                    // The cast relies on the tracked form being docked content, which the test
                    // above has just confirmed by finding it in DockContainer.Contents.
                    var w = (WeifenLuo.WinFormsUI.Content)windowForms[instance];
                    w.Activate();
                }
                // Returns the existing instance rather than a new one. Callers such as the
                // Get...AlterInstanceByType helpers therefore load their record into whatever form
                // is already open for that key.
                return windowForms[instance];
            }

            #endregion

            #region Creating Windows

            // Holds the form built for the key. Each case that breaks out of the switch assigns
            // it, while the two report-designer cases return before reaching the hosting code.
            BaseWindow winTmp;
            // One case per supported key. A key with no case reaches the default and throws, so a
            // new enum member also needs a case here before it can be opened.
            switch (instance)
            {
                case WindowInstances.MainMenu:
                    // Only the main menu is created maximized. In docking mode the hosting step
                    // below resets WindowState to Normal, so the maximized state holds only in tab
                    // mode.
                    winTmp = new frmMainMenu { WindowState = FormWindowState.Maximized };
                    break;

                case WindowInstances.MainEntry:
                    winTmp = new frmMainEntryMenu();
                    break;

                case WindowInstances.ListCompany:
                    winTmp = new frmListBusiness();
                    break;

                case WindowInstances.Company:
                    winTmp = new frmBusiness();
                    break;

                case WindowInstances.Login:
                    winTmp = new frmLogin();
                    break;

                case WindowInstances.DatabaseConfigurations:
                    winTmp = new frmDatabaseConfigurations();
                    break;

                case WindowInstances.ChangePassword:
                    winTmp = new frmChangePassword();
                    break;

                case WindowInstances.RetrievePassword:
                    winTmp = new frmRetrievePassword();
                    break;

                case WindowInstances.FinancialYear:
                    winTmp = new frmFinancialYear();
                    break;

                case WindowInstances.FinancialYearSelect:
                    winTmp = new frmListFinancialYear();
                    break;

                case WindowInstances.BusinessAdvance:
                    winTmp = new frmBusinessConfig();
                    break;

                case WindowInstances.AccountGroup:
                    winTmp = new frmAccountGroup();
                    break;

                case WindowInstances.AccountGroupList:
                    winTmp = new frmAccountGroupList();
                    break;

                case WindowInstances.ListReportPreview:
                    winTmp = new frmListPreview();
                    break;

                case WindowInstances.ReportPreview:
                    winTmp = new frmReportPreview();
                    break;

                case WindowInstances.Help:
                    winTmp = new frmHelp();
                    break;

                case WindowInstances.OtherAccount:
                    // Four keys share frmAccount and differ only in the account type passed in.
                    // GetAccountAlterInstanceByType chooses among these same four keys by account
                    // type.
                    winTmp = new frmAccount(Enums.AccountTypeEnum.Other);
                    break;

                case WindowInstances.SundryDebtors:
                    winTmp = new frmAccount(Enums.AccountTypeEnum.SundryDebtors);
                    break;

                case WindowInstances.SundryCreditors:
                    winTmp = new frmAccount(Enums.AccountTypeEnum.SundryCreditors);
                    break;

                case WindowInstances.BankAccount:
                    winTmp = new frmAccount(Enums.AccountTypeEnum.BankAccount);
                    break;

                case WindowInstances.MultipleAccount:
                    winTmp = new frmMultipleAccount();
                    break;

                case WindowInstances.AccountList:
                    winTmp = new frmAccountList();
                    break;

                case WindowInstances.CostCenterMaster:
                    winTmp = new RenneLia.InventoryForms.frmCostCenter();
                    break;

                case WindowInstances.CostCenterCategory:
                    winTmp = new RenneLia.InventoryForms.frmCostCategory();
                    break;

                case WindowInstances.ManageUser:
                    winTmp = new frmManageUser();
                    break;

                case WindowInstances.UserList:
                    winTmp = new frmUserList();
                    break;

                case WindowInstances.Payment:
                    // Nine keys, Payment through Sales_Return, share frmVoucher, each passing its
                    // own voucher type and matching key. Because each has its own key, a payment
                    // and a receipt window can be open together, while a second request for
                    // payment reuses the first.
                    winTmp = new frmVoucher(Enums.VoucherTypeEnum.Payment, RenneLia.WindowManager.WindowInstances.Payment);
                    break;

                case WindowInstances.Receipt:
                    winTmp = new frmVoucher(Enums.VoucherTypeEnum.Receipt, RenneLia.WindowManager.WindowInstances.Receipt);
                    break;

                case WindowInstances.Journal:
                    winTmp = new frmVoucher(Enums.VoucherTypeEnum.Journal, RenneLia.WindowManager.WindowInstances.Journal);
                    break;

                case WindowInstances.Bank_Deposit:
                    winTmp = new frmVoucher(Enums.VoucherTypeEnum.Bank_Deposit, RenneLia.WindowManager.WindowInstances.Bank_Deposit);
                    break;

                case WindowInstances.Bank_Withdrawal:
                    winTmp = new frmVoucher(Enums.VoucherTypeEnum.Bank_Withdrawal, RenneLia.WindowManager.WindowInstances.Bank_Withdrawal);
                    break;

                case WindowInstances.Purchase:
                    winTmp = new frmVoucher(Enums.VoucherTypeEnum.Purchase, RenneLia.WindowManager.WindowInstances.Purchase);
                    break;

                case WindowInstances.Purchase_Return:
                    winTmp = new frmVoucher(Enums.VoucherTypeEnum.Purchase_Return, RenneLia.WindowManager.WindowInstances.Purchase_Return);
                    break;

                case WindowInstances.Sales:
                    winTmp = new frmVoucher(Enums.VoucherTypeEnum.Sales, RenneLia.WindowManager.WindowInstances.Sales);
                    break;

                case WindowInstances.Sales_Return:
                    winTmp = new frmVoucher(Enums.VoucherTypeEnum.Sales_Return, RenneLia.WindowManager.WindowInstances.Sales_Return);
                    break;

                case WindowInstances.VoucherList:
                    winTmp = new frmVoucherList();
                    break;

                case WindowInstances.Ledger:
                    winTmp = new RenneLia.ReportForms.Ledgers.frmAccountLedgerReport();
                    break;

                case WindowInstances.SelectAccount:
                    // SelectAccount is created without BindAccount, unlike the book, register and
                    // ledger keys below.
                    winTmp = new frmSelectAccount(clsWindowManager.WindowInstances.SelectAccount);
                    break;

                case WindowInstances.Cash_Book:
                    // Each book, register and ledger key builds frmSelectAccount with its own key
                    // and calls BindAccount before the form is hosted.
                    var frmCash = new frmSelectAccount(clsWindowManager.WindowInstances.Cash_Book);
                    frmCash.BindAccount();
                    winTmp = frmCash;
                    break;

                case WindowInstances.Bank_Book:
                    var frmBank = new frmSelectAccount(clsWindowManager.WindowInstances.Bank_Book);
                    frmBank.BindAccount();
                    winTmp = frmBank;
                    break;

                case WindowInstances.PurchageBook:
                    var frmPBook = new frmSelectAccount(clsWindowManager.WindowInstances.PurchageBook);
                    frmPBook.BindAccount();
                    winTmp = frmPBook;
                    break;

                case WindowInstances.SalesBook:
                    var frmSBook = new frmSelectAccount(clsWindowManager.WindowInstances.SalesBook);
                    frmSBook.BindAccount();
                    winTmp = frmSBook;
                    break;

                case WindowInstances.Purchage_Return_Register:
                    var frmPRBook = new frmSelectAccount(clsWindowManager.WindowInstances.Purchage_Return_Register);
                    frmPRBook.BindAccount();
                    winTmp = frmPRBook;
                    break;

                case WindowInstances.Sales_Return_Register:
                    var frmSRBook = new frmSelectAccount(clsWindowManager.WindowInstances.Sales_Return_Register);
                    frmSRBook.BindAccount();
                    winTmp = frmSRBook;
                    break;

                case WindowInstances.Journal_Register:
                    var frmJBook = new frmSelectAccount(clsWindowManager.WindowInstances.Journal_Register);
                    frmJBook.BindAccount();
                    winTmp = frmJBook;
                    break;

                case WindowInstances.Sundry_Debtors_Ledger:
                    var frmSDL = new frmSelectAccount(clsWindowManager.WindowInstances.Sundry_Debtors_Ledger);
                    frmSDL.BindAccount();
                    winTmp = frmSDL;
                    break;

                case WindowInstances.Sundry_Creditors_Ledger:
                    var frmSCL = new frmSelectAccount(clsWindowManager.WindowInstances.Sundry_Creditors_Ledger);
                    frmSCL.BindAccount();
                    winTmp = frmSCL;
                    break;

                case WindowInstances.Other_Ledger:
                    var frmOL = new frmSelectAccount(clsWindowManager.WindowInstances.Other_Ledger);
                    frmOL.BindAccount();
                    winTmp = frmOL;
                    break;

                case WindowInstances.Day_Book:
                    // Uses the same form class as Ledger but loads the day book at once.
                    // DateTime.Now.Date keeps today's date with the time part set to 00:00, so a
                    // call at 15:40 passes today at midnight.
                    var frmDayBook = new RenneLia.ReportForms.Ledgers.frmAccountLedgerReport();
                    winTmp = frmDayBook;
                    frmDayBook.LoadDayBook(System.DateTime.Now.Date);
                    break;

                case WindowInstances.Trial_Balance:
                    winTmp = new RenneLia.ReportForms.FinancialReports.frmTrialBalance();
                    break;

                case WindowInstances.Profit_And_Loss:
                    winTmp = new RenneLia.ReportForms.FinancialReports.frmProfitLoss();
                    break;

                case WindowInstances.Balance_Sheet:
                    winTmp = new RenneLia.ReportForms.FinancialReports.frmBalanceSheet();
                    break;

                case WindowInstances.Product:
                    winTmp = new RenneLia.InventoryForms.frmProduct();
                    break;

                case WindowInstances.Unit:
                    winTmp = new RenneLia.InventoryForms.frmUnit();
                    break;

                case WindowInstances.Product_Group:
                    winTmp = new RenneLia.InventoryForms.frmProductGroup();
                    break;

                case WindowInstances.Color:
                    winTmp = new RenneLia.InventoryForms.frmColor();
                    break;

                case WindowInstances.Size:
                    winTmp = new RenneLia.InventoryForms.frmSize();
                    break;

                case WindowInstances.SalesMan:
                    winTmp = new RenneLia.InventoryForms.frmSalesMan();
                    break;

                case WindowInstances.ProductCategory:
                    winTmp = new RenneLia.InventoryForms.frmProductCategory();
                    break;

                case WindowInstances.Godown:
                    winTmp = new RenneLia.InventoryForms.frmGodown();
                    break;

                case WindowInstances.Manufacturer:
                    winTmp = new RenneLia.InventoryForms.frmMFD();
                    break;

                case WindowInstances.SelectMaster:
                    winTmp = new frmSelectMaster();
                    break;

                case WindowInstances.ProductConfigurations:
                    winTmp = new frmProductConfig();
                    break;

                case WindowInstances.ProductList:
                    winTmp = new frmProductList();
                    break;

                case WindowInstances.Purchase_Inventory:
                    winTmp = new RenneLia.InventoryForms.Purchase.frmPurchase();
                    break;

                case WindowInstances.Purchase_Inventory_List:
                    winTmp = new frmPurchaseList();
                    break;

                case WindowInstances.Sales_Inventory:
                    winTmp = new RenneLia.InventoryForms.SalesForm.frmSales();
                    break;

                case WindowInstances.PurchaseConfigurations:
                    winTmp = new frmPurchaseConfig();
                    break;

                case WindowInstances.PurchaseReturnConfigurations:
                    winTmp = new frmPurchaseReturnConfig();
                    break;

                case WindowInstances.SalesReturnConfigurations:
                    winTmp = new frmSalesReturnConfig();
                    break;

                case WindowInstances.Sales_Inventory_List:
                    winTmp = new frmSalesList();
                    break;

                case WindowInstances.Product_Stock_Summary:
                    winTmp = new frmProductStockSummary();
                    break;

                case WindowInstances.Product_Ledger:
                    // Product_Ledger opens this form without loading anything.
                    // Product_Ledger_Display below builds the same form and calls RefreshReport
                    // before it is hosted.
                    var frmLedger = new frmProductLedger();
                    winTmp = frmLedger;
                    break;

                case WindowInstances.Product_Ledger_Display:
                    var frmLedger1 = new frmProductLedger();
                    winTmp = frmLedger1;
                    frmLedger1.RefreshReport();
                    break;

                case WindowInstances.SalesInvoicePreview:
                    var frmSalesInvoicePreview = new frmSalesInvoicePreview();
                    winTmp = frmSalesInvoicePreview;
                    break;

                case WindowInstances.Stock_Journal:
                    winTmp = new RenneLia.InventoryForms.frmStockJournal();
                    break;

                case WindowInstances.Stock_Journal_List:
                    winTmp = new frmStockJournalList();
                    break;

                case WindowInstances.Ledger_Summary:
                    var frmGroupLedgerSummary = new frmGroupLedgerSummaryReport();
                    winTmp = frmGroupLedgerSummary;
                    break;

                case WindowInstances.ManageVoucher_Type:
                    winTmp = new frmVoucherType();
                    break;

                case WindowInstances.Physical_Stock:
                    winTmp = new RenneLia.InventoryForms.StockForms.frmPhysicalStock();
                    break;

                case WindowInstances.Physical_Stock_List:
                    winTmp = new frmPhysicalStockList();
                    break;

                case WindowInstances.BankReconcile:
                    winTmp = new RenneLia.AccountForms.frmBankReconcile();
                    break;

                case WindowInstances.Debtor_Balance_List:
                    var frmGroupLedgerSummary1 = new frmGroupLedgerSummaryReport();
                    // The sundry debtors group is looked up by its system-defined id through the
                    // BAL, which is scoped by the current user, business and year in
                    // GlobalVariables. The group's id and name are then passed to
                    // LoadLedgerSummary. Ledger_Summary opens the same form without loading a
                    // group.
                    var sundryDebtor = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetAccountGroupBySystemDefinedId(Enums.AccountGroupSystemIdEnum.SundryDebtors);
                    frmGroupLedgerSummary1.LoadLedgerSummary(sundryDebtor.GroupId, sundryDebtor.GroupName);
                    winTmp = frmGroupLedgerSummary1;
                    break;

                case WindowInstances.Creditor_Balance_List:
                    var frmGroupLedgerSummary2 = new frmGroupLedgerSummaryReport();
                    // Same steps as the debtor list, but for the system-defined sundry creditors
                    // group.
                    var sundryCreditor = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetAccountGroupBySystemDefinedId(Enums.AccountGroupSystemIdEnum.SundryCreditors);
                    frmGroupLedgerSummary2.LoadLedgerSummary(sundryCreditor.GroupId, sundryCreditor.GroupName);
                    winTmp = frmGroupLedgerSummary2;
                    break;

                case WindowInstances.MonthlyAccountLedgerReport:
                    winTmp = new frmMonthlyAccountLedgerReport();
                    break;

                case WindowInstances.SalesConfiguration:
                    winTmp = new frmSalesConfig();
                    break;

                case WindowInstances.PurchaseReturn_Inventory:
                    winTmp = new frmPurchaseReturn();
                    break;

                case WindowInstances.PurchaseReturn_Inventory_List:
                    winTmp = new frmPurchaseReturnList();
                    break;

                case WindowInstances.SalesReturn_Inventory:
                    winTmp = new frmSalesReturn();
                    break;

                case WindowInstances.SalesReturn_Inventory_List:
                    winTmp = new frmSalesReturnList();
                    break;

                case WindowInstances.PendingBills:
                    winTmp = new frmPendingBills();
                    break;

                case WindowInstances.Dashboard:
                    winTmp = new RenneLia.ReportForms.frmDashboard();
                    break;

                case WindowInstances.ProductPurchaseRegister:
                    // Four register keys share frmProductRegister and differ only in
                    // ProductRegisterType, which the object initializer sets right after
                    // construction.
                    winTmp = new frmProductRegister() { ProductRegisterType = frmProductRegister.ProductRegisterTypeEnum.ProductPurchaseRegister };
                    break;

                case WindowInstances.ProductSalesRegister:
                    winTmp = new frmProductRegister() { ProductRegisterType = frmProductRegister.ProductRegisterTypeEnum.ProductSalesRegister };
                    break;

                case WindowInstances.ProductPurchaseReturnRegister:
                    winTmp = new frmProductRegister() { ProductRegisterType = frmProductRegister.ProductRegisterTypeEnum.ProductPurchaseReturnRegister };
                    break;

                case WindowInstances.ProductSalesReturnRegister:
                    winTmp = new frmProductRegister() { ProductRegisterType = frmProductRegister.ProductRegisterTypeEnum.ProductSalesReturnRegister };
                    break;

                case WindowInstances.ProductRepairing:
                    winTmp = new RenneLia.InventoryForms.StockForms.frmRepaire();
                    break;

                    case WindowInstances.ReportDesigner:
                        // The report designer is neither hosted nor tracked. It runs as a modal
                        // dialog and OpenWindow returns null, so each call opens a new designer
                        // and callers must not cast the result.
                        var frm = new DesignerForm();
                        frm.WindowState = FormWindowState.Maximized;
                        // HideSQLConnection and DefaultParameters are set through the DesignerForm
                        // type, so they are static and stay in effect for every later designer in
                        // this process.
                        DesignerForm.HideSQLConnection = true;
                        List<ReportParm> defaultParms = new List<ReportParm>();
                        // Seven default report parameters carry the session context. BusinessId
                        // and YearId have AllowBlank false while the others allow blank, all seven
                        // allow null, and only the two year dates are typed as DateTime.
                        defaultParms.Add(new ReportParm("BusinessName") { AllowBlank = true, AllowNull = true });
                        defaultParms.Add(new ReportParm("FinancialYear") { AllowBlank = true, AllowNull = true });
                        defaultParms.Add(new ReportParm("UserFullName") { AllowBlank = true, AllowNull = true });
                        defaultParms.Add(new ReportParm("BusinessId") { AllowBlank = false, AllowNull = true });
                        defaultParms.Add(new ReportParm("YearId") { AllowBlank = false, AllowNull = true });
                        defaultParms.Add(new ReportParm("YearStartDate") { AllowBlank = true , AllowNull= true, DataType = "DateTime"});
                        defaultParms.Add(new ReportParm("YearEndDate") { AllowBlank = true , AllowNull= true, DataType = "DateTime"});

                        DesignerForm.DefaultParameters = defaultParms;
                        // ShowDialog blocks until the designer is closed, so OpenWindow does not
                        // return before then.
                        frm.ShowDialog();
                        return null;

                        case WindowInstances.BIReportDesigner:
                        // Builds the designer path from the folder of the running assembly. For an
                        // assembly in folder D the result is
                        // D\ReportFiles\BI\Projects\RenneLia.BIReportDesigner.exe.
                        var repDesignerPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                        repDesignerPath = Path.Combine(repDesignerPath, ReportFilePath);
                        repDesignerPath = Path.Combine(repDesignerPath, BIReportDesignerName);
                        // If the file is absent, nothing is started and the call still returns
                        // null.
                        if (File.Exists(repDesignerPath))
                        {
                            // WaitForExit blocks the calling thread until the external designer
                            // exits. Like ReportDesigner, this key is never recorded in the
                            // dictionaries.
                            Process.Start(repDesignerPath).WaitForExit();
                        }
                        return null;

                case WindowInstances.CustomReportViewer:
                    winTmp = new frmCustomReportPreview();
                    break;

                case WindowInstances.Repaire_List:
                    winTmp = new frmRepaireList();
                    break;

                case WindowInstances.RepairePending:
                    winTmp = new frmRepairePending();
                    break;

                case WindowInstances.PriceList:
                    winTmp = new frmPriceList();
                    break;

                case WindowInstances.GodownProductStock:
                    winTmp = new frmGodownStockList();
                    break;

                case WindowInstances.ExpiredProductStock:
                    winTmp = new frmExpiredProductStockList();
                    break;

                case WindowInstances.ProductBatchStock:
                    winTmp = new frmProductBatchList();
                    break;

                case WindowInstances.ReorderLevelStock:
                    winTmp = new frmReorderStockList();
                    break;

                case WindowInstances.MinOrderLevelStock:
                    winTmp = new frmMinOrderLevelStockList();
                    break;

                case WindowInstances.POSSales:
                   winTmp = new frmSalesPOS();
                    break;

                case WindowInstances.SchemeMaster:
                    winTmp = new RenneLia.InventoryForms.frmSchemeMaster();
                    break;

                case WindowInstances.AlertConfiguration:
                    winTmp = new frmAlertConfig();
                    // AlertConfiguration is the only key whose close is handled in this class. The
                    // handler drops the key from the dictionaries and then reloads all
                    // configurations.
                    winTmp.FormClosedCompleted += new EventHandler<WindowCloseEventArgs>(windowAlert_FormClosedCompleted);
                    break;


                case WindowInstances.PurchaseInvoicePreview:
                    winTmp = new frmPurchaseInvoicePreview();
                    break;

                case WindowInstances.PurchaseReturnInvoicePreview:
                    winTmp = new frmPurReturnInvoicePreview();
                    break;

                case WindowInstances.StockJournlInvoicePreview:
                    winTmp = new frmStkJournalPreview();
                    break;

                case  WindowInstances.SalesReturnInvoicePreview:
                    winTmp = new frmSalesReturnInvoicePreview();
                    break;
                case WindowInstances.VoucherInvoicePreview:
                    winTmp = new frmVoucherPreview();
                    break;

                case WindowInstances.SchemeList:
                    var frmSchemePrice = new RenneLia.InventoryForms.frmSchemeList();
                    winTmp = frmSchemePrice;
                    break;

                case WindowInstances.ProductPurchaseDetail:
                    // Two detail keys share frmProductPurchaseSalesRegister and set
                    // ProductRegisterType to Purchase or Sales after construction.
                    var frmPurchaseDetail = new frmProductPurchaseSalesRegister();
                    frmPurchaseDetail.ProductRegisterType = frmProductPurchaseSalesRegister.ProductRegisterTypeEnum.Purchase;
                    winTmp = frmPurchaseDetail;
                    break;

                case WindowInstances.ProductSalesDetail:
                    frmProductPurchaseSalesRegister frmSalesDetail = new frmProductPurchaseSalesRegister();
                    frmSalesDetail.ProductRegisterType = frmProductPurchaseSalesRegister.ProductRegisterTypeEnum.Sales;
                    winTmp = frmSalesDetail;
                    break;

                case WindowInstances.TaxComputationSummary:
                    winTmp = new frmTaxComputationSummary();
                    break;

                case WindowInstances.TaxComputationDetail:
                    winTmp = new frmTaxComputationDetails();
                    break;

                case WindowInstances.ProductBatch:
                    winTmp = new RenneLia.InventoryForms.frmProductBatch();
                    break;

                    case WindowInstances.SalesManSummaryReport:
                    winTmp = new RenneLia.ReportForms.OtherReports.frmSalesManSummaryReport();
                    break;

                    case WindowInstances.SalesManReport:
                    winTmp = new RenneLia.ReportForms.OtherReports.frmSalesManReport();
                    break;

                    case WindowInstances.PrintBarCode:
                    winTmp = new RenneLia.ReportForms.ProductReports.Lists.frmPrintProductBarCode();
                    break;

                case WindowInstances.CostCategorySummaryReport:
                    winTmp = new frmCostCategorySummary();
                    break;

                case WindowInstances.CostCenterReport:
                    winTmp = new frmCostCenterReport();
                    break;

                case WindowInstances.VoucherPrintConfigurations:
                    winTmp = new RenneLia.ConfigurationForms.frmAccVoucherPrintConfig();
                    break;

                case WindowInstances.BuyerDiscount:
                    winTmp = new RenneLia.InventoryForms.frmBuyerDiscount();
                    break;

                case WindowInstances.BusinessExciseDetail:
                    winTmp = new RenneLia.ConfigurationForms.frmBusinessExcise();
                    break;

                case WindowInstances.RegenrateSalesBillNumber:
                    winTmp = new RenneLia.InventoryForms.SalesForm.frmResetSalesBillNumber();
                    break;

                case WindowInstances.ChatWindow:
                    winTmp = new RenneLia.ChatForms.frmChatMainWindow();
                    break;


                case WindowInstances.SalesRegister:
                    winTmp = new RenneLia.Reports.frmSalesRegister();
                    break;

                case WindowInstances.PurchaseRegister:
                    winTmp = new RenneLia.Reports.frmPurchaseRegister();
                    break;

                default:
                    // Reached by any key without a case above. The exception type is
                    // NullReferenceException, so callers that catch by type must catch that one.
                    throw new System.NullReferenceException();
            }
            #endregion

            #region Creating Window

            // If the App is running in the Windows 7 or Above USE EASY TABS
            // else Use Docking Windows
            if (!IsWindowsXPOS)
            {
                // Tab mode: a new TitleBarTab is created with the title-bar window as its parent
                // and the form as its content. ShowCloseButton comes from the caller and defaults
                // to false.
                var eachTab = new TitleBarTab(clsUIGlobalVariables.Window);
                eachTab.Content = winTmp;
                eachTab.ShowCloseButton = showCloseButton;

                // Add the New Tag
                if (!windowTabs.ContainsKey(instance))
                {
                    // Only the first tab recorded for a key is kept. If windowTabs already holds
                    // one, it stays in place and this tab is not recorded.
                    windowTabs.Add(instance, eachTab);
                }

                // Add the Tag to window if it does not exist, Else Show
                if (!clsUIGlobalVariables.Window.Tabs.Contains(eachTab))
                {
                    // The added tab becomes the selected tab only when makeActive is true;
                    // otherwise the current tab stays selected.
                    clsUIGlobalVariables.Window.Tabs.Add(eachTab);
                    if (makeActive)
                    {
                        clsUIGlobalVariables.Window.SelectedTab = eachTab;
                    }
                }
                else
                {
                    // A tab already in the collection is selected whatever makeActive says.
                    clsUIGlobalVariables.Window.SelectedTab = eachTab;
                }
            }
            else
            {
                // Docking mode: the form is reset to Normal state, which also overrides the
                // maximized main menu, and shown into the dock container. No tab is created or
                // recorded.
                winTmp.WindowState = FormWindowState.Normal;
                winTmp.Show(MainMDI.DockContainer);
            }


            // The form is recorded for the key in both modes. The replace branch covers a
            // docking-mode entry that WindowClosed left behind, which Dictionary.Add would reject
            // with an ArgumentException.
            if (!windowForms.ContainsKey(instance))
            {
                windowForms.Add(instance, winTmp);
            }
            else
            {
                windowForms[instance] = winTmp;
            }

            #endregion

            // Returns the new form as object. The alter helpers cast it to the concrete form class
            // of the key they asked for.
            return winTmp;

        }

        /// <summary>
        /// Close handler attached only to the alert-configuration window. It first detaches itself
        /// from the closing form, then drops the AlertConfiguration key so the next OpenWindow
        /// builds a new form, and finally reloads all configurations through frmMainEntryMenu.
        /// </summary>
        static void windowAlert_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // Unsubscribing with a new delegate for the same static method removes the earlier
            // subscription, because delegates to the same static method compare equal.
            e.Form.FormClosedCompleted -= new EventHandler<WindowCloseEventArgs>(windowAlert_FormClosedCompleted);
            // In docking mode windowTabs has no entry for this key, so this removes nothing and
            // the form entry stays until OpenWindow replaces it.
            WindowClosed(WindowInstances.AlertConfiguration);
            RenneLia.Menu.frmMainEntryMenu.LoadAllConfigurations();
        }

        /// <summary>
        /// Opens the window that edits an existing voucher, chosen by the parent type of
        /// voucherTypeId. Purchase, sales and their returns use the account voucher window only
        /// when the business does not maintain inventory. Otherwise, and for any parent type not
        /// listed, the call passes to GetInventoryVoucherAlterInstanceByType. Receipt, payment,
        /// journal, bank deposit and bank withdrawal always use the account voucher window.
        /// </summary>
        public static RenneLia.BaseWindow GetAccountVoucherAlterInstanceByType(short voucherTypeId, Guid voucherId)
        {
            // The BAL is scoped by the session's user, business and year from GlobalVariables.
            // GetVoucherParentType turns voucherTypeId into the VoucherTypeEnum value that the
            // switch branches on.
            SystemOperationsBAL systemBAL = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            var parentVoucherType = systemBAL.GetVoucherParentType(voucherTypeId);
            frmVoucher frmVoucher;
            switch (parentVoucherType)
            {
                case Enums.VoucherTypeEnum.Purchase:
                    // Example: a sales voucher in a business with ManitainInventory false opens
                    // the frmVoucher of the Sales key. With ManitainInventory true, the same
                    // voucher opens in frmSales through the inventory helper.
                    if (!SettingVariables.Business.ManitainInventory)
                    {
                        frmVoucher = (frmVoucher)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.Purchase, true);
                    }
                    else
                    {
                        return GetInventoryVoucherAlterInstanceByType(voucherTypeId, voucherId);
                    }
                    break;
                case Enums.VoucherTypeEnum.Sales:
                    if (!SettingVariables.Business.ManitainInventory)
                    {
                        frmVoucher = (frmVoucher)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.Sales, true);
                    }
                    else
                    {
                        return GetInventoryVoucherAlterInstanceByType(voucherTypeId, voucherId);
                    }
                    break;
                case Enums.VoucherTypeEnum.Receipt:
                    frmVoucher = (frmVoucher)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.Receipt, true);
                    break;
                case Enums.VoucherTypeEnum.Payment:
                    frmVoucher = (frmVoucher)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.Payment, true);
                    break;
                case Enums.VoucherTypeEnum.Purchase_Return:
                    if (!SettingVariables.Business.ManitainInventory)
                    {
                        frmVoucher = (frmVoucher)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.Purchase_Return, true);
                    }
                    else
                    {
                        return GetInventoryVoucherAlterInstanceByType(voucherTypeId, voucherId);
                    }
                    break;
                case Enums.VoucherTypeEnum.Sales_Return:
                    if (!SettingVariables.Business.ManitainInventory)
                    {
                        frmVoucher = (frmVoucher)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.Sales_Return, true);
                    }
                    else
                    {
                        return GetInventoryVoucherAlterInstanceByType(voucherTypeId, voucherId);
                    }
                    break;
                case Enums.VoucherTypeEnum.Bank_Deposit:
                    frmVoucher = (frmVoucher)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.Bank_Deposit, true);
                    break;
                case Enums.VoucherTypeEnum.Bank_Withdrawal:
                    frmVoucher = (frmVoucher)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.Bank_Withdrawal, true);
                    break;
                case Enums.VoucherTypeEnum.Journal:
                    frmVoucher = (frmVoucher)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.Journal, true);
                    break;
                default:
                    // Any other parent type, such as Stock or Stock_Journal, goes to the inventory
                    // helper, which throws for any type it does not handle either.
                    return GetInventoryVoucherAlterInstanceByType(voucherTypeId, voucherId);

            }
            // CloseAfterSave is set before LoadVoucher. Because OpenWindow returns an already open
            // window for the key, this loads the voucher into that window and sets the flag on it
            // as well.
            frmVoucher.CloseAfterSave = true;
            frmVoucher.LoadVoucher(voucherId);
            return frmVoucher;
        }

        /// <summary>
        /// Opens the inventory window for an existing voucher and loads the voucher into it. The
        /// parent type is looked up again here, so a call delegated from
        /// GetAccountVoucherAlterInstanceByType queries the BAL twice for the same type id. Each
        /// case opens its key with makeActive true, casts the result to that key's form class,
        /// loads the record and then sets CloseAfterSave.
        /// </summary>
        public static RenneLia.BaseWindow GetInventoryVoucherAlterInstanceByType(short voucherTypeId, Guid voucherId)
        {
            SystemOperationsBAL systemBAL = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            var parentVoucherType = systemBAL.GetVoucherParentType(voucherTypeId);

            switch (parentVoucherType)
            {
                case Enums.VoucherTypeEnum.Purchase:
                    // Example: a purchase parent type opens Purchase_Inventory, reusing the open
                    // purchase form if there is one, and LoadPurchase fills it with the voucher.
                    // Here the flag is set after loading; the account helper sets it before.
                    var frmPur = (RenneLia.InventoryForms.Purchase.frmPurchase)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.Purchase_Inventory, true);
                    frmPur.LoadPurchase(voucherId);
                    frmPur.CloseAfterSave = true;
                    return frmPur;

                case Enums.VoucherTypeEnum.Sales:
                    var frmSales = (RenneLia.InventoryForms.SalesForm.frmSales)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.Sales_Inventory, true);
                    frmSales.LoadSales(voucherId);
                    frmSales.CloseAfterSave = true;
                    return frmSales;

                case Enums.VoucherTypeEnum.Stock:
                    // For the Stock parent type, the id is passed to LoadProduct in the Product
                    // window.
                    var frmProd = (RenneLia.InventoryForms.frmProduct)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.Product, true);
                    frmProd.LoadProduct(voucherId);
                    frmProd.CloseAfterSave = true;
                    return frmProd;

                case Enums.VoucherTypeEnum.Stock_Journal:
                    var frmStkJournal = (RenneLia.InventoryForms.frmStockJournal)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.Stock_Journal, true);
                    frmStkJournal.LoadRecord(voucherId);
                    frmStkJournal.CloseAfterSave = true;
                    return frmStkJournal;

                case Enums.VoucherTypeEnum.Physical_Stock:
                    var frmPhyStk = (RenneLia.InventoryForms.StockForms.frmPhysicalStock)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.Physical_Stock, true);
                    frmPhyStk.LoadPhysicalStock(voucherId);
                    frmPhyStk.CloseAfterSave = true;
                    return frmPhyStk;

                case Enums.VoucherTypeEnum.Purchase_Return:
                    var frmPurReturn = (frmPurchaseReturn)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.PurchaseReturn_Inventory, true);
                    frmPurReturn.LoadPurchaseReturn(voucherId);
                    frmPurReturn.CloseAfterSave = true;
                    return frmPurReturn;

                case Enums.VoucherTypeEnum.Sales_Return:
                    var frmSalesReturn = (frmSalesReturn)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.SalesReturn_Inventory, true);
                    frmSalesReturn.LoadSalesReturn(voucherId);
                    frmSalesReturn.CloseAfterSave = true;
                    return frmSalesReturn;

                default:
                    // Parent types outside these seven cases, including Receipt, Payment, Journal
                    // and the bank types, throw here. The account helper handles those types
                    // itself, so they reach this line only through a direct call.
                    throw new Exception("Invalid screen instance");
            }

        }

        /// <summary>
        /// Open the Account Window With the account type and Account Id
        /// </summary>
        /// <param name="accountType">Type of Account</param>
        /// <param name="accountId">Id of the account to load</param>
        /// <returns>Opened Form</returns>
        public static RenneLia.AccountForms.frmAccount GetAccountAlterInstanceByType(Enums.AccountTypeEnum accountType, Guid accountId)
        {
            // Any account type other than SundryDebtors, SundryCreditors and BankAccount opens the
            // OtherAccount key. CloseAfterSave is set before LoadAccount. Because OpenWindow
            // reuses an open window for the key, an account form already open for that type
            // receives the new account.
            RenneLia.AccountForms.frmAccount frmAccount;
            if (accountType == RenneLia.Enums.AccountTypeEnum.SundryDebtors)
            {
                frmAccount = (RenneLia.AccountForms.frmAccount)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.SundryDebtors, true);
            }
            else if (accountType == RenneLia.Enums.AccountTypeEnum.SundryCreditors)
            {
                frmAccount = (RenneLia.AccountForms.frmAccount)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.SundryCreditors, true);
            }
            else if (accountType == RenneLia.Enums.AccountTypeEnum.BankAccount)
            {
                frmAccount = (RenneLia.AccountForms.frmAccount)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.BankAccount, true);
            }
            else
            {
                frmAccount = (RenneLia.AccountForms.frmAccount)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.OtherAccount, true);
            }
            frmAccount.CloseAfterSave = true;
            frmAccount.LoadAccount(accountId);
            return frmAccount;
        }

        /// <summary>
        /// Drops a key from both dictionaries so the next OpenWindow for it builds a new form.
        /// Removal happens only when windowTabs holds the key, and a key that is not tracked is
        /// ignored. In docking mode no tab is recorded, so nothing is removed, and OpenWindow's
        /// DockContainer check detects the closed form instead.
        /// </summary>
        public static void WindowClosed(WindowInstances instance)
        {
            if (windowTabs.ContainsKey(instance))
            {
                windowTabs.Remove(instance);
                windowForms.Remove(instance);
            }
        }

        #region Window Instances

        /// <summary>
        /// Keys for OpenWindow and both dictionaries. Values count up by one from each explicit
        /// assignment, so inserting a member shifts the value of every member after it up to the
        /// next explicit assignment.
        /// </summary>
        public enum WindowInstances
        {
            /// <summary>
            /// Starting at 1 means no member has the value 0. A default, unassigned WindowInstances
            /// value therefore matches no case and reaches OpenWindow's default.
            /// </summary>
            MainMenu = 1,
            MainEntry,
            #region Administration 
            ListCompany,
            Company,
            Login,
            DatabaseConfigurations,
            ChangePassword,
            RetrievePassword,
            FinancialYear,
            FinancialYearSelect,
            PatientRegistration,
            BusinessAdvance,
            #endregion
            #region Accounts Module
            AccountGroup,
            AccountGroupList,
            ListReportPreview,
            Help,
            OtherAccount,
            SundryDebtors,
            SundryCreditors,
            BankAccount,
            MultipleAccount,
            AccountList,
            #endregion
            
            #region User Management
            ManageUser,
            UserList,
            #endregion 
            #region Vouchers
            AccountSales,
            /// <summary>
            /// The explicit 25 fixes the voucher members: AccountDebitNote 26, AccountCreditNote
            /// 27, then Payment 28, Receipt 29 and Journal 30. Bank_Deposit = 32 leaves 31 unused.
            /// </summary>
            AccountPurchase = 25,
            AccountDebitNote,
            AccountCreditNote,
            Payment,
            Receipt,
            Journal,
            /// <summary>
            /// Bank_Deposit = 32 makes Bank_Withdrawal 33 and Purchase 34, whatever comes before
            /// it.
            /// </summary>
            Bank_Deposit = 32,
            Bank_Withdrawal,
            Purchase,
            Sales,
            Purchase_Return,
            Sales_Return,
            VoucherList,
            
            #endregion
            #region Financials
            Ledger,
            SelectAccount,

            Bank_Book,
            Cash_Book,
            PurchageBook,
            SalesBook,
            Day_Book,

            Purchage_Return_Register,
            Sales_Return_Register,
            Journal_Register,
            Sundry_Debtors_Ledger,
            Sundry_Creditors_Ledger,
            Other_Ledger,

            Trial_Balance,
            Balance_Sheet,
            Profit_And_Loss,
            Trading_Account,
            #endregion
            #region Inventory

            Product,
            Unit,
            Manufacturer,
            Product_Group,
            Godown,

            SelectMaster,

            Color,
            Size,
            ProductCategory,
            ProductConfigurations,
            ProductList,
            Purchase_Inventory,
            Purchase_Inventory_List,
            Sales_Inventory,
            PurchaseConfigurations,
            Sales_Inventory_List,
            Product_Stock_Summary,
            Product_Ledger,
            Product_Ledger_Display,
            SalesInvoicePreview,
            Stock_Journal,
            Ledger_Summary,
            Stock_Journal_List,
            ManageVoucher_Type,
            Physical_Stock,
            Physical_Stock_List,
            BankReconcile,
            Debtor_Balance_List,
            Creditor_Balance_List,
            MonthlyAccountLedgerReport,
            SalesConfiguration,
            PurchaseReturn_Inventory,
            PurchaseReturnConfigurations,
            PurchaseReturn_Inventory_List,
            SalesReturn_Inventory,
            SalesReturnConfigurations,
            SalesReturn_Inventory_List,
            PendingBills,
            Dashboard,
            ProductPurchaseRegister,
            ProductSalesRegister,
            ProductPurchaseReturnRegister,
            ProductSalesReturnRegister,
            ProductRepairing,
            /// <summary>
            /// ReportDesigner and BIReportDesigner are keys that OpenWindow never records; both
            /// launch a designer and return null.
            /// </summary>
            ReportDesigner,
            CustomReportViewer,
            Repaire_List,
            RepairePending,
            PriceList,
            GodownProductStock,
            ExpiredProductStock,
            ProductBatchStock,
            ReorderLevelStock,
            MinOrderLevelStock,
            POSSales,
            SchemeMaster,

            AlertConfiguration,
            PurchaseInvoicePreview,
            VoucherInvoicePreview,
            SchemeList,
            ObjectListviewPreview,
            ProductPurchaseDetail,
            ProductSalesDetail,
            TaxComputationSummary,
            TaxComputationDetail,
            ProductBatch,
            PurchaseReturnInvoicePreview,
            SalesReturnInvoicePreview,
            ReportPreview,
            PrintBarCode,
            SalesMan,
            SalesManSummaryReport,
            CostCenterCategory,
            CostCenterMaster,
            CostCategorySummaryReport,
            BudgetMaster,
            BudgetReport,
            CostCenterReport,
            VoucherPrintConfigurations,
            SalesManReport,
            /// <summary>
            /// The explicit 140 restarts the count, so BusinessExciseDetail is 141,
            /// RegenrateSalesBillNumber 142 and so on, however many members come before.
            /// </summary>
            BuyerDiscount = 140,
            BusinessExciseDetail,
            RegenrateSalesBillNumber,
            ChatWindow,
            SalesRegister,
            PurchaseRegister,
            BIReportDesigner,
            StockJournlInvoicePreview
            #endregion
        }

        #endregion
    }
}
