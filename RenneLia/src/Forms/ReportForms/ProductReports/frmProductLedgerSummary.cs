/*
 * Lists ledger summary rows for the products in one product group over a from–to date range. The
 * constructor does not load anything. Data arrives either through LoadLedgerSummary, which sets
 * the group, dates and captions, or through a group picked with F6 or a label click. RefreshReport
 * always starts the two-step load: DoLoadReportAsyncRecords fetches rows by groupId, and
 * LoadReportAsyncRecords_Completed builds the columns and binds the rows. Double-clicking a row
 * opens the product ledger for that product over the form's current date range.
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
using RenneLia.Reports.ListView.Entities;
using RenneLia.Controls;
using RenneLia.ReportForms.ProductReports;

namespace RenneLia.Forms.ReportForms.ProductReports
{
    public partial class frmProductLedgerSummary : BaseProductReportForm
    {
        #region Members ............

        ctlSelectList selectList;
        Guid groupId;
        string groupName;
        ProductReportBAL productReportBAL;
        List<ProductLedgerSummaryReportEntity> lstProductSummary;
        /// <summary>
        /// Holds the ledger window opened by the most recent row double-click.
        /// </summary>
        frmProductLedger productsLedgerForm;

        #endregion

        #region Constructor ...............

        public frmProductLedgerSummary()
        {
            InitializeComponent();
            productReportBAL = new ProductReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            DateFilter = Enums.DateFilterTypeEnum.FromToDate;
            splitContainer1.Panel2Collapsed = true;
            ReportListViewControl.FormatCellEventArgs += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(listControl_FormatCellEventArgs);
            ReportListViewControl.DoubleClickEventArgs += new EventHandler<RenneLia.CoreControls.EventArguments.ReportListviewDoubleClickEventArgs>(ReportListViewControl_DoubleClickEventArgs);
        }

        #endregion

        #region RefreshReport Method ........

        public override void RefreshReport()
        {                     
            // There is no check for an unset group, so the load runs with whatever groupId is
            // stored, including Guid.Empty before a group is chosen.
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
            // Quantity columns use each row's own QuantityFormat, so rows can show different
            // decimal places. Rate and value columns use the business amount format. Columns that
            // match no branch keep their default text.
            var tempItem = (ProductLedgerSummaryReportEntity)e.Model;
            if (e.Column.Name == "InwardStock")
            {
                e.SubItem.Text = tempItem.InwardStock.ToString(tempItem.QuantityFormat); 
                return;
            }
            if (e.Column.Name == "OutwardStock")
            {
                e.SubItem.Text = tempItem.OutwardStock.ToString(tempItem.QuantityFormat);
                return;
            }
            if (e.Column.Name == "ClosingStock")
            {
                e.SubItem.Text = tempItem.ClosingStock.ToString(tempItem.QuantityFormat);
                return;
            }
            if (e.Column.Name == "InwardValue")
            {
                e.SubItem.Text = tempItem.InwardValue.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "OpeningStock")
            {
                e.SubItem.Text = tempItem.OpeningStock.ToString(tempItem.QuantityFormat);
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
            if (e.Column.Name == "OutwardValue")
            {
                e.SubItem.Text = tempItem.OutwardValue.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "ClosingPurchaseRate")
            {
                e.SubItem.Text = tempItem.ClosingPurchaseRate.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            if (e.Column.Name == "ClosingStockValue")
            {
                e.SubItem.Text = tempItem.ClosingStockValue.ToString(SettingVariables.Business.AmountFormat);
            }

        }
              

        #endregion

        #region Load Products .........

        /// <summary>
        /// Load Ledger Summary Method
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="groupName"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        public void LoadLedgerSummary(Guid groupId, string groupName, DateTime startDate, DateTime endDate)
        {
            // Fields and dates are stored first because SetDateCaption and the load both read
            // them; the label and date caption are updated before the query starts.
            this.groupId = groupId;
            this.groupName = groupName;
            StartDate = startDate;
            EndDate = endDate;
            lblGroupName.Text = string.Format("Group Name : {0}  [F6-Change Group]", this.groupName);
            SetDateCaption();
            RefreshReport();
        }


        /// <summary>
        /// Show Product Group List
        /// </summary>
        private void ShowProductGroupList()
        {
            selectList = ShowSelectList(ctlSelectList.TypeOfListEnum.ProductGroup);
            // Paired with the removal in selectList_OnDoubleClick, so each showing of the list
            // handles one pick.
            selectList.OnDoubleClick += new EventHandler<ListviewDoubleClickEventArgs>(selectList_OnDoubleClick);
        }

        /// <summary>
        /// select List On DoubleClick check
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectList_OnDoubleClick(object sender, ListviewDoubleClickEventArgs e)
        {
            // Unsubscribes and hides the list before the selection is checked, so dismissing the
            // list without a selected item leaves the current group and report unchanged.
            this.selectList.OnDoubleClick -= new EventHandler<ListviewDoubleClickEventArgs>(this.selectList_OnDoubleClick);
            this.HideSelectList(this.ListViewObject.OLVListControl);
            if (e.SelectedItem != null)
            {
                // A pick here changes groupName and rewrites lblGroupName to match.
                this.groupName = e.SelectedItem.Text;
                lblGroupName.Text = string.Format("Group Name : {0}  [F6-Change Group]", this.groupName);
                // The selected item's Tag must hold a GUID string; Guid.Parse throws a
                // FormatException otherwise.
                this.groupId = Guid.Parse(e.Tag.ToString());
                this.RefreshReport();
            }
        }


        private void lblGroupName_Click(object sender, EventArgs e)
        {
            ShowProductGroupList();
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
            // The rows are bound exactly as returned, with no values derived on this side.
            lstProductSummary = productReportBAL.GetProductLedgerSummaryByGroupId(groupId, StartDate, EndDate);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        /// <summary>
        /// Load Report Async Records Complete Method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Columns are regenerated and rows bound only when the worker finished without an
            // error; otherwise the list keeps its previous contents.
            if (e.Error == null)
            {
                BrightIdeasSoftware.Generator.GenerateColumns(ReportListViewControl.OLVListControl, typeof(ProductLedgerSummaryReportEntity));
                ReportListViewControl.OLVListControl.RebuildColumns();
                ReportListViewControl.OLVListControl.ShowGroups = false;
                ReportListViewControl.OLVListControl.SetObjects(lstProductSummary);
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
            // Releases this window's slot in WindowManager when it closes.
            RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.ProductLedgerSummary);
        }

        /// <summary>
        /// KeyDown check
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmProductGroupDailyStockSummary_KeyDown(object sender, KeyEventArgs e)
        {
            // F6 opens the product group pick list, the same as clicking the group label.
            if (e.KeyCode == Keys.F6)
            {
                ShowProductGroupList();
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
                var item = e.SelectedItem.RowObject as ProductLedgerSummaryReportEntity;
                // Unlike the daily summary, the ledger opens for the form's full StartDate–EndDate
                // range and uses the row's own ProductName.
                productsLedgerForm = (frmProductLedger)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Product_Ledger);
                productsLedgerForm.LoadProductLedger(item.ProductId, item.ProductName, StartDate, EndDate);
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
