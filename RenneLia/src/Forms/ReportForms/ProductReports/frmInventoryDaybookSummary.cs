/*
 * Shows a day-by-day product movement summary for a date range and an optional product group, in a
 * grouped list. RefreshReport updates the group caption and starts an asynchronous load. The work
 * handler fetches rows into lstInventoryBookSummaryEntity, and the completion handler builds
 * columns from the entity type and binds that same list. Handlers on ListViewObject format cells
 * and write group footers. F6 opens a product group picker whose choice sets groupId and groupName
 * and reloads, and double-clicking a row opens the product day book for that product on that
 * single date.
 */
using RenneLia;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Reports.BAL.InventoryReportsBL.ProductReportsBL;
using RenneLia.Reports.Entities.InventoryReportEntity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BrightIdeasSoftware;

using RenneLia.Controls;

namespace RenneLia.Forms.ReportForms.ProductReports
{
    public partial class frmInventoryDayBookSummary : BaseProductReportForm
    {
        #region Variables

        /// <summary>
        /// Null means no group filter: RefreshReport then shows "All Groups" and the fetch receives
        /// null.
        /// </summary>
        private Guid? groupId;
        /// <summary>
        /// Shown in the caption only when groupId has a value; LoadInventoryDayBookSummary and the
        /// picker set it together with groupId.
        /// </summary>
        private string groupName;
        /// <summary>
        /// Kept in a field so the double-click handler can detach itself from the same picker
        /// instance that ShowProductGroupList subscribed to.
        /// </summary>
        private ctlSelectList selectList;
        InventoryDayBookReportBAL inventoryDayBookReportBAL;
        /// <summary>
        /// Filled in the work handler and read in the completion handler; this field is how fetched
        /// rows pass between the two steps.
        /// </summary>
        List<InventoryDayBookSummaryEntity> lstInventoryBookSummaryEntity;

        #endregion

        #region Constructors

        public frmInventoryDayBookSummary()
        {
            InitializeComponent();
            // The current-month filter is chosen before the first load at the end of the
            // constructor, which reads StartDate and EndDate.
            DateFilter = DateFilterTypeEnum.CurrentMonth;

            // The BAL is built once with the user, business and year ids and is reused for every
            // reload.
            inventoryDayBookReportBAL = new InventoryDayBookReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            splitContainer1.Panel2Collapsed = true;

            // Handlers are attached before ReportListViewControl is assigned and before the first
            // load, so the first bound rows are already formatted and grouped.
            ListViewObject.FormatCellEventArgs += listControl_FormatCellEventArgs;
            ListViewObject.BindGroupEventArgs += listControl_BindGroupEventArgs;
            ListViewObject.DoubleClickEventArgs += listControl_DoubleClickEventArgs;

            ReportListViewControl = ListViewObject;
            // The constructor loads once on its own; a later call to LoadInventoryDayBookSummary
            // triggers a second load with its own filter.
            RefreshReport();
        }

        #endregion

        #region Public Event

        /// <summary>
        /// Replaces the group filter and the date range together, then reloads. A null groupId
        /// clears the group filter whatever groupName holds.
        /// </summary>
        public void LoadInventoryDayBookSummary(Guid? groupId, string groupName, DateTime startDate, DateTime endDate)
        {
            this.groupId = groupId;
            this.groupName = groupName;
            StartDate = startDate;
            EndDate = endDate;
            RefreshReport();
        }

        #endregion

        #region Override Methods

        public override void RefreshReport()
        {
            // The caption is set before the load starts, so it reflects the new filter straight
            // away.
            lblProductName.Text = string.Format("Product Group: {0} [F6 - Select/Change Product Group]", groupId.HasValue ? groupName : "All Groups");
            LoadReportAsync();
            base.RefreshReport();
        }

        #endregion

