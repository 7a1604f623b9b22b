/*
 * Shows one salesman's sales between two dates in a grouped list and can print them. A caller
 * passes the salesman and date range to LoadSalesManReport, which stores them in fields and calls
 * RefreshReport. The base form's asynchronous load then runs DoLoadReportAsyncRecords in the
 * background to fetch rows into lstSalesManReport, and LoadReportAsyncRecords_Completed builds
 * columns from the entity type and binds those rows. Cell formatting and group totals are applied
 * through list control events, Print hands the loaded rows to an RDLC preview, and double-clicking
 * a row opens that sale.
 */
using Microsoft.Reporting.WinForms;
using RenneLia.CoreControls.ReportControls;
using RenneLia.Reports.BAL.OtherReports;
using RenneLia.Reports.Entities;
using RenneLia.InventoryForms.SalesForm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using RenneLia.CoreControls.EventArguments;
using BrightIdeasSoftware;
using InventoryReportEntity = RenneLia.Reports.Entities.InventoryReportEntity;

namespace RenneLia.ReportForms.OtherReports
{
    public partial class frmSalesManReport : RenneLia.CoreControls.BaseDialogs.BaseReportForm
    {
        /// <summary>
        /// Rows from the last load; this stays null until the first background fetch finishes,
        /// which is what Print checks before opening a preview.
        /// </summary>
        List<InventoryReportEntity.SalesManReportEntity> lstSalesManReport;
        ctlCustomObjectListViewControl listControl;
        frmSales salesForm;
        /// <summary>
        /// Set by LoadSalesManReport; the background fetch reads salesManId, so it has to be
        /// assigned before RefreshReport starts a load.
        /// </summary>
        Guid salesManId;
        string salesManName;

        public frmSalesManReport()
        {
            InitializeComponent();
            this.DateFilter = Enums.DateFilterTypeEnum.FinancialYear;
            this.listControl = new ctlCustomObjectListViewControl();
            this.pnlMain.Controls.Add(listControl);
            this.listControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listControl.BindGroupEventArgs += new EventHandler<BrightIdeasSoftware.CreateGroupsEventArgs>(listControl_BindGroupEventArgs);
            this.listControl.FormatCellEventArgs += new EventHandler<FormatCellEventArgs>(listControl_FormatCellEventArgs);
            this.listControl.DoubleClickEventArgs += new EventHandler<RenneLia.CoreControls.EventArguments.ReportListviewDoubleClickEventArgs>(listControl_DoubleClickEventArgs);
            // Groups stay hidden until rows arrive; LoadReportAsyncRecords_Completed turns them
            // on.
            this.listControl.OLVListControl.ShowGroups = false;
            base.ReportListViewControl = this.listControl;
        }

        /// <summary>
        /// The fields are assigned before RefreshReport because the background fetch reads
        /// StartDate, EndDate and salesManId when it runs.
        /// </summary>
        public void LoadSalesManReport(Guid salesManId, string salesManName, DateTime startDate, DateTime endDate)
        {
            this.StartDate = startDate;
            this.EndDate = endDate;

            this.salesManId = salesManId;
            this.salesManName = salesManName;
            this.Title = string.Format("Sales Man {0}", salesManName);
            this.RefreshReport();
        }

        void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            // Column names match entity property names because the columns are generated from
            // SalesManReportEntity. Only Amount and InvoiceDate are rewritten, using the business
            // amount and date formats, and other cells keep their default text.
            InventoryReportEntity.SalesManReportEntity Entity = (InventoryReportEntity.SalesManReportEntity)((FormatRowEventArgs)e).Model;
            if (e.Column.Name == "Amount")
            {
                e.SubItem.Text = Entity.Amount.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat);
            }

