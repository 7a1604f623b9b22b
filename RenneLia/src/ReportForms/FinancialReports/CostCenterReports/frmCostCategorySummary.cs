/*
 * Shows a per-category cost summary for the selected date range in a list control that fills the
 * main panel. The constructor builds the list, hooks its cell-format and double-click events and
 * starts the first load. RefreshReport calls LoadReportAsync: the DoLoadReportAsyncRecords
 * override fetches rows into lstCostCategorySummary, and the completed override builds the columns
 * and binds that list. Double-clicking a category opens the cost center report for it, and Print
 * hands the same list to an RDLC preview.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Microsoft.Reporting.WinForms;
using RenneLia;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CommonEntities;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.ReportControls;
using RenneLia.EventArguments;
using RenneLia.Reports.BAL.OtherReports.CostCenterReports;
using RenneLia.Reports.Entities.OtherReportEntity;

namespace RenneLia.ReportForms.FinancialReports.CostCenterReports
{
    public partial class frmCostCategorySummary : BaseReportForm
    {
        /// <summary>
        /// Filled by the background load and read by the completion handler and by Print; it stays
        /// null until a load has run, which is the case Print checks for.
        /// </summary>
        private List<CostCategoryReportEntity> lstCostCategorySummary;

        ctlCustomObjectListViewControl listControl = null;

        public frmCostCategorySummary()
        {
            InitializeComponent();
            // Set before the RefreshReport call at the end of the constructor, so the first load
            // already uses the this-month filter.
            DateFilter = DateFilterTypeEnum.ThisMonth;
            listControl = new ctlCustomObjectListViewControl();
            this.pnlMain.Controls.Add(listControl);
            listControl.Dock = System.Windows.Forms.DockStyle.Fill;
            listControl.OLVListControl.HeaderStyle = ColumnHeaderStyle.Clickable;
            listControl.FormatCellEventArgs += new EventHandler<FormatCellEventArgs>(listControl_FormatCellEventArgs);
            listControl.DoubleClickEventArgs += new EventHandler<ReportListviewDoubleClickEventArgs>(listControl_DoubleClickEventArgs);
            // Loads as soon as the form is built; the cost center report instead waits until its
            // LoadReport is called.
            RefreshReport();
        }

        /// <summary>
        /// Opens the cost center report window for the double-clicked category; LoadReport there
        /// sets its title and category and refreshes it.
        /// </summary>
        private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                CostCategoryReportEntity selected = (CostCategoryReportEntity)e.SelectedItem.RowObject;
                if (selected != null)
                {
                    frmCostCenterReport report=(frmCostCenterReport)WindowManager.OpenWindow(WindowManager.WindowInstances.CostCenterReport, true, false, null, false);
                    report.LoadReport(selected.CategoryId,selected.CategoryName);
                }
            }
        }

        /// <summary>
        /// Replaces the generated cell text. Zero Debit or Credit cells are blanked, nonzero ones
        /// use the business amount format, and Balance shows its magnitude with a side marker.
        /// </summary>
        private void listControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            CostCategoryReportEntity entity = (CostCategoryReportEntity)e.Model;
            if ((e.Column.Name == "Debit" && entity.Debit == 0)
                    || (e.Column.Name == "Credit" && entity.Credit == 0)
                )
            {
                e.SubItem.Text = string.Empty;
            }
            else if (e.Column.Name == "Debit")
            {
                e.SubItem.Text = entity.Debit.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "Credit")
            {
                e.SubItem.Text = entity.Credit.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "Balance")
            {
                // Negative balances are shown unsigned with Cr, all others with Dr; for example,
                // -250 gives 250 in the amount format followed by Cr, and 0 is shown with Dr.
                e.SubItem.Text = string.Format("{0} {1}", (entity.Balance >= 0 ? entity.Balance : Math.Abs(entity.Balance)).ToString(SettingVariables.Business.AmountFormat),
                        entity.Balance >= 0 ? AmountTypeEnum.Dr.ToString() : AmountTypeEnum.Cr.ToString());
            }
        }

        public override void RefreshReport()
        {
            LoadReportAsync();
            base.RefreshReport();
        }

        /// <summary>
        /// Runs as the background work of LoadReportAsync; it only stores the rows and leaves all
        /// control changes to the completed handler.
        /// </summary>
        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            CostCategoryReportBAL bal = new CostCategoryReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            lstCostCategorySummary = bal.GetCostCategoryTransactionSummary(StartDate, EndDate);
            base.DoLoadReportAsyncRecords(sender, e);
        }


        /// <summary>
        /// A cancelled load leaves the list as it was. Columns are regenerated from the entity type
        /// on every load, so the widths below must be reapplied each time.
        /// </summary>
        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
                return;

            Generator.GenerateColumns(listControl.OLVListControl, typeof(CostCategoryReportEntity));

            // The name column gets what the three fixed columns leave: at the designer width of
            // 1255 it gets 805, beside 130 + 130 + 150 = 410.
            listControl.OLVListControl.Columns["CategoryName"].Width = pnlMain.Width - 450;
            listControl.OLVListControl.Columns["Debit"].Width = 130;
            listControl.OLVListControl.Columns["Credit"].Width = 130;
            listControl.OLVListControl.Columns["Balance"].Width = 150;
            listControl.OLVListControl.ShowGroups = false;
            listControl.OLVListControl.RebuildColumns();

            listControl.OLVListControl.SetObjects(lstCostCategorySummary);
            listControl.Focus();

        }

        /// <summary>
        /// Previews only once data has loaded. The report file is read from ReportFiles beside the
        /// executable, and the data set name must match the one inside that RDLC; base.Print still
        /// runs either way.
        /// </summary>
        public override void Print()
        {
            if (lstCostCategorySummary != null)
            {
                frmReportPreview reprtPreview = (frmReportPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.ReportPreview, true, true, null, false);
                string path = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                path = System.IO.Path.Combine(path, @"ReportFiles");
                path = System.IO.Path.Combine(path, @"rptCostCategorySummary.rdlc");
                List<ReportParameter> reportParam = new List<ReportParameter>();
                reportParam.Add(new ReportParameter("FromDate", StartDate.ToString()));
                reportParam.Add(new ReportParameter("ToDate", EndDate.ToString()));

                List<ReportDataSource> reportDatasource = new List<ReportDataSource>();
                reportDatasource.Add(new ReportDataSource("DataSetCostCategorySummary", lstCostCategorySummary));

                reprtPreview.ReportData(Title, path, reportDatasource, reportParam);
            }

            base.Print();

        }

        /// <summary>
        /// Tells WindowManager that this report instance has closed.
        /// </summary>
        private void frmCostCategorySummary_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.CostCategorySummaryReport);
        }
    }
}
