/*
 * Shows sales taxes for the financial-year period as a grouped list with one column per tax rate,
 * and lets the user open the voucher behind a row. Each load runs in two halves.
 * DoLoadReportAsyncRecords fetches a TaxColumnerTopEntity and stores it in a field.
 * LoadReportAsyncRecords_Completed then builds columns from TaxColumnerEntity, labels or hides the
 * rate columns from the returned percentage list, and binds the rows. Group totals and cell
 * formatting are handled by the list control's events, using the business amount and date formats.
 * Closing an opened voucher with OK triggers a fresh load.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia;
using RenneLia.Common;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Reports.BAL.TaxReportsBL.TaxComputation;
using RenneLia.Reports.Entities.TaxEntity;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.Common.Settings;

namespace RenneLia.Forms.ReportForms.FinancialReports.TaxReports {
    /// <summary>
    /// Inherits pnlHeaderTitle, normalPanelFooter, lblHelp, the date range and the asynchronous
    /// load cycle from BaseReportForm; this class supplies only the fetch, the column setup and the
    /// event handlers.
    /// </summary>
    public class frmTaxColumnerSalesReport : BaseReportForm {
        #region Private Data

        private TaxComputationReportBAL taxComputationReportBAL;
        /// <summary>
        /// Written by DoLoadReportAsyncRecords and read by LoadReportAsyncRecords_Completed. It
        /// carries both the rows and the tax percentages that decide which rate columns are
        /// labelled and which are hidden.
        /// </summary>
        private TaxColumnerTopEntity taxColumnerTopEntity;
        /// <summary>
        /// Voucher window opened by a double-click, kept so its close handler can detach itself
        /// from that same window.
        /// </summary>
        private BaseWindow frmOpen;
        private System.ComponentModel.IContainer components;
        private NormalPanel pnlBody;

        #endregion Private Data

        /// <summary>
        /// The order matters here: the list control must be created, placed and wired before
        /// RefreshReport, because the load finishes by binding into it. The date range defaults to
        /// the global financial year.
        /// </summary>
        public frmTaxColumnerSalesReport() {
            InitializeComponent();
            DateFilter = Enums.DateFilterTypeEnum.Financial;
            StartDate = GlobalVariables.YearStartDate;
            EndDate = GlobalVariables.YearEndDate;
            // The list control is built in code, not by the designer, so it is added to pnlBody,
            // docked and brought to the front here.
            ReportListViewControl = new ctlCustomObjectListViewControl { Visible = true };
            this.pnlBody.Controls.Add(ReportListViewControl);
            this.ReportListViewControl.Dock = DockStyle.Fill;
            this.ReportListViewControl.BringToFront();

            ReportListViewControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            ReportListViewControl.DoubleClickEventArgs += ReportListViewControl_DoubleClick;
            ReportListViewControl.BindGroupEventArgs += listControl_BindGroupEventArgs;
            // Groups must be on for the headers and footers set in listControl_BindGroupEventArgs
            // to show.
            ReportListViewControl.OLVListControl.ShowGroups=true;
            // Scoped to the current user, business and year from GlobalVariables. It is created
            // before RefreshReport because the fetch in DoLoadReportAsyncRecords uses it.
            taxComputationReportBAL = new TaxComputationReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId,
                                                                 GlobalVariables.YearId);
            RefreshReport();
            
        }

        /// <summary>
        /// Maps the double-clicked row to its voucher through ParentVoucherTypeId and VoucherId.
        /// When WindowManager returns null, nothing is subscribed and the report stays as it is.
        /// </summary>
        private void ReportListViewControl_DoubleClick(object sender, ReportListviewDoubleClickEventArgs e) {
            var item = (TaxColumnerEntity)e.SelectedItem.RowObject;
            frmOpen = WindowManager.GetAccountVoucherAlterInstanceByType(item.ParentVoucherTypeId, item.VoucherId);
            if (frmOpen != null) {
                frmOpen.FormClosedCompleted += FrmOpen_FormClosedCompleted;
            }
        }

        void FrmOpen_FormClosedCompleted(object sender, WindowCloseEventArgs e) {
            // Detaches first, so a later raise of the same event cannot reload the report a second
            // time. Only an OK result reloads; any other result leaves the current rows.
            frmOpen.FormClosedCompleted -= FrmOpen_FormClosedCompleted;
            if (e.Result == DialogResult.OK) {
                RefreshReport();
            }
        }

        /// <summary>
        /// Starts the load before the base refresh runs; the rows are bound later in
        /// LoadReportAsyncRecords_Completed.
        /// </summary>
        public override void RefreshReport() {
            LoadReportAsync();
            base.RefreshReport();
        }

        /// <summary>
        /// For each group, sums AssessTotal, TaxTotalAmount and NetAmount over its rows and counts
        /// them. The footer is built before the header is rewritten, so it shows the plain group
        /// name. For example, a group headed Cash with three rows ends with the header
        /// "Cash..(count 3)" and a footer giving the three sums in the business amount format.
        /// </summary>
        private void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e) {
            foreach (var grp in e.Groups) {
                int count = 0;
                decimal TotalTax = 0;
                decimal TotalAssess = 0;
                decimal TotalAmount = 0;
                foreach (OLVListItem item in grp.Items) {
                    var tax = item.RowObject as TaxColumnerEntity;
                    TotalTax += tax.TaxTotalAmount;
                    TotalAssess += tax.AssessTotal;
                    TotalAmount += tax.NetAmount;
                    count++;
                }
                grp.Footer = string.Format("{0} total assess value={1} tax= {2} amount {3}", grp.Header,
                                           TotalAssess.ToString(SettingVariables.Business.AmountFormat),
                                           TotalTax.ToString(SettingVariables.Business.AmountFormat),
                                           TotalAmount.ToString(SettingVariables.Business.AmountFormat));
                grp.Header = string.Format("{0}..(count {1})", grp.Header, count);
            }
        }

        /// <summary>
        /// Only fetches and stores; it touches no control, since it runs as the worker's DoWork.
        /// The range is the form's current StartDate to EndDate.
        /// </summary>
        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e) {
            taxColumnerTopEntity = taxComputationReportBAL.GetTaxColumnerSalesReport(StartDate, EndDate);
            base.DoLoadReportAsyncRecords(sender,e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e) {
            // A failed fetch leaves no usable entity, so the list is cleared instead of rebuilt.
            if (e.Error != null) {
                ReportListViewControl.OLVListControl.SetObjects(null);
                base.LoadReportAsyncRecords_Completed(sender, e);
                return;
            }
            // Columns are regenerated from the TaxColumnerEntity properties on every successful
            // load. The lookups by name below rely on the generated columns being keyed by those
            // property names.
            Generator.GenerateColumns(ReportListViewControl.OLVListControl, typeof(TaxColumnerEntity));
            int i = 0;
            // j runs from 1 to 8 and i steps alongside it, so all of Assess1 to Assess8 are hidden
            // on every load. Their header text is still set in the next loop.
            for (int j = 1; j < 9; j++) {
                i = i + 1;
                if (i == 1) {
                    ((OLVColumn)ReportListViewControl.OLVListControl.Columns["Assess1"]).IsVisible = false;
                }
                else if (i == 2) {
                    ((OLVColumn)ReportListViewControl.OLVListControl.Columns["Assess2"]).IsVisible = false;
                }
                else if (i == 3) {
                    ((OLVColumn)ReportListViewControl.OLVListControl.Columns["Assess3"]).IsVisible = false;
                }
                else if (i == 4) {
                    ((OLVColumn)ReportListViewControl.OLVListControl.Columns["Assess4"]).IsVisible = false;
                }
                else if (i == 5) {
                    ((OLVColumn)ReportListViewControl.OLVListControl.Columns["Assess5"]).IsVisible = false;
                }
                else if (i == 6) {
                    ((OLVColumn)ReportListViewControl.OLVListControl.Columns["Assess6"]).IsVisible = false;
                }
                else if (i == 7) {
                    ((OLVColumn)ReportListViewControl.OLVListControl.Columns["Assess7"]).IsVisible = false;
                }
                else if (i == 8) {
                    ((OLVColumn)ReportListViewControl.OLVListControl.Columns["Assess8"]).IsVisible = false;
                }


            }
        

            i = 0;
            // Each percentage, in list order, labels the matching TaxNAmount and AssessN pair. A
            // ninth or later percentage has no column and only increments i. After the loop, i
            // equals the number of percentages, or stays 0 when the list is null.
            if (taxColumnerTopEntity.TaxPercentage != null) {
                foreach (decimal item in taxColumnerTopEntity.TaxPercentage) {
                    i = i + 1;
                    if (i == 1) {
                        // For a rate that formats as 5.00, the headers become " 5.00 %" and "
                        // Asses 5.00 %".
                        ReportListViewControl.OLVListControl.Columns["Tax1Amount"].Text = string.Format(" {0} %", item.ToString(SettingVariables.Business.AmountFormat));
                        ReportListViewControl.OLVListControl.Columns["Assess1"].Text = string.Format(" Asses {0} %", item.ToString(SettingVariables.Business.AmountFormat));
                    }
                    else if (i == 2)
                    {
                        ReportListViewControl.OLVListControl.Columns["Tax2Amount"].Text = string.Format(" {0} %", item.ToString(SettingVariables.Business.AmountFormat));
                        ReportListViewControl.OLVListControl.Columns["Assess2"].Text = string.Format(" Asses {0} %", item.ToString(SettingVariables.Business.AmountFormat));
                    }
                    else if (i == 3)
                    {
                        ReportListViewControl.OLVListControl.Columns["Tax3Amount"].Text = string.Format(" {0} %", item.ToString(SettingVariables.Business.AmountFormat));
                        ReportListViewControl.OLVListControl.Columns["Assess3"].Text = string.Format(" Asses {0} %", item.ToString(SettingVariables.Business.AmountFormat));
                    }
                    else if (i == 4)
                    {
                        ReportListViewControl.OLVListControl.Columns["Tax4Amount"].Text = string.Format(" {0} %", item.ToString(SettingVariables.Business.AmountFormat));
                         ReportListViewControl.OLVListControl.Columns["Assess4"].Text = string.Format(" Asses {0} %", item.ToString(SettingVariables.Business.AmountFormat));
                    }
                    else if (i == 5)
                    {
                        ReportListViewControl.OLVListControl.Columns["Tax5Amount"].Text = string.Format(" {0} %", item.ToString(SettingVariables.Business.AmountFormat));
                        ReportListViewControl.OLVListControl.Columns["Assess5"].Text = string.Format(" Asses {0} %", item.ToString(SettingVariables.Business.AmountFormat));
                    }
                    else if (i == 6)
                    {
                        ReportListViewControl.OLVListControl.Columns["Tax6Amount"].Text = string.Format(" {0} %", item.ToString(SettingVariables.Business.AmountFormat));
                        ReportListViewControl.OLVListControl.Columns["Assess6"].Text = string.Format(" Asses {0} %", item.ToString(SettingVariables.Business.AmountFormat));
                    }
                    else if (i == 7)
                    {
                        ReportListViewControl.OLVListControl.Columns["Tax7Amount"].Text = string.Format(" {0} %", item.ToString(SettingVariables.Business.AmountFormat));
                        ReportListViewControl.OLVListControl.Columns["Assess7"].Text = string.Format(" Asses {0} %", item.ToString(SettingVariables.Business.AmountFormat));
                    } 
                    else if (i == 8)
                    {
                        ReportListViewControl.OLVListControl.Columns["Tax8Amount"].Text = string.Format(" {0} %", item.ToString(SettingVariables.Business.AmountFormat));
                        ReportListViewControl.OLVListControl.Columns["Assess8"].Text = string.Format(" Asses {0} %", item.ToString(SettingVariables.Business.AmountFormat));
                    }
                }
                
            }
            // Hides the tax columns past the labelled rates. With three percentages, i is 3, so
            // Tax4Amount to Tax8Amount are hidden. With none or a null list, all eight are hidden.
            // With eight or more, the loop does not run.
            for (int j = i+1; j < 9; j++) {
                if (j == 1) {
                    ((OLVColumn)ReportListViewControl.OLVListControl.Columns["Tax1Amount"]).IsVisible = false;
                }
                else if (j == 2) {
                    ((OLVColumn)ReportListViewControl.OLVListControl.Columns["Tax2Amount"]).IsVisible = false;
                }
                else if (j == 3) {
                    ((OLVColumn)ReportListViewControl.OLVListControl.Columns["Tax3Amount"]).IsVisible = false;
                }
                else if (j == 4) {
                    ((OLVColumn)ReportListViewControl.OLVListControl.Columns["Tax4Amount"]).IsVisible = false;
                }
                else if (j == 5) {
                    ((OLVColumn)ReportListViewControl.OLVListControl.Columns["Tax5Amount"]).IsVisible = false;
                }
                else if (j == 6) {
                    ((OLVColumn)ReportListViewControl.OLVListControl.Columns["Tax6Amount"]).IsVisible = false;
                }
                else if (j == 7) {
                    ((OLVColumn)ReportListViewControl.OLVListControl.Columns["Tax7Amount"]).IsVisible = false;
                }
                else if (j == 8) {
                    ((OLVColumn)ReportListViewControl.OLVListControl.Columns["Tax8Amount"]).IsVisible = false;
                }
            }
           
            // Changes to IsVisible take effect only when the columns are rebuilt, so this must
            // come before the rows are bound.
            ReportListViewControl.OLVListControl.RebuildColumns();
            // Binding the rows is what lets the grouping, and with it the group totals handler,
            // run over the new data.
            ReportListViewControl.OLVListControl.SetObjects(taxColumnerTopEntity.TaxColumnerEntities);
            ReportListViewControl.OLVListControl.GridLines = true;
            this.ReportListViewControl.Focus();
            // The base completion runs last, after the list is filled.
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        /// <summary>
        /// Replaces the default text of the date and money cells with the business date and amount
        /// formats; any column not named here keeps the text the list produced. Matching is by
        /// column Name, so the handler depends on the generated columns being named after the
        /// entity properties, as the header lookups also do.
        /// </summary>
        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e) {

            // Every row bound by LoadReportAsyncRecords_Completed is a TaxColumnerEntity, which
            // makes this cast hold for the bound rows.
            var tax = (TaxColumnerEntity)e.Model;
            if (e.Column.Name == "InvoiceDate") {
                e.SubItem.Text =
                    tax.InvoiceDate.ToString(SettingVariables.Business.DateFormat);
            }
            else if (e.Column.Name == "NetAmount") {
                e.SubItem.Text =
                  tax.NetAmount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "DiscountAmount")
            {
                e.SubItem.Text =
                    tax.DiscountAmount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "ExpensesAmount")
            {
                e.SubItem.Text =
                    tax.ExpensesAmount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "AssessTotal")
            {
                e.SubItem.Text =
                    tax.AssessTotal.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "TaxTotalAmount")
            {
                e.SubItem.Text =
                    tax.TaxTotalAmount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "Tax1Amount")
            {
                e.SubItem.Text =
                  tax.Tax1Amount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "Tax2Amount")
            {
                e.SubItem.Text =
                  tax.Tax2Amount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "Tax3Amount")
            {
                e.SubItem.Text =
                  tax.Tax3Amount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "Tax4Amount")
            {
                e.SubItem.Text =
                  tax.Tax4Amount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "Tax5Amount")
            {
                e.SubItem.Text =
                  tax.Tax5Amount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "Tax6Amount")
            {
                e.SubItem.Text =
                  tax.Tax6Amount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "Tax7Amount")
            {
                e.SubItem.Text =
                  tax.Tax7Amount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "Tax8Amount")
            {
                e.SubItem.Text =
                  tax.Tax8Amount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "Assess1") {
                e.SubItem.Text =
                  tax.Assess1.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "Assess2") {
                e.SubItem.Text =
                  tax.Assess2.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "Assess3") {
                e.SubItem.Text =
                  tax.Assess3.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "Assess4") {
                e.SubItem.Text =
                  tax.Assess4.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "Assess5") {
                e.SubItem.Text =
                  tax.Assess5.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "Assess6") {
                e.SubItem.Text =
                  tax.Assess6.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "Assess7") {
                e.SubItem.Text =
                  tax.Assess7.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "Assess8") {
                e.SubItem.Text =
                  tax.Assess8.ToString(SettingVariables.Business.AmountFormat);
            }
        }

        /// <summary>
        /// Opens the list control's print preview first, then hands on to the base print step.
        /// </summary>
        public override void Print() {
            ReportListViewControl.ShowPrintPreview();
            base.Print();
        }

        /// <summary>
        /// Releases the designer components only on an explicit Dispose, not on the finalizer path,
        /// before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Lays out pnlBody to fill the space between the inherited header panel and footer; the
        /// SetChildIndex calls set the z-order that the docking depends on. The list control is
        /// placed in pnlBody later, by the constructor.
        /// </summary>
        private void InitializeComponent() {
            this.pnlBody = new RenneLia.CustomControls.NormalPanel();
            this.pnlHeaderTitle.SuspendLayout();
            this.SuspendLayout();
            // normalPanelFooter
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 816);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1286, 44);
            // pnlHeaderTitle
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 29);
            this.pnlHeaderTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1286, 24);
            // lblHelp
            this.lblHelp.Location = new System.Drawing.Point(1031, 0);
            // pnlBody
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 53);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(1286, 763);
            this.pnlBody.TabIndex = 35;
            // frmTaxColumnerSalesReport
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1286, 860);
            this.Controls.Add(this.pnlBody);
            this.Margin = new System.Windows.Forms.Padding(3, 9, 3, 9);
            this.Name = "frmTaxColumnerSalesReport";
            this.Text = "Tax Columner Report";
            this.Title = "Sales Tax Columner Report";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlBody, 0);
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
