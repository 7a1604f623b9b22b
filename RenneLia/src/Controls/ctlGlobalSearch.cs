/*
 * Runs two separate name searches, one for accounts and one for products, on background workers as
 * the user types, and shows each result list in its own tab's object list view. Typing three or
 * more characters starts both workers. If a worker is still busy, a pending flag is set, and its
 * completion handler starts it again; because DoWork reads the shared productName and accountName
 * fields when it runs, the restart uses the latest text. Double-clicking a result row opens the
 * ledger window for that product or account. Hiding the control requests cancellation of both
 * workers and lets the parent window close on Escape again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia;
using RenneLia.Alerts.AlertBusinessLayer;
using RenneLia.BAL.Reports;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.CoreControls;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.ReportControls;
using RenneLia.Reports.Entities;
using RenneLia.Reports.Entities.AccountReportEntity;
using RenneLia.Reports.OnScreen.BAL.ProductReports;
using Settings = RenneLia.Common.Settings;

namespace RenneLia.Controls
{
    public partial class ctlGlobalSearch : BaseUserControl
    {
        #region Fields

        /// <summary>
        /// Trimmed search text, written on the UI thread by txtSearch_TextChanged and read by the
        /// DoWork handlers on a worker thread.
        /// </summary>
        private string productName;
        private string accountName;
        private AccountLedgerReportBAL accountLedgerReportBAL;
        private ProductListReportBAL productListReportBAL;
        private BackgroundWorker backgroundWorkerAccount;
        private BackgroundWorker backgroundWorkerProduct;
        /// <summary>
        /// Written by DoWork and bound to the grid by the completion handler; replaced with an
        /// empty list when the query throws.
        /// </summary>
        private List<AccountGlobalSearchEntity> lstAccountGlobalSearchEntity;
        private List<ProductGlobalSearchEntity> lstProductGlobalSearchEntity;
        private ctlCustomObjectListViewControl customObjectListViewProductControl;
        private ctlCustomObjectListViewControl customObjectListViewAccountControl;
        /// <summary>
        /// True when a search was asked for while that worker was still busy; the completion
        /// handler then runs the search once more.
        /// </summary>
        private bool isSearchPendingProduct;
        private bool isSearchPendingAccount;
        #endregion

        #region Constructors

        public ctlGlobalSearch()
        {
            InitializeComponent();
            customObjectListViewProductControl = new ctlCustomObjectListViewControl();
            customObjectListViewAccountControl = new ctlCustomObjectListViewControl();
            // Both report objects are built once with the current user, business and year ids, and
            // those ids are kept for the life of the control.
            accountLedgerReportBAL = new AccountLedgerReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            productListReportBAL = new ProductListReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            this.tabPageProduct.Controls.Add(this.customObjectListViewProductControl);
            this.tabPageAccount.Controls.Add(this.customObjectListViewAccountControl);
            this.customObjectListViewProductControl.Dock = DockStyle.Fill;
            this.customObjectListViewAccountControl.Dock = DockStyle.Fill;
            this.customObjectListViewProductControl.BringToFront();
            this.customObjectListViewAccountControl.BringToFront();
            // Columns are generated from the entity properties; the column names ("Balance",
            // "SalesRate", "BatchNumber" and so on) are matched by the format handlers and the
            // column lookups below.
            Generator.GenerateColumns(customObjectListViewProductControl.OLVListControl, typeof(ProductGlobalSearchEntity));
            Generator.GenerateColumns(customObjectListViewAccountControl.OLVListControl, typeof(AccountGlobalSearchEntity));
            customObjectListViewAccountControl.OLVListControl.RebuildColumns();
            customObjectListViewProductControl.OLVListControl.RebuildColumns();
            customObjectListViewProductControl.OLVListControl.ShowGroups = true;
            customObjectListViewAccountControl.OLVListControl.ShowGroups = true;
            customObjectListViewAccountControl.FormatCellEventArgs += customObjectListViewAccountControl_FormatCellEventArgs;
            customObjectListViewProductControl.FormatCellEventArgs += customObjectListViewProductControl_FormatCellEventArgs;
            customObjectListViewAccountControl.DoubleClickEventArgs += customObjectListViewAccountControl_DoubleClickEventArgs;
            customObjectListViewProductControl.DoubleClickEventArgs += customObjectListViewProductControl_DoubleClickEventArgs;
            // Index 1 is tabPageProduct, the second page added in the designer, so businesses that
            // maintain inventory see product results first.
            this.tabControl1.SelectedIndex = Settings.SettingVariables.Business.ManitainInventory ? 1 : 0;
        }

        #endregion

        #region Event Handlers

        private void customObjectListViewProductControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            // SelectedItem is null when the double-click does not land on a row.
            if (e.SelectedItem != null)
            {
                ProductGlobalSearchEntity rowObject = (ProductGlobalSearchEntity)e.SelectedItem.RowObject;
                RenneLia.ReportForms.ProductReports.frmProductLedger productLedger = (RenneLia.ReportForms.ProductReports.frmProductLedger)WindowManager.OpenWindow(WindowManager.WindowInstances.Product_Ledger, true, false, null, false);
                // The product ledger is loaded for the whole financial year held in
                // GlobalVariables.
                productLedger.LoadProductLedger(rowObject.ProductId, rowObject.ProductName, GlobalVariables.YearStartDate, GlobalVariables.YearEndDate);
            }
        }

        private void customObjectListViewAccountControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                AccountGlobalSearchEntity rowObject = (AccountGlobalSearchEntity)e.SelectedItem.RowObject;
                ReportForms.LedgersNBooks.frmMonthlyAccountLedgerReport monthlyAccountLedgerReport = (ReportForms.LedgersNBooks.frmMonthlyAccountLedgerReport)WindowManager.OpenWindow(WindowManager.WindowInstances.MonthlyAccountLedgerReport, true, false, null, false);
                // Id must be set before RefreshReport so that the report loads this account.
                monthlyAccountLedgerReport.Id = new IdValue() { Id = rowObject.AccountId, Text = rowObject.AccountName };
                monthlyAccountLedgerReport.RefreshReport();
            }
        }

        private void customObjectListViewAccountControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            AccountGlobalSearchEntity entity = (AccountGlobalSearchEntity)e.Model;

            if (e.Column.Name == "Balance")
            {
                // The sign becomes a Dr/Cr suffix on the absolute value: a balance of -1500 shows
                // as 1500 formatted plus "Cr", and 0 or more shows "Dr". A null balance shows as
                // empty.
                e.SubItem.Text = entity.Balance.HasValue ? Math.Abs(entity.Balance.Value).ToString(Settings.SettingVariables.Business.AmountFormat) + (entity.Balance.Value >= 0 ? AmountTypeEnum.Dr.ToString() : AmountTypeEnum.Cr.ToString()) : string.Empty;
            }

        }

        private void customObjectListViewProductControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            ProductGlobalSearchEntity entity = (ProductGlobalSearchEntity)e.Model;

            if (e.Column.Name == "SalesRate")
            {
                e.SubItem.Text = entity.SalesRate.HasValue ? entity.SalesRate.Value.ToString(Settings.SettingVariables.Business.AmountFormat) : string.Empty;
            }
            else if (e.Column.Name == "PurchaseRate")
            {
                e.SubItem.Text = entity.PurchaseRate.HasValue ? entity.PurchaseRate.Value.ToString(Settings.SettingVariables.Business.AmountFormat) : string.Empty;
            }
            else if (e.Column.Name == "ExpDate")
            {
                // The expiry date shows only a two-digit month and a two-digit year; a null date
                // shows as empty.
                e.SubItem.Text = entity.ExpDate.HasValue ? entity.ExpDate.Value.ToString("MM/yy") : string.Empty;
            }
        }

        #region Background Worker

        private void backgroundWorkerProduct_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On error the list is replaced with an empty one, so the grid is cleared instead of
            // keeping stale rows from an earlier search.
            if (e.Error != null)
            {
                lstProductGlobalSearchEntity = new List<ProductGlobalSearchEntity>();
                MessageBox.Show(e.Error.Message);
            }
            // Batch column visibility and its caption are read from settings after each search, so
            // a change to the settings shows up on the next search. The expiry column needs both
            // batch and expiry to be allowed.
            this.customObjectListViewProductControl.OLVListControl.SetObjects(lstProductGlobalSearchEntity);
            ((OLVColumn)this.customObjectListViewProductControl.OLVListControl.Columns["BatchNumber"]).IsVisible = Settings.SettingVariables.Product.IsBatchAllowed;
            ((OLVColumn)this.customObjectListViewProductControl.OLVListControl.Columns["ExpDate"]).IsVisible = Settings.SettingVariables.Product.IsBatchAllowed && Settings.SettingVariables.Product.IsExpiryDateAllowed;
            this.customObjectListViewProductControl.OLVListControl.Columns["BatchNumber"].Text = Settings.SettingVariables.Product.BatchCaption;
            customObjectListViewProductControl.OLVListControl.Refresh();
            // Restarts the search with whatever text was typed while the last query ran; if it
            // cannot start, the flag stays set.
            if (isSearchPendingProduct)
            {
                isSearchPendingProduct = !ProductSearchLoadInBackground();
            }
        }

        private void backgroundWorkerProduct_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread. An exception thrown here reaches the completion handler as
            // e.Error.
            lstProductGlobalSearchEntity = productListReportBAL.GetProductForGlobalSearch(productName);
        }

        private void backgroundWorkerAccount_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                lstAccountGlobalSearchEntity = new List<AccountGlobalSearchEntity>();
                MessageBox.Show(e.Error.Message);
            }
            this.customObjectListViewAccountControl.OLVListControl.SetObjects(lstAccountGlobalSearchEntity);
            customObjectListViewAccountControl.OLVListControl.Refresh();
            if (isSearchPendingAccount)
            {
                isSearchPendingAccount = !AccountSearchLoadInBackground();
            }
        }

        private void backgroundWorkerAccount_DoWork(object sender, DoWorkEventArgs e)
        {
            lstAccountGlobalSearchEntity = accountLedgerReportBAL.GetAccountForGlobalSearch(accountName);
        }
        #endregion

        private void btnHide_Click(object sender, EventArgs e)
        {
            this.Visible = false;

            if (backgroundWorkerAccount != null)
            {
                // CancelAsync only raises CancellationPending. A query already running still
                // completes, and its completion handler still binds the results.
                backgroundWorkerAccount.CancelAsync();
            }

            if (backgroundWorkerProduct != null)
            {
                backgroundWorkerProduct.CancelAsync();
            }

            // The cast requires the hosting form to be a BaseWindow.
            if (ParentForm != null)
            {
                ((BaseWindow)ParentForm).DonotCloseOnEscape = false;
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke stores the new text for both searches and clears both pending flags,
            // even when the text is too short to search.
            productName = txtSearch.Text.Trim();
            accountName = txtSearch.Text.Trim();
            isSearchPendingAccount = false;
            isSearchPendingProduct = false;
            // The length test uses the untrimmed text: "ab" does not search and "abc" does. "  ab"
            // also passes, yet the search runs with the trimmed "ab".
            if (!string.IsNullOrWhiteSpace(txtSearch.Text) && txtSearch.Text.Length > 2)
            {
                // The workers are created once, on the first search long enough to run, and then
                // reused. Their completion handlers run on the UI thread, which makes binding to
                // the grid there possible.
                if (backgroundWorkerAccount == null)
                {
                    backgroundWorkerAccount = new BackgroundWorker { WorkerSupportsCancellation = true };
                    backgroundWorkerAccount.DoWork += backgroundWorkerAccount_DoWork;
                    backgroundWorkerAccount.RunWorkerCompleted += backgroundWorkerAccount_RunWorkerCompleted;
                }
                if (backgroundWorkerProduct == null)
                {
                    backgroundWorkerProduct = new BackgroundWorker { WorkerSupportsCancellation = true };
                    backgroundWorkerProduct.DoWork += backgroundWorkerProduct_DoWork;
                    backgroundWorkerProduct.RunWorkerCompleted += backgroundWorkerProduct_RunWorkerCompleted;
                }
                // A false return means the worker was busy, so the search is marked pending for
                // its completion handler.
                isSearchPendingProduct = !ProductSearchLoadInBackground();
                isSearchPendingAccount = !AccountSearchLoadInBackground();
            }
        }

        /// <summary>
        /// Returns false instead of queuing when a product query is already running; the caller
        /// records that as pending.
        /// </summary>
        private bool ProductSearchLoadInBackground()
        {
            bool success = true;
            if (!backgroundWorkerProduct.IsBusy)
            {
                backgroundWorkerProduct.RunWorkerAsync();
            }
            else
            {
                success = false;
            }
            return success;
        }

        private bool AccountSearchLoadInBackground()
        {
            bool success = true;
            if (!backgroundWorkerAccount.IsBusy)
            {
                backgroundWorkerAccount.RunWorkerAsync();
            }
            else
            {
                success = false;
            }
            return success;
        }

        private void ctlGlobalSearch_Enter(object sender, EventArgs e)
        {
            // Moves focus to the search box whenever the control itself receives focus.
            txtSearch.Focus();
        }
        #endregion

        #region Functions
        /// <summary>
        /// Lets callers outside the control put the caret in the search box, for example after
        /// showing it.
        /// </summary>
        public void SetFocus()
        {
            txtSearch.Focus();
        }
        #endregion

    }
}
