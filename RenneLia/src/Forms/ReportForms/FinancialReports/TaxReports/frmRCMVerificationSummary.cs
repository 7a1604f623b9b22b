/*
 * Shows a daily summary of reverse-charge amounts for a date range and opens the detail form for a
 * day when a row is double-clicked. Unlike the detail form, this constructor starts the first load
 * itself, using the financial year as the range. The base form's async load fetches lstRCMEntries
 * in its work step. Its completion step generates columns from RCMVerificationSummaryEntity, sizes
 * them evenly and binds the rows. List events then format the cells and total each group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Forms;
using RenneLia.Reports.BAL.TaxReportsBL;
using RenneLia.Reports.Entities.TaxEntity;
using TextBox = RenneLia.CustomControls.TextBox;

namespace RenneLia.Forms.ReportForms.FinancialReports.TaxReports
{
    public partial class frmRCMVerificationSummary : BaseReportForm
    {
        private ctlCustomObjectListViewControl listControl;
        private RCMReportBAL rcmReportBAL;

        /// <summary>
        /// Rows from the last load, written in the work step and bound in the completion step.
        /// </summary>
        private List<RCMVerificationSummaryEntity> lstRCMEntries;

        /// <summary>
        /// Detail form reached by the last double-click; it receives the chosen day through
        /// LoadRCMDetail.
        /// </summary>
        private frmRCMVerification rcmVerificationDetailForm;

        public frmRCMVerificationSummary()
        {
            InitializeComponent();

            this.DateFilter = DateFilterTypeEnum.YEARLY;

            this.StartDate = GlobalVariables.YearStartDate;
            this.EndDate = GlobalVariables.YearEndDate;

            listControl = new ctlCustomObjectListViewControl { Visible = true };
            this.pnlMain.Controls.Add(listControl);

            listControl.Dock = DockStyle.Fill;
            listControl.BringToFront();

            // Headers stay hidden until the first load has generated columns.
            listControl.OLVListControl.HeaderStyle = ColumnHeaderStyle.None;

            listControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            listControl.DoubleClickEventArgs += listControl_DoubleClickEventArgs;
            listControl.BindGroupEventArgs += listControl_BindGroupEventArgs;
            this.ReportListViewControl = listControl;

            rcmReportBAL = new RCMReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId,
                                                                   GlobalVariables.YearId);

            this.pnlMain.Visible = true;
            this.CanPrint = false;
            // Placed after the list and rcmReportBAL are set up, because the load steps use both.
            this.RefreshReport();
        }

        /// <summary>
        /// Same per-group totals as the detail form, but over summary rows. For each group it
        /// counts rows, sums the daily, compulsory and import amounts, and then rewrites the footer
        /// and header.
        /// </summary>
        private void listControl_BindGroupEventArgs(object sender, global::BrightIdeasSoftware.CreateGroupsEventArgs e)
        {
            foreach (OLVGroup group in e.Groups)
            {
                int count = 0;
                decimal total = decimal.Zero;
                decimal totalCompulsory = decimal.Zero;
                decimal totalImport = decimal.Zero;

                foreach (OLVListItem item in group.Items)
                {
                    RCMVerificationSummaryEntity rowModel = item.RowObject as RCMVerificationSummaryEntity;

                    total += rowModel.DailyAmount;
                    totalCompulsory += rowModel.RCMCompulsoryAmount;
                    totalImport += rowModel.RCMImportAmount;
                    
                    count++;

                    // Rows whose text both starts and ends with the character U+0012 are drawn
                    // bold.
                    if (item.Text.StartsWith('\u0012'.ToString()) && item.Text.EndsWith('\u0012'.ToString()))
                    {
                        item.Font = new Font(item.Font, FontStyle.Bold);
                    }
                }

                // Built before the header gets its count, so the footer shows the plain header;
                // here the amounts are wrapped in parentheses.
                group.Footer = string.Format("{0} (daily amount={1}  compulsory amount ={2}  import service = {3} )", group.Header,
                                             total.ToString(SettingVariables.Business.AmountFormat),
                    totalCompulsory.ToString(SettingVariables.Business.AmountFormat),
                    totalImport.ToString(SettingVariables.Business.AmountFormat));

                group.Header = string.Format("{0}..(count {1})", group.Header, count);
            }
        }

        public override void RefreshReport()
        {
            LoadReportAsync();
            base.RefreshReport();
        }

        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            // Each row model is expected to be an RCMVerificationSummaryEntity. Columns not
            // listed, such as IsRCMPayable, keep the default text the list gives them.
            var item = ((FormatRowEventArgs)e).Model as RCMVerificationSummaryEntity;

            if (e.Column.Name == "VoucherDate")
            {
                e.SubItem.Text = item.VoucherDate.ToString(SettingVariables.Business.DateFormat);
            }
            else if (e.Column.Name == "DailyAmount")
            {
                e.SubItem.Text = item.DailyAmount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "RCMCompulsoryAmount")
            {
                e.SubItem.Text = item.RCMCompulsoryAmount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "RCMImportAmount")
            {
                e.SubItem.Text = item.RCMImportAmount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "IGSTPayable")
            {
                e.SubItem.Text = item.IGSTPayable.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "CGSTPayable")
            {
                e.SubItem.Text = item.CGSTPayable.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "SGSTPayable")
            {
                e.SubItem.Text = item.SGSTPayable.ToString(SettingVariables.Business.AmountFormat);
            }          
        }

        private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            // The result is cast to frmRCMVerification, so the RCMDetail instance must be that
            // form. The row's date is then passed as both start and end, so the detail form loads
            // that single day.
            rcmVerificationDetailForm = (frmRCMVerification)WindowManager.OpenWindow(WindowManager.WindowInstances.RCMDetail, true, false);
            var item = (RCMVerificationSummaryEntity)e.SelectedItem.RowObject;         
            rcmVerificationDetailForm.LoadRCMDetail(item.VoucherDate,item.VoucherDate);          
        }

        private void frmRCMVerificationSummary_Load(object sender, EventArgs e)
        {
            listControl.Focus();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Runs as the worker's work step, so it only fetches and stores data and touches no
            // controls.
            lstRCMEntries = rcmReportBAL.GetRCMDailySummary(StartDate,EndDate, 5000);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // On error nothing is rebuilt or rebound, and the base handler still runs.
            if (e.Error == null)
            {
                global::BrightIdeasSoftware.Generator.GenerateColumns(listControl.OLVListControl,typeof(RCMVerificationSummaryEntity));

                // Splits the form width evenly across the generated columns, less 10 pixels each.
                // For example, with a width of 1255 and 8 columns, 1255 / 8 is 156 in integer
                // division, giving 146 per column.
                int columnWidth = (this.Width / (listControl.OLVListControl.Columns.Count)) - 10;


                // These lookups by name expect each of the eight columns to be among those
                // generated from the entity.
                listControl.OLVListControl.Columns["VoucherDate"].Width = columnWidth;
                listControl.OLVListControl.Columns["DailyAmount"].Width = columnWidth;
                listControl.OLVListControl.Columns["RCMCompulsoryAmount"].Width = columnWidth;
                listControl.OLVListControl.Columns["RCMImportAmount"].Width = columnWidth;
                listControl.OLVListControl.Columns["IsRCMPayable"].Width = columnWidth;
                listControl.OLVListControl.Columns["IGSTPayable"].Width = columnWidth;
                listControl.OLVListControl.Columns["CGSTPayable"].Width = columnWidth;
                listControl.OLVListControl.Columns["SGSTPayable"].Width = columnWidth;

                listControl.OLVListControl.ShowGroups = true;

                listControl.OLVListControl.HeaderStyle = ColumnHeaderStyle.Clickable;
                // RebuildColumns applies the generated and resized columns before SetObjects binds
                // the rows.
                listControl.OLVListControl.RebuildColumns();
                listControl.OLVListControl.SetObjects(lstRCMEntries);
                listControl.Focus();
            }
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        private void frmRCMVerificationSummary_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the close to the window manager under the RCMSummary instance key.
            WindowManager.WindowClosed(WindowManager.WindowInstances.RCMSummary);
        }

    }
}
