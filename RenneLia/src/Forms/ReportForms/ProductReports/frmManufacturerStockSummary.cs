/*
 * Lists stock movement per manufacturer for a date range, in an ungrouped list. The constructor
 * derives the range, builds the BAL, wires the list handlers and then loads. The work handler
 * fills lstManufacturerStock, and the completion handler generates columns from the entity type,
 * shows or hides the bulk columns and binds the list. Double-clicking a row opens the
 * per-manufacturer stock report for the same range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RenneLia.Controls;
using RenneLia;
using RenneLia.Reports.BAL.InventoryReportsBL.ProductReportsBL;
using RenneLia.Reports.Entities.InventoryReportEntity;
using RenneLia.Common;
using BrightIdeasSoftware;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.EventArguments;

namespace RenneLia.Forms.ReportForms.ProductReports
{
    public partial class frmManufacturerStockSummary : BaseProductReportForm
    {
        /// <summary>
        /// Carries rows from the work handler to the completion handler; it stays null until the
        /// first load finishes.
        /// </summary>
        List<ManufacturerStockSummaryEntity> lstManufacturerStock = null;
        ManufacturerReportBAL manufacturerReportBAL;

        #region Constructors

        public frmManufacturerStockSummary()
        {
            // The range is set before InitializeComponent, and the comparison below reads
            // StartDate as this filter left it.
            DateFilter = Enums.DateFilterTypeEnum.CurrentMonth;
            // The start becomes one month before the current date when that day lies between the
            // filter's start and the year end; otherwise it falls back to the year start. For
            // example, a date a month back that is earlier than the current-month start falls back
            // to the year start. The end is always the year end.
            DateTime DefaultDate = GlobalVariables.CurrentDate.AddMonths(-1);
            if (DefaultDate >= StartDate && DefaultDate <= GlobalVariables.YearEndDate)
                StartDate = DefaultDate;
            else
                StartDate = GlobalVariables.YearStartDate;
            EndDate = GlobalVariables.YearEndDate;

            InitializeComponent();
            manufacturerReportBAL = new ManufacturerReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            splitContainer1.Panel2Collapsed = true;

            ListViewObject.FormatCellEventArgs += listControl_FormatCellEventArgs;
            ListViewObject.BindGroupEventArgs += listControl_BindGroupEventArgs;
            ListViewObject.DoubleClickEventArgs += listControl_DoubleClickEventArgs;

            ReportListViewControl = ListViewObject;
            ReportListViewControl.BringToFront();
            // Handlers and ReportListViewControl are set before this first load, so the first
            // bound rows are formatted.
            RefreshReport();
        }

        #endregion

        #region Override Methods

        public override void RefreshReport()
        {
            LoadReportAsync();
            base.RefreshReport();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // The date range is the only filter passed; no group or manufacturer filter is
            // applied.
            lstManufacturerStock = manufacturerReportBAL.GetManufacturerStockSummary(StartDate, EndDate);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // Columns are regenerated on every successful load. RebuildColumns below then
                // applies the unit conversion setting to the four bulk columns' visibility.
                Generator.GenerateColumns(ReportListViewControl.OLVListControl, typeof(ManufacturerStockSummaryEntity));

                ((OLVColumn)ReportListViewControl.OLVListControl.Columns["BulkOpeningQuantity"]).IsVisible = RenneLia.Common.Settings.SettingVariables.Product.ShowUnitConversation;
                ((OLVColumn)ReportListViewControl.OLVListControl.Columns["BulkInwardQuantity"]).IsVisible = RenneLia.Common.Settings.SettingVariables.Product.ShowUnitConversation;
                ((OLVColumn)ReportListViewControl.OLVListControl.Columns["BulkOutwardQuantity"]).IsVisible = RenneLia.Common.Settings.SettingVariables.Product.ShowUnitConversation;
                ((OLVColumn)ReportListViewControl.OLVListControl.Columns["BulkBalanceQuantity"]).IsVisible = RenneLia.Common.Settings.SettingVariables.Product.ShowUnitConversation;

                ReportListViewControl.OLVListControl.RebuildColumns();
                // Grouping is off, which leaves the empty group handler with no footers to write.
                ReportListViewControl.OLVListControl.ShowGroups = false;
                ReportListViewControl.OLVListControl.SetObjects(lstManufacturerStock);
                ReportListViewControl.Focus();
            }
            // Also runs when e.Error is set, in which case the list was not rebound.
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        #endregion

        #region Listview Events

        /// <summary>
        /// Formats only the quantity columns, using a fixed two-decimal pattern that ignores
        /// business and product settings: 12.5 shows as "12.50" and 3 as "3.00". Other columns keep
        /// their default text.
        /// </summary>
        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            ManufacturerStockSummaryEntity report = (ManufacturerStockSummaryEntity)e.Model;
            String numberFormat = "0.00";
            if (e.Column.Name == "BalanceQuantity")
            {
                e.SubItem.Text = report.BalanceQuantity.ToString(numberFormat);
            }
            else if (e.Column.Name == "BulkOpeningQuantity")
            {
                e.SubItem.Text = report.BulkOpeningQuantity.ToString(numberFormat);
            }
            else if (e.Column.Name == "BulkInwardQuantity")
            {
                e.SubItem.Text = report.BulkInwardQuantity.ToString(numberFormat);
            }
            else if (e.Column.Name == "BulkOutwardQuantity")
            {
                e.SubItem.Text = report.BulkOutwardQuantity.ToString(numberFormat);
            }
            else if (e.Column.Name == "BulkBalanceQuantity")
            {
                e.SubItem.Text = report.BulkBalanceQuantity.ToString(numberFormat);
            }
            else if (e.Column.Name == "InwardQuantity")
            {
                e.SubItem.Text = report.InwardQuantity.ToString(numberFormat);
            }
            else if (e.Column.Name == "OutwardQuantity")
            {
                e.SubItem.Text = report.OutwardQuantity.ToString(numberFormat);
            }
        }

        private void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
        {
        }

        #endregion

        #region Double Click Events

        /// <summary>
        /// Unlike the day book drill-down, this passes the form's whole StartDate to EndDate range
        /// rather than a single day, along with the row's manufacturer id and name.
        /// </summary>
        private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                ManufacturerStockSummaryEntity entity = e.SelectedItem.RowObject as ManufacturerStockSummaryEntity;
                ((frmManufacturerStock)WindowManager.OpenWindow(WindowManager.WindowInstances.MfgProductStock, true, false, null, false)).LoadReport(entity.MfgId, entity.MfgName, StartDate, EndDate);
            }
        }

        #endregion

        #region Form Events

        public override void Print()
        {
            // Previews the list control that the constructor assigned and brought to the front.
            ReportListViewControl.ShowPrintPreview();
            base.Print();
        }

        #endregion
    }
}