            if (e.Column.Name == "InvoiceDate")
            {
                e.SubItem.Text = Entity.InvoiceDate.ToString(RenneLia.Common.Settings.SettingVariables.Business.DateFormat);
            }
        }

        void listControl_BindGroupEventArgs(object sender, BrightIdeasSoftware.CreateGroupsEventArgs e)
        {
            // For each group, this sums Amount and counts rows, then rewrites the footer and
            // header. The footer is built first so it still uses the plain header. For a group
            // headed Cash with rows of 100 and 250, the footer becomes "Cash total value=350" in
            // the amount format and the header becomes "Cash..(count 2)".
            foreach (OLVGroup g in e.Groups)
            {
                int count = 0;
                decimal totalAmount = 0;
                foreach (OLVListItem item in g.Items)
                {
                    InventoryReportEntity.SalesManReportEntity Entity = item.RowObject as InventoryReportEntity.SalesManReportEntity;
                    totalAmount += Entity.Amount;
                    count++;
                    // Rows whose text both starts and ends with the control character U+0012 are
                    // drawn bold.
                    if (item.Text.StartsWith(string.Format("{0}", '\u0012')) && item.Text.EndsWith(string.Format("{0}", '\u0012')))
                    {
                        item.Font = new System.Drawing.Font(item.Font, System.Drawing.FontStyle.Bold);
                    }
                }
                g.Footer = string.Format("{0} total value={1}", g.Header, totalAmount.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat));
                g.Header = string.Format("{0}..(count {1})", g.Header, count);
            }

        }

        public override void RefreshReport()
        {
            // Starts the background load before the base refresh runs.
            this.LoadReportAsync();
            base.RefreshReport();
        }

        public override void Print()
        {
            if (this.lstSalesManReport != null)
            {
                frmReportPreview frmPreview = (frmReportPreview)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.ReportPreview, true, true);

                // The layout file is read from a ReportFiles folder beside the executable, and the
                // data source name has to match the dataset name inside that RDLC file.
                string filePath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ReportFiles");
                filePath = Path.Combine(filePath, "rptSalesManReport.rdlc");

                List<ReportParameter> reportParameters = new List<ReportParameter>();
                reportParameters.Add(new ReportParameter("StartDate", this.StartDate.ToString()));
                reportParameters.Add(new ReportParameter("EndDate", this.EndDate.ToString()));

                List<ReportDataSource> reportDataSource = new List<ReportDataSource>();
                reportDataSource.Add(new ReportDataSource("DataSetSalesManReportList", this.lstSalesManReport));

                frmPreview.ReportData(this.Title, filePath, reportDataSource, reportParameters);
            }

            // Runs whether or not any rows were loaded.
            base.Print();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Runs as the background worker's DoWork, so it only fetches rows; the list control is
            // updated later in the completion handler.
            SalesManReportBAL BAL =
                new SalesManReportBAL(RenneLia.Common.GlobalVariables.UserId, RenneLia.Common.GlobalVariables.BusinessId, RenneLia.Common.GlobalVariables.YearId);
            this.lstSalesManReport = BAL.GetSalesBySalesManId(this.salesManId, this.StartDate, this.EndDate);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Columns are regenerated from the entity type on every load, then groups are switched
            // on and the rows are bound.
            BrightIdeasSoftware.Generator.GenerateColumns(this.listControl.OLVListControl, typeof(InventoryReportEntity.SalesManReportEntity));

            this.listControl.OLVListControl.ShowGroups = true;
            this.listControl.OLVListControl.RebuildColumns();
            this.listControl.OLVListControl.SetObjects(this.lstSalesManReport);
            this.listControl.Focus();
        }

        private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            // Opens the sales window and loads the sale behind the double-clicked row.
            InventoryReportEntity.SalesManReportEntity Entity = (InventoryReportEntity.SalesManReportEntity)e.SelectedItem.RowObject;
            if (Entity != null)
            {
                this.salesForm = (frmSales)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Sales, true);
                this.salesForm.LoadSales(Entity.SalesId);
            }
        }

        private void frmSalesManReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Tells the window manager that this report window has closed.
            RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.SalesManReport);
        }
    }
}
