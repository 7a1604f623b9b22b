/*
 * Shows a per-salesman sales summary for a chosen date range in an object list view, and opens the
 * salesman detail report on double-click. The constructor builds the list control, hooks its cell
 * format, group and double-click events, and starts the first load through RefreshReport. Loading
 * runs in two steps: DoLoadReportAsyncRecords fetches rows into lstSalesManSummaryReport, then
 * LoadReportAsyncRecords_Completed generates columns from the entity type and binds that same
 * list. The field is the hand-off between the two steps.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using BrightIdeasSoftware;

using RenneLia;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.ReportControls;
using RenneLia.EventArguments;
using RenneLia.Reports.BAL;
using RenneLia.Reports.BAL.OtherReports;
using RenneLia.Reports.Entities.OtherReportEntity;
using ProductForms = RenneLia.ReportForms.OtherReports;



namespace RenneLia.ReportForms.OtherReports
{
    public partial class frmSalesManSummaryReport : BaseReportForm
    {
        /// <summary>
        /// Written by the fetch step and read by the completion step; it stays null until the first
        /// fetch has run.
        /// </summary>
        List<SalesManSummaryReportEntity> lstSalesManSummaryReport;
        private ctlCustomObjectListViewControl listControl;
        ProductForms.frmSalesManReport salesManReportForm;

        public frmSalesManSummaryReport()
            : base()
        {
            InitializeComponent();
            // A range filter supplies both StartDate and EndDate, which the fetch and the detail
            // window both use.
            DateFilter = DateFilterTypeEnum.Range;
            CanPrint = false;
            listControl = new ctlCustomObjectListViewControl();
            this.pnlMain.Controls.Add(listControl);
            listControl.Dock = DockStyle.Fill;
            listControl.BindGroupEventArgs += new EventHandler<CreateGroupsEventArgs>(listControl_BindGroupEventArgs);
            listControl.FormatCellEventArgs += new EventHandler<FormatCellEventArgs>(listControl_FormatCellEventArgs);
            listControl.DoubleClickEventArgs += new EventHandler<ReportListviewDoubleClickEventArgs>(listControl_DoubleClickEventArgs);
            // Groups stay off while the list is empty; the completion step turns them on once
            // columns have been generated.
            listControl.OLVListControl.ShowGroups = false;
            ReportListViewControl = listControl;
            // The first load starts from the constructor, so the report fills without any Load
            // handler.
            RefreshReport();
        }

        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            SalesManSummaryReportEntity obj = (SalesManSummaryReportEntity)e.Model;
            // The name must match the generated column for the entity's Amount property; every
            // other column keeps its default text.
            if (e.Column.Name == "Amount")
            {
                e.SubItem.Text = obj.Amount.ToString(SettingVariables.Business.AmountFormat);
            }

        }

        private void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
        {
            // Each group's Amount values are summed and its rows counted. Example: header "A" with
            // rows of 100 and 250 gives footer "A total value=350" (in AmountFormat) and header
            // "A..(count 2)".
            foreach (OLVGroup group in e.Groups)
            {
                int count = 0;
                decimal totamt = 0;
                foreach (OLVListItem item in group.Items)
                {
                    SalesManSummaryReportEntity voucher = item.RowObject as SalesManSummaryReportEntity;
                    totamt += voucher.Amount;
                    count++;
                    // Rows whose text starts and ends with this marker character are drawn bold;
                    // the marker itself stays in the text.
                    if (item.Text.StartsWith(string.Format("{0}",'\u0012')) && item.Text.EndsWith(string.Format("{0}",'\u0012')))
                    {
                        item.Font = new Font(item.Font, FontStyle.Bold);
                    }
                }
                // The footer is set before the header is rewritten so that it still uses the plain
                // group name.
                group.Footer = string.Format("{0} total value={1}", group.Header, totamt.ToString(SettingVariables.Business.AmountFormat));
                group.Header = string.Format("{0}..(count {1})", group.Header, count);

            }
        }

        public override void RefreshReport()
        {
            LoadReportAsync();
            base.RefreshReport();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {


            // Runs as the worker step for the current user, business and year over the selected
            // range, and only stores the result for the completion step.
            lstSalesManSummaryReport = (new SalesManReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)).GetSalesManSummary(StartDate, EndDate);
            base.DoLoadReportAsyncRecords(sender, e);

        }


        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Columns are regenerated on every load, so their names always follow the entity's
            // properties.
            BrightIdeasSoftware.Generator.GenerateColumns(listControl.OLVListControl, typeof(SalesManSummaryReportEntity));
            listControl.OLVListControl.ShowGroups = true;
            listControl.OLVListControl.RebuildColumns();
            listControl.OLVListControl.SetObjects(lstSalesManSummaryReport);
            this.listControl.Focus();
        }

        private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            
            SalesManSummaryReportEntity salesMan = (SalesManSummaryReportEntity)e.SelectedItem.RowObject;
            // If the row carries no object, nothing opens.
            if (salesMan != null)
            {

                salesManReportForm = (ProductForms.frmSalesManReport)WindowManager.OpenWindow(WindowManager.WindowInstances.SalesManReport);
                // The summary's own date range is passed on so the detail report covers the same
                // period as the clicked row.
                salesManReportForm.LoadSalesManReport(salesMan.SalesManId, salesMan.SalesManName, StartDate, EndDate);
            }
        }

        private void SalesManSummaryReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the close to the window manager under this form's instance key.
            WindowManager.WindowClosed(WindowManager.WindowInstances.SalesManSummaryReport);
        }
    }
}
