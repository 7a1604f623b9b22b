/*
 * Shows one product's stock movement day by day over a from–to date range, with a running closing
 * stock and its value at purchase and sales rates. Until a product is chosen, RefreshReport opens
 * a product pick list instead of loading; a pick, or a call to LoadProductDailyStock, sets
 * productId and productName and refreshes again. The load runs in two steps:
 * DoLoadReportAsyncRecords fetches the rows and the opening balance and derives the closing
 * figures, then LoadReportAsyncRecords_Completed shows the opening balance, builds the columns and
 * binds the rows. Double-clicking a row opens the product ledger for that product on that single
 * day.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RenneLia.BAL.Reports;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.ReportForms.ProductReports;
using RenneLia.Reports.ListView.Entities;
using RenneLia.Controls;

namespace RenneLia.Forms.ReportForms.ProductReports
{
    public partial class frmProductDailyStockSummary : BaseProductReportForm
    {
        #region Members ............

        /// <summary>
        /// Pick list returned by ShowSelectList; kept so the double-click handler can unsubscribe
        /// from the same instance it subscribed to.
        /// </summary>
        ctlSelectList selectList;
        /// <summary>
        /// Guid.Empty means no product is chosen yet, which makes RefreshReport show the pick list
        /// instead of loading.
        /// </summary>
        Guid productId;
        string productName;
        ProductReportBAL productReportBAL;
        List<ProductDailySummaryReportEntity> lstProductDailySummary;
        /// <summary>
        /// Written by DoLoadReportAsyncRecords and read by LoadReportAsyncRecords_Completed, so it
        /// carries the fetched opening balance from the load step to the label.
        /// </summary>
        decimal openingBalance;

        #endregion

        #region Constructor ...............

        public frmProductDailyStockSummary()
        {
            InitializeComponent();
            productReportBAL = new ProductReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            DateFilter = Enums.DateFilterTypeEnum.FromToDate;
            splitContainer1.Panel2Collapsed = true;
            ReportListViewControl.FormatCellEventArgs += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(listControl_FormatCellEventArgs);
            ReportListViewControl.DoubleClickEventArgs += new EventHandler<RenneLia.CoreControls.EventArguments.ReportListviewDoubleClickEventArgs>(ReportListViewControl_DoubleClickEventArgs);
            // productId is still Guid.Empty at this point, so this call opens the product pick
            // list as soon as the form is built rather than running a query.
            RefreshReport();
        }

        #endregion

        #region RefreshReport Method ........

        public override void RefreshReport()
        {
            // Guards every load: without a chosen product there is nothing to query, so the user
            // is asked to pick one and the base refresh is skipped.
            if (productId == Guid.Empty)
            {
                ShowProductList();
                return;
            }

            lblProductName.Text = string.Format("Product Name : {0}  [F6-Change Group]", productName);
            // Starts the two-step load; the header label is set first so it already shows the
            // product while rows are loading.
            LoadReportAsync();
            base.RefreshReport();
        }

        #endregion

        #region ListControl FormatCellEventArgs Method ......

        /// <summary>
        /// Format cell event Args
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            // e.Model is the row object bound by SetObjects, so it is always a
            // ProductDailySummaryReportEntity here. Each branch matches one column Name, writes
            // the formatted text and returns; columns that match no branch keep their default
            // text. Dated uses the business date format and every other listed column uses the
            // business amount format.
            var tempItem = (ProductDailySummaryReportEntity)e.Model;
            if (e.Column.Name == "Dated")
            {
                e.SubItem.Text = tempItem.Dated.ToString(SettingVariables.Business.DateFormat);
                return;
            }
            if (e.Column.Name == "InwardStock")
            {
                e.SubItem.Text = tempItem.InwardStock.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "OutwardStock")
            {
                e.SubItem.Text = tempItem.OutwardStock.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "ClosingStock")
            {
                e.SubItem.Text = tempItem.ClosingStock.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "ClosingStockPurchaseValue")
            {
                e.SubItem.Text = tempItem.ClosingStockPurchaseValue.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "ClosingStockSalesValue")
            {
                e.SubItem.Text = tempItem.ClosingStockSalesValue.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "PurchaseRate")
            {
                e.SubItem.Text = tempItem.PurchaseRate.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "SalesRate")
            {
                e.SubItem.Text = tempItem.SalesRate.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "VoucherAmount")
            {
                e.SubItem.Text = tempItem.VoucherAmount.ToString(SettingVariables.Business.AmountFormat);
            }
        }

        #endregion

        #region Load Products .........
        /// <summary>
        /// Load Product Daily Stock Method
        /// </summary>
        /// <param name="productId"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        public void LoadProductDailyStock(Guid productId, string productName, DateTime startDate, DateTime endDate)
        {
            // Lets another window open this report already set up for a product and date range.
            // Because productId is set before RefreshReport, the load runs directly unless the
            // caller passes Guid.Empty.
            this.productId = productId;
            this.productName = productName;
            StartDate = startDate;
            EndDate = endDate;
            RefreshReport();
        }

        /// <summary>
        /// Show Product List
        /// </summary>
        private void ShowProductList()
        {
            selectList = ShowSelectList(ctlSelectList.TypeOfListEnum.Product);
            // A handler is added each time the list is shown; selectList_OnDoubleClick removes it
            // again, so one pick causes one refresh.
            selectList.OnDoubleClick += new EventHandler<ListviewDoubleClickEventArgs>(selectList_OnDoubleClick);
        }

        /// <summary>
        /// select List On DoubleClick check
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectList_OnDoubleClick(object sender, ListviewDoubleClickEventArgs e)
        {
            // Unsubscribing first means a later ShowProductList call starts with only its own
            // subscription.
            this.selectList.OnDoubleClick -= new EventHandler<ListviewDoubleClickEventArgs>(this.selectList_OnDoubleClick);
            // The list is hidden before the selection is checked, so a double-click with no
            // selected item still closes it and leaves the current product and report as they
            // were.
            this.HideSelectList(this.ListViewObject.OLVListControl);
            if (e.SelectedItem != null)
            {
                this.productName = e.SelectedItem.Text;
                // The selected item's Tag must hold a GUID string; Guid.Parse throws a
                // FormatException for anything else, and e.Tag.ToString() throws if Tag is null.
                this.productId = Guid.Parse(e.Tag.ToString());
                this.RefreshReport();
            }
        }

        private void lblProductName_Click(object sender, EventArgs e)
        {
            ShowProductList();
        }

        #endregion

        #region LoadReportAsyncRecords Methods ........

        /// <summary>
        /// Do Load ReportAsyncRecords 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            openingBalance = 0.00m;
            // Rows arrive in the order the query returns them. The running balance below
            // accumulates in that same order, so each row's closing stock depends on all earlier
            // rows.
            lstProductDailySummary = productReportBAL.GetProductStockDailySummary(productId, StartDate, EndDate, out openingBalance);
            if (lstProductDailySummary != null && lstProductDailySummary.Count > 0)
            {
                // Running balance example: opening 10, day one inward 5 and outward 3 gives
                // closing 12; day two inward 0 and outward 4 gives 8. With a purchase rate of 2.50
                // on day two, ClosingStockPurchaseValue is 8 × 2.50 = 20.00. The sales value uses
                // the same balance times that row's SalesRate.
                decimal balance = openingBalance;
                for (int i = 0; i < lstProductDailySummary.Count; i++)
                {
                    balance = balance + (lstProductDailySummary[i].InwardStock - lstProductDailySummary[i].OutwardStock);
                    lstProductDailySummary[i].ClosingStock = balance;
                    lstProductDailySummary[i].ClosingStockPurchaseValue = balance * lstProductDailySummary[i].PurchaseRate;
                    lstProductDailySummary[i].ClosingStockSalesValue = balance * lstProductDailySummary[i].SalesRate;
                }
            }
            // The base call must follow the list calculation so the completed step sees finished
            // rows.
            base.DoLoadReportAsyncRecords(sender, e);
        }

        /// <summary>
        /// Load Report Async Records Complete Method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Set before the error check, so even a failed load shows the balance that
            // DoLoadReportAsyncRecords assigned.
            lblOpening.Text = string.Format("Opening Balance = {0}", openingBalance.ToString(SettingVariables.Business.AmountFormat));
            if (e.Error == null)
            {
                // Columns are regenerated from the entity type on every successful load and
                // grouping is turned off. The Dated column is looked up by key and given a third
                // of the form width before the rows are bound.
                BrightIdeasSoftware.Generator.GenerateColumns(ReportListViewControl.OLVListControl, typeof(ProductDailySummaryReportEntity));
                ReportListViewControl.OLVListControl.RebuildColumns();
                ReportListViewControl.OLVListControl.ShowGroups = false;
                ReportListViewControl.OLVListControl.Columns["Dated"].Width = this.Width / 3;
                ReportListViewControl.OLVListControl.SetObjects(lstProductDailySummary);
                ReportListViewControl.OLVListControl.Focus();
            }

            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        #endregion

        #region Form Functions ..............

        /// <summary>
        /// Form Closed Completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmProductGroupDailyStockSummary_FormClosedCompleted(object sender, RenneLia.EventArguments.WindowCloseEventArgs e)
        {
            // Tells WindowManager this report window has closed, so its instance slot is released.
            RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.ProductStockDailySummary);
        }

        /// <summary>
        /// KeyDown check
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmProductGroupDailyStockSummary_KeyDown(object sender, KeyEventArgs e)
        {
            // F6 reopens the product pick list, the same as clicking the product name label.
            if (e.KeyCode == Keys.F6)
            {
                ShowProductList();
            }
        }

        /// <summary>
        /// ReportListViewControl Double Click EventArgs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReportListViewControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                // RowObject is cast with as, so a row of any other type is ignored. The ledger
                // opens for the row's ProductId with Dated as both start and end, covering only
                // that one day.
                var item = e.SelectedItem.RowObject as ProductDailySummaryReportEntity;
                if (item != null)
                {
                    frmProductLedger LedgerForm = (frmProductLedger)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Product_Ledger);
                    LedgerForm.LoadProductLedger(item.ProductId, productName, item.Dated, item.Dated);
                }
            }
        }

        /// <summary>
        /// Print
        /// </summary>
        public override void Print()
        {
            // Opens the list view's print preview before the base print logic runs.
            ListViewObject.ShowPrintPreview();
            base.Print();
        }

        #endregion

    }
}
