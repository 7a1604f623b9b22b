/*
 * Lists cost center transactions for one cost category over the selected date range, grouped, with
 * a net Dr/Cr total in each group footer. Unlike the summary form, it does not load in its
 * constructor. A caller sets the category through LoadReport, which triggers RefreshReport: the
 * background override fetches rows into lstCostCenterReportEntity, and the completed override
 * builds the grouped list. Double-clicking a transaction opens its voucher and reloads the report
 * when that window finishes closing; Print sends the loaded rows to an RDLC preview.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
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
    public partial class frmCostCenterReport : BaseReportForm
    {
        /// <summary>
        /// Null until a load has run; Print checks for this.
        /// </summary>
        private List<CostCenterReportEntity> lstCostCenterReportEntity;

        ctlCustomObjectListViewControl listControl = null;
        /// <summary>
        /// Holds Guid.Empty until LoadReport sets it; the background load filters by this value.
        /// </summary>
        private Guid costCategoryId;
        /// <summary>
        /// Voucher window opened by the last double-click, kept so its close handler can
        /// unsubscribe.
        /// </summary>
        private BaseWindow frmOpen = null;

        public frmCostCenterReport()
        {
            InitializeComponent();
            DateFilter = DateFilterTypeEnum.ThisMonth;
            listControl = new ctlCustomObjectListViewControl();
            this.pnlMain.Controls.Add(listControl);
            listControl.Dock = System.Windows.Forms.DockStyle.Fill;
            listControl.OLVListControl.HeaderStyle = ColumnHeaderStyle.Clickable;
            listControl.FormatCellEventArgs += new EventHandler<FormatCellEventArgs>(listControl_FormatCellEventArgs);
            listControl.DoubleClickEventArgs += new EventHandler<ReportListviewDoubleClickEventArgs>(listControl_DoubleClickEventArgs);
            listControl.BindGroupEventArgs += new EventHandler<CreateGroupsEventArgs>(listControl_BindGroupEventArgs);
        }

        /// <summary>
        /// Entry point used by the category summary form. Title is set here because Print later
        /// embeds it in the preview heading.
        /// </summary>
        public void LoadReport(Guid categoryId, string categoryName)
        {
            Title = string.Format("Cost Category : {0}", categoryName);
            this.costCategoryId = categoryId;
            RefreshReport();
        }

        /// <summary>
        /// Called when the list builds its groups. Each footer gets the net of Debit minus Credit
        /// over the group's rows: debits of 500 with credits of 200 and 400 give -100, shown as 100
        /// Cr; a zero net shows as Dr.
        /// </summary>
        private void listControl_BindGroupEventArgs(object sender, BrightIdeasSoftware.CreateGroupsEventArgs e)
        {
            foreach (BrightIdeasSoftware.OLVGroup group in e.Groups)
            {
                int count = 0;
                decimal total = 0M;
                foreach (OLVListItem item in group.Items)
                {
                    CostCenterReportEntity c = item.RowObject as CostCenterReportEntity;
                    total += c.Debit - c.Credit;
                    count++;
                    // Rows whose text begins and ends with the character 18 are drawn bold.
                    if (item.Text.StartsWith(string.Format("{0}", (char)18)) && item.Text.EndsWith(string.Format("{0}", (char)18)))
                    {
                        item.Font = new Font(item.Font, FontStyle.Bold);
                    }
                }

                // The footer reads as two spaces, the group header, " Total =", the absolute net
                // in the business amount format, a space, then Dr or Cr.
                group.Footer = string.Format("  {0} Total ={1} {2}", group.Header, Math.Abs(total).ToString(SettingVariables.Business.AmountFormat), total >= 0 ? AmountTypeEnum.Dr.ToString() : AmountTypeEnum.Cr.ToString());
            }
        }

        private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                CostCenterReportEntity selected = (CostCenterReportEntity)e.SelectedItem.RowObject;
                // A row with an empty CostCenterId does nothing on double-click.
                if (selected!=null &&  selected.CostCenterId!=Guid.Empty)
                {
                    // WindowManager picks the voucher window by VoucherTypeId and loads VoucherId
                    // into it; the subscription lets this report reload after that window closes.
                    frmOpen = WindowManager.GetAccountVoucherAlterInstanceByType(selected.VoucherTypeId, selected.VoucherId);
                    frmOpen.FormClosedCompleted += new EventHandler<WindowCloseEventArgs>(frmOpen_FormClosedCompleted);
                }
            }
        }
        /// <summary>
        /// Previews only loaded data. The heading becomes "Cost Center Report For " plus Title,
        /// which after LoadReport starts with "Cost Category : ". base.Print runs whether or not
        /// data exists.
        /// </summary>
        public override void Print()
        {
            if (lstCostCenterReportEntity != null)
            {
                frmReportPreview reprtPreview = (frmReportPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.ReportPreview, true, true, null, false); ;
                string path = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                path = System.IO.Path.Combine(path, @"ReportFiles");
                path = System.IO.Path.Combine(path, @"rptCostCenterTransaction.rdlc");
                List<ReportParameter> reportParam = new List<ReportParameter>();
                reportParam.Add(new ReportParameter("FromDate", StartDate.ToString()));
                reportParam.Add(new ReportParameter("ToDate", EndDate.ToString()));

                List<ReportDataSource> reportDatasource = new List<ReportDataSource>();
                reportDatasource.Add(new ReportDataSource("DataSetCostCenterTransaction", lstCostCenterReportEntity));

                reprtPreview.ReportData(string.Format("Cost Center Report For {0}",Title), path, reportDatasource, reportParam);
            }
            base.Print();
            
        }

        private void frmOpen_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // Unsubscribes before refreshing, so this handler runs only once for each voucher
            // window it was attached to.
            frmOpen.FormClosedCompleted -= frmOpen_FormClosedCompleted;
            RefreshReport();
        }

        /// <summary>
        /// Uses the same blanking and amount format as the summary form for Debit and Credit;
        /// ReferenceDate uses the business date format instead of the default date text.
        /// </summary>
        private void listControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            CostCenterReportEntity entity = (CostCenterReportEntity)e.Model;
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
            else if (e.Column.Name == "ReferenceDate")
            {
                e.SubItem.Text = entity.ReferenceDate.ToString(SettingVariables.Business.DateFormat);
            }
        }

        public override void RefreshReport()
        {
            LoadReportAsync();
            base.RefreshReport();
        }


        /// <summary>
        /// Background work of LoadReportAsync; costCategoryId must already be set by LoadReport,
        /// otherwise the query runs with Guid.Empty.
        /// </summary>
        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            CostCenterReportBAL bal = new CostCenterReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            lstCostCenterReportEntity = bal.GetCostCenterTransactionByCategory(StartDate, EndDate, costCategoryId);
            base.DoLoadReportAsyncRecords(sender, e);
        }


        /// <summary>
        /// Columns are regenerated from the entity type each time, so widths and grouping are
        /// reapplied here. ShowGroups set to true is what makes the footers built in
        /// listControl_BindGroupEventArgs appear.
        /// </summary>
        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
                return;

            Generator.GenerateColumns(listControl.OLVListControl, typeof(CostCenterReportEntity));

            // Integer half of the panel width: 1255 gives 627.
            listControl.OLVListControl.Columns["CostCenter"].Width = pnlMain.Width/2;
            listControl.OLVListControl.Columns["Debit"].Width = 130;
            listControl.OLVListControl.Columns["Credit"].Width = 130;
            listControl.OLVListControl.ShowGroups = true;
            listControl.OLVListControl.RebuildColumns();

            listControl.OLVListControl.SetObjects(lstCostCenterReportEntity);
            listControl.Focus();

        }

        /// <summary>
        /// Lets WindowManager mark the cost center report instance as closed; this is the same
        /// instance that the summary form opens through WindowManager.
        /// </summary>
        private void frmCostCenter_FormClosed(object sender, FormClosedEventArgs e)
        {
           WindowManager.WindowClosed(WindowManager.WindowInstances.CostCenterReport);
        }

    }
}
