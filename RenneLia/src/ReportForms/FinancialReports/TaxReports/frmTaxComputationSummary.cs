/*
 * Shows a tax summary for the chosen date range, with output tax accounts in the upper list, input
 * tax accounts in the lower one, and a footer giving the net assessable value and net tax labelled
 * Payable or Receivable. RefreshReport starts the base class's asynchronous load.
 * DoLoadReportAsyncRecords fetches the rows into lstTaxComputation, and
 * LoadReportAsyncRecords_Completed hands them to BindTaxValue, which rebuilds both lists and the
 * footer. Changing the date range reruns the same cycle. Double-clicking an account row, or
 * pressing Enter on it, opens a detail window for that account over the same dates.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RenneLia;
using RenneLia.BaseDialogs;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.Reports.BAL.TaxReports;
using RenneLia.Reports.Entities.TaxEntity;

namespace RenneLia.ReportForms.FinancialReports.TaxReports
{
    public partial class frmTaxComputationSummary : BaseReportForm
    {
        /// <summary>
        /// Running net across both lists: output amounts are added and input amounts subtracted, so
        /// a positive tax total after binding means output exceeds input.
        /// </summary>
        decimal totalAssessValue = 0;
        decimal totalTaxAmount = 0;
        /// <summary>
        /// Filled by the load step and read by BindTaxValue in the completion step; it is the only
        /// data passed between the two.
        /// </summary>
        ReadOnlyCollection<TaxComputationSummaryEntity> lstTaxComputation;

        public frmTaxComputationSummary()
        {
            InitializeComponent();

            // Set before the first RefreshReport call below, so the initial load already runs with
            // the current-financial-year filter in place.
            this.DateFilter = DateFilterTypeEnum.CurrentFinancialYear;
            this.OnDateRangeChange += new EventHandler<FilterDateRangeEventArgs>(frmTaxComputation_OnDateRangeChange);

            this.CanPrint = false;

            RefreshReport();
        }

        private void frmTaxComputation_OnDateRangeChange(object sender, FilterDateRangeEventArgs e)
        {
            this.RefreshReport();
        }

        public override void RefreshReport()
        {
            // This only starts the load; the lists are bound later, in
            // LoadReportAsyncRecords_Completed.
            LoadReportAsync();
            base.RefreshReport();
        }

        private void AddListColumns()
        {
            // Columns are cleared first because this runs on every bind; without it, each refresh
            // would append another set of columns.
            listviewOutputVAT.Columns.Clear();
            listviewInputTax.Columns.Clear();

            // The name column is half the list's width plus 100 pixels, using integer division: a
            // list 1215 wide gives 607 + 100 = 707.
            listviewOutputVAT.Columns.Add("Tax Name", (listviewOutputVAT.Width / 2) + 100);
            listviewOutputVAT.Columns.Add("Assess Value", 200, HorizontalAlignment.Right);
            listviewOutputVAT.Columns.Add("Tax Amount", 200, HorizontalAlignment.Right);

            listviewInputTax.Columns.Add("Tax Name", (listviewOutputVAT.Width / 2) + 100);
            listviewInputTax.Columns.Add("Assess Value", 200, HorizontalAlignment.Right);
            listviewInputTax.Columns.Add("Tax Amount", 200, HorizontalAlignment.Right);

        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // User, business and year come from GlobalVariables, and the date range comes from the
            // base report's StartDate and EndDate.
            TaxComputationReportBAL taxBal = new TaxComputationReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            lstTaxComputation = taxBal.GetTaxComputationSummary(base.StartDate, base.EndDate);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Binds the rows fetched in DoLoadReportAsyncRecords into both lists and the footer.
            BindTaxValue();
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        private void BindTaxValue()
        {
            AddListColumns();
            // Reset so that each refresh starts from zero instead of adding to the previous run's
            // totals.
            totalAssessValue = decimal.Zero;
            totalTaxAmount = decimal.Zero;

            decimal showTaxTotal = 0;
            decimal payTaxTotal = 0;

            decimal showInputTaxTotal = 0;
            decimal inTaxTotal = 0;

            listviewOutputVAT.Items.Clear();
            listviewInputTax.Items.Clear();

            // With no data, both lists stay empty and the footer shows zero labelled Payable,
            // since zero counts as payable below.
            if (lstTaxComputation != null)
            {
                // An underlined heading row followed by a blank spacer row; neither has a Tag, so
                // double-clicking them does nothing.
                ListViewItem lvItems = new ListViewItem { Text = "Output Tax" };
                lvItems.Font = new Font(lvItems.Font, FontStyle.Underline);
                listviewOutputVAT.Items.Add(lvItems);

                lvItems = new ListViewItem();
                listviewOutputVAT.Items.Add(lvItems);

                // Output rows (IsInput false) add to both this section's total and the net totals.
                foreach (var dataitem in lstTaxComputation.Where(w => w.IsInput == false))
                {
                    totalAssessValue += dataitem.AssessValue;
                    totalTaxAmount += dataitem.TaxValue;

                    showTaxTotal += dataitem.AssessValue;
                    payTaxTotal += dataitem.TaxValue;

                    lvItems = new ListViewItem
                    {
                        Text = dataitem.TaxAccountName,
                        Tag = dataitem.TaxAccountId
                    };

                    // Amounts are formatted with the business's configured amount format.
                    lvItems.SubItems.Add(dataitem.AssessValue.ToString(SettingVariables.Business.AmountFormat));
                    lvItems.SubItems.Add(dataitem.TaxValue.ToString(SettingVariables.Business.AmountFormat));

                    listviewOutputVAT.Items.Add(lvItems);

                }

                // The section total row also has no Tag, so it cannot open a detail window.
                lvItems = new ListViewItem { Text = "Total" };
                lvItems.SubItems.Add(showTaxTotal.ToString(SettingVariables.Business.AmountFormat));
                lvItems.SubItems.Add(payTaxTotal.ToString(SettingVariables.Business.AmountFormat));
                lvItems.Font = new Font(lvItems.Font, FontStyle.Underline);
                listviewOutputVAT.Items.Add(lvItems);

                //Input Tax
                lvItems = new ListViewItem { Text = "Input Tax" };
                lvItems.Font = new Font(lvItems.Font, FontStyle.Underline);
                listviewInputTax.Items.Add(lvItems);

                lvItems = new ListViewItem();
                listviewInputTax.Items.Add(lvItems);

                foreach (var dataitem in lstTaxComputation.Where(w => w.IsInput == true))
                {
                    showInputTaxTotal += dataitem.AssessValue;
                    inTaxTotal += dataitem.TaxValue;

                    // Input rows are subtracted from the net: output tax of 1,000 and input tax of
                    // 600 leave totalTaxAmount at 400.
                    totalAssessValue = totalAssessValue - dataitem.AssessValue;
                    totalTaxAmount = totalTaxAmount - dataitem.TaxValue;

                    lvItems = new ListViewItem
                    {
                        Text = dataitem.TaxAccountName,
                        Tag = dataitem.TaxAccountId
                    };

                    lvItems.SubItems.Add(dataitem.AssessValue.ToString(SettingVariables.Business.AmountFormat));
                    lvItems.SubItems.Add(dataitem.TaxValue.ToString(SettingVariables.Business.AmountFormat));

                    listviewInputTax.Items.Add(lvItems);

                }

                lvItems = new ListViewItem { Text = "Total" };
                lvItems.SubItems.Add(showInputTaxTotal.ToString(SettingVariables.Business.AmountFormat));
                lvItems.SubItems.Add(inTaxTotal.ToString(SettingVariables.Business.AmountFormat));
                lvItems.Font = new Font(lvItems.Font, FontStyle.Underline);
                listviewInputTax.Items.Add(lvItems);
            }

            // The footer shows magnitudes only, and the sign moves to the Payable/Receivable
            // label: output 300 and input 500 give -200, shown as 200.
            lblAssessDiffValue.Text = String.Format("{0}", Math.Abs(totalAssessValue).ToString(SettingVariables.Business.AmountFormat));
            lblTaxDifferance.Text = String.Format("{0}", Math.Abs(totalTaxAmount).ToString(SettingVariables.Business.AmountFormat));
            // Zero or above reads Payable; below zero, as in the -200 case, reads Receivable.
            lblPayableReceivable.Text = totalTaxAmount >= decimal.Zero ? "Payable" : "Receivable";

        }

        private void frmTaxComputation_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Tells the window manager that this summary window has closed.
            clsWindowManager.WindowClosed(clsWindowManager.WindowInstances.TaxComputationSummary);
        }

        private void listviewOutputVAT_DoubleClick(object sender, EventArgs e)
        {
            if (listviewOutputVAT.Items.Count > 0 && listviewOutputVAT.SelectedItems != null &&
                listviewOutputVAT.SelectedItems.Count > 0)
            {
                ListViewItem lvitems = listviewOutputVAT.SelectedItems[0];
                // Only account rows carry a Tag (their TaxAccountId), so headings, spacers and
                // totals are skipped; the tag's text is parsed back into a Guid.
                if (lvitems.Tag != null)
                {
                    Guid accountId = Guid.Parse(lvitems.Tag.ToString());
                    OpenTaxDetails(accountId, lvitems.Text);
                }

            }
        }

        private void OpenTaxDetails(Guid taxAccountId, string taxName)
        {
            // The detail window is opened through the window manager and given this report's date
            // range plus the clicked row's name and account id, so its figures cover the same
            // period.
            frmTaxComputationDetails frmTaxComputationDetails = (frmTaxComputationDetails)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.TaxComputationDetail, true, false);
            frmTaxComputationDetails.ShowTaxComputationDetail(base.StartDate, base.EndDate, taxName, taxAccountId);
        }

        private void listviewInputTax_DoubleClick(object sender, EventArgs e)
        {
            if (listviewInputTax.Items.Count > 0 && listviewInputTax.SelectedItems != null &&
                listviewInputTax.SelectedItems.Count > 0)
            {
                ListViewItem lvitems = listviewInputTax.SelectedItems[0];
                // Same rule as the output list: rows without a Tag are ignored.
                if (lvitems.Tag != null)
                {
                    Guid accountId = Guid.Parse(lvitems.Tag.ToString());
                    OpenTaxDetails(accountId, lvitems.Text);
                }

            }
        }

        private void listviewOutputVAT_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter reuses the double-click handler, so the keyboard opens the selected account's
            // details the same way.
            if (e.KeyCode == Keys.Return)
            {
                this.listviewOutputVAT_DoubleClick(sender, e);
            }
        }

        private void listviewInputTax_KeyDown(object sender, KeyEventArgs e)
        {
            // Same Enter-key handling for the input list.
            if (e.KeyCode == Keys.Return)
            {
                this.listviewInputTax_DoubleClick(sender, e);
            }
        }
    }
}