        #region BackGroundWorkers Events

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Uses StartDate, EndDate and groupId as they stand when the work runs; a null groupId
            // asks for all groups.
            lstInventoryBookSummaryEntity = inventoryDayBookReportBAL.GetInventoryDayBookSummary(StartDate, EndDate, groupId);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // Columns are regenerated from the entity type on every successful load, so the
                // bulk column visibility below has to be reapplied each time.
                Generator.GenerateColumns(ReportListViewControl.OLVListControl, typeof(InventoryDayBookSummaryEntity));

                ((OLVColumn)ReportListViewControl.OLVListControl.Columns["BulkInwardQuantity"]).IsVisible = SettingVariables.Product.ShowUnitConversation;
                ((OLVColumn)ReportListViewControl.OLVListControl.Columns["BulkOutwardQuantity"]).IsVisible = SettingVariables.Product.ShowUnitConversation;
                ((OLVColumn)ReportListViewControl.OLVListControl.Columns["BulkPurchaseRate"]).IsVisible = SettingVariables.Product.ShowUnitConversation;
                ((OLVColumn)ReportListViewControl.OLVListControl.Columns["BulkSalesRate"]).IsVisible = SettingVariables.Product.ShowUnitConversation;

                // IsVisible changes on OLVColumn take effect only after RebuildColumns. The four
                // bulk columns show only when the unit conversion setting is on.
                ReportListViewControl.OLVListControl.RebuildColumns();

                // Grouping must be on for the group footer handler to have groups to fill.
                ReportListViewControl.OLVListControl.ShowGroups = true;
                ReportListViewControl.OLVListControl.SetObjects(lstInventoryBookSummaryEntity);
                ReportListViewControl.Focus();
            }
            // The base completion runs even when the load failed; in that case no columns are
            // rebuilt and no rows are set here.
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        #endregion

        #region Listview Events

