/*
 * Shows a per-invoice sales profit report for a chosen date range in the list view inherited from
 * MISBaseForm. The constructor fills both date boxes and the StartDate/EndDate range with the
 * financial year bounds, then starts a load, and btnOK_Click reloads with the typed dates.
 * DoLoadReportAsyncRecords fetches the rows on the background worker into lstProfitEntity, and
 * LoadReportAsyncRecords_Completed binds them to the list. The list then raises the
 * cell-formatting and grouping events handled here.
 */
using BrightIdeasSoftware;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.Reports.Entities.MISReportEntity;
using RenneLia.Reports.BAL.MISReportBL;
using RenneLia.CustomControls;

namespace RenneLia.MISUserControls.AccountMISForms
{
    public partial class frmSalesInvoiceProfit : MISBaseForm
    {
        /// <summary>
        /// Built once for the current user, business and year, and used by every load.
        /// </summary>
        ProfitMISReportBAL profitMISReportBAL;
        /// <summary>
        /// Written by the worker and read by the completion handler, so it holds only the rows of
        /// the most recent load.
        /// </summary>
        List<InvoiceProfitMISEntity>  lstProfitEntity;

        public frmSalesInvoiceProfit()
        {
            InitializeComponent();
            

            txtStartDate.TextBoxDate = GlobalVariables.YearStartDate;
            txtTillDate.TextBoxDate = GlobalVariables.YearEndDate;

            // Loads read StartDate and EndDate rather than the text boxes, so the range is set
            // here as well as in the boxes.
            StartDate = GlobalVariables.YearStartDate;
            EndDate = GlobalVariables.YearEndDate;

            this.profitMISReportBAL = new ProfitMISReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            // Both handlers are attached before the first load is started.
            this.CustomObjectListViewControl.FormatCellEventArgs += new EventHandler<FormatCellEventArgs>(listControl_FormatCellEventArgs);
            this.CustomObjectListViewControl.BindGroupEventArgs += new EventHandler<CreateGroupsEventArgs>(listControl_BindGroupEventArgs);
            LoadReportAsync();
        }

        private void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
        {
            foreach (OLVGroup group in e.Groups)
            {
                // Each group gets its own count and total, which are reset for every group.
                int iCount = 0;
                decimal totalProfit = 0, totalgrossProfit = 0;

                foreach (var item in group.Items)
                {
                    iCount++;

                    InvoiceProfitMISEntity pmEntity = item.RowObject as InvoiceProfitMISEntity;
                    totalProfit += pmEntity.ProfitValue;
                    totalgrossProfit += pmEntity.InvoiceBasic;
                }

                // Index {2} is the profit total and {1} is the count. For example, group "Cash"
                // with two rows of profit 100 and 50 becomes "Cash..Profit Total 150 ..(count 2)",
                // with 150 written in AmountFormat.
                group.Header = string.Format("{0}..Profit Total {2} ..(count {1})", group.Header, iCount, totalProfit.ToString(SettingVariables.Business.AmountFormat));



            }

        }

        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            InvoiceProfitMISEntity invProfitEntity = (InvoiceProfitMISEntity)e.Model;

            // Columns are matched by name. Any column not listed here keeps the list's default
            // text.
            if (e.Column.Name == "InvoiceBasic")
            {                                
                e.SubItem.Text = invProfitEntity.InvoiceBasic.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "PurchaseBasic")
            {                
                e.SubItem.Text = invProfitEntity.PurchaseBasic.ToString(SettingVariables.Business.AmountFormat);                

            }
            else if (e.Column.Name == "ProfitValue")
            {                                
                e.SubItem.Text = invProfitEntity.ProfitValue.ToString(SettingVariables.Business.AmountFormat);

            }
            else if (e.Column.Name == "ProfitMargin")
            {                
                e.SubItem.Text = invProfitEntity.ProfitMargin.ToString(SettingVariables.Business.AmountFormat);

            }

            else if (e.Column.Name == "InvoiceDate")
            {
                e.SubItem.Text =  invProfitEntity.InvoiceDate.ToString(SettingVariables.Business.DateFormat);
            }
            

        }
        
        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            lstProfitEntity = profitMISReportBAL.GetSalesInvoiceWiseProfit(this.StartDate, this.EndDate);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null && !e.Cancelled)
            {
                // On each successful load, columns are regenerated from the entity type.
                // RebuildColumns applies them before SetObjects replaces the rows.
                BrightIdeasSoftware.Generator.GenerateColumns(this.CustomObjectListViewControl.OLVListControl, typeof(InvoiceProfitMISEntity));
                this.CustomObjectListViewControl.OLVListControl.ShowGroups = true;

                this.CustomObjectListViewControl.OLVListControl.RebuildColumns();
                this.CustomObjectListViewControl.OLVListControl.SetObjects(this.lstProfitEntity);
                this.CustomObjectListViewControl.Focus();
            }

            // The base handler runs even when the load failed or was cancelled.
            base.LoadReportAsyncRecords_Completed(sender, e);
            
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The typed dates replace the range set in the constructor, and the reload takes the
            // same worker path.
            StartDate = txtStartDate.TextBoxDate.Value;
            EndDate = txtTillDate.TextBoxDate.Value;
            LoadReportAsync();
        }
    }
}