        /// <summary>
        /// Overrides the text of the listed columns; any other column keeps its default text. Dates
        /// and amounts use business-wide formats, while quantities use each row's own
        /// QuantityFormat, so different products can show different decimal places.
        /// </summary>
        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            InventoryDayBookSummaryEntity report = (InventoryDayBookSummaryEntity)e.Model;
            if (e.Column.Name == "Dated")
            {
                e.SubItem.Text = report.Dated.ToString(SettingVariables.Business.DateFormat);
            }
            else if (e.Column.Name == "Amount")
            {
                // A null Amount shows as an empty cell rather than zero.
                e.SubItem.Text = report.Amount.HasValue ? report.Amount.Value.ToString(SettingVariables.Business.AmountFormat) : string.Empty;
            }
            else if (e.Column.Name == "InwardQuantity")
            {
                e.SubItem.Text = report.InwardQuantity.ToString(report.QuantityFormat);
            }
            else if (e.Column.Name == "OutwardQuantity")
            {
                e.SubItem.Text = report.OutwardQuantity.ToString(report.QuantityFormat);
            }
            else if (e.Column.Name == "BulkInwardQuantity")
            {
                e.SubItem.Text = report.BulkInwardQuantity.ToString(report.QuantityFormat);
            }
            else if (e.Column.Name == "BulkOutwardQuantity")
            {
                e.SubItem.Text = report.BulkOutwardQuantity.ToString(report.QuantityFormat);
            }
            else if (e.Column.Name == "PurchaseRate")
            {
                // With no rate the cell text is left as it was, unlike Amount, which is blanked.
                if (report.PurchaseRate.HasValue)
                {
                    e.SubItem.Text = report.PurchaseRate.Value.ToString(SettingVariables.Business.AmountFormat);
                }
            }
            else if (e.Column.Name == "BulkPurchaseRate")
            {
                if (report.BulkPurchaseRate.HasValue)
                {
                    e.SubItem.Text = report.BulkPurchaseRate.Value.ToString(SettingVariables.Business.AmountFormat);
                }
            }
            else if (e.Column.Name == "BulkSalesRate")
            {
                if (report.BulkSalesRate.HasValue)
                {
                    e.SubItem.Text = report.BulkSalesRate.Value.ToString(SettingVariables.Business.AmountFormat);
                }
            }
            else if (e.Column.Name == "SalesRate")
            {
                if (report.SalesRate.HasValue)
                {
                    e.SubItem.Text = report.SalesRate.Value.ToString(SettingVariables.Business.AmountFormat);
                }
            }
        }

        /// <summary>
        /// For each group, sums inward quantity, outward quantity and amount over the group's rows
        /// and writes the totals into the footer after the header text; a null Amount adds zero.
        /// For example, rows with inward 5 and 3, outward 2 and 0, and amounts 100 and null give
        /// inward 8, outward 2 and amount 100. All three totals, including the two quantities, use
        /// the business amount format.
        /// </summary>
        private void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
        {
            foreach (OLVGroup group in e.Groups)
            {
                decimal totalInward = decimal.Zero;
                decimal totalOutward = decimal.Zero;
                decimal totalBalances = decimal.Zero;

                foreach (OLVListItem item in group.Items)
                {
                    InventoryDayBookSummaryEntity entity = (item.RowObject as InventoryDayBookSummaryEntity);
                    totalInward += entity.InwardQuantity;
                    totalOutward += entity.OutwardQuantity;
                    totalBalances += entity.Amount.HasValue ? entity.Amount.Value : decimal.Zero;
                }

                group.Footer = string.Format("  {0} Total Inward Quantity = {1} Outward Quantity = {2} Amount = {3}", group.Header, totalInward.ToString(SettingVariables.Business.AmountFormat),
                    totalOutward.ToString(SettingVariables.Business.AmountFormat), totalBalances.ToString(SettingVariables.Business.AmountFormat));
            }
        }

        #endregion

        #region Operations

        private void ShowProductGroupList()
        {
            selectList = ShowSelectList(ctlSelectList.TypeOfListEnum.ProductGroup);
            selectList.OnDoubleClick += selectList_OnDoubleClick;
        }

        #endregion

        #region UserControl Events

        private void selectList_OnDoubleClick(object sender, ListviewDoubleClickEventArgs e)
        {
            // Detaches first, because ShowProductGroupList subscribes again on every F6 press; a
            // handler left attached would fire again on later picks.
            selectList.OnDoubleClick -= selectList_OnDoubleClick;
            HideSelectList(ListViewObject.OLVListControl);
            // A null selection only closes the picker and keeps the current filter.
            if (e.SelectedItem != null)
            {
                groupName = e.SelectedItem.Text;
                // The picked item's Tag must hold group id text; Guid.Parse throws if it does not
                // parse.
                groupId = Guid.Parse(e.Tag.ToString());
                RefreshReport();
            }
        }

        #endregion

        #region Double Click Events

        /// <summary>
        /// Opens the product day book for the clicked row's product, with start and end both set to
        /// the row's date so that it covers just that day.
        /// </summary>
        private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                InventoryDayBookSummaryEntity entity = e.SelectedItem.RowObject as InventoryDayBookSummaryEntity;
                ((frmInventoryDayBook)WindowManager.OpenWindow(WindowManager.WindowInstances.InventoryDayBook, true, true, false, false)).LoadInventoryDayBook(entity.ProductId, entity.ProductName, entity.Dated, entity.Dated);
            }
        }

        #endregion

        #region BaseReports Events

        public override void Print()
        {
            // Previews ListViewObject, the same control the constructor assigned to
            // ReportListViewControl.
            ListViewObject.ShowPrintPreview();
            base.Print();
        }

        #endregion

        #region frmInventoryDayBookSummary Events

        private void frmProductStockDailySummary_KeyDown(object sender, KeyEventArgs e)
        {
            // F6 is the key advertised in the caption that RefreshReport builds.
            if (e.KeyCode == Keys.F6)
            {
                ShowProductGroupList();
            }
        }

        private void frmInventoryDayBook_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.InventoryDayBookSummary);
        }

        #endregion
    }
}
