/*
 * A base report window: it shows a header of shortcut labels and the date range, and a footer with
 * a row filter and a progress bar. Subclasses override the empty virtual hooks to load, refresh,
 * print and show help. LoadReportAsync runs DoLoadReportAsyncRecords on a BackgroundWorker, and
 * LoadReportAsyncRecords_Completed is called back only if the form is still open and the work was
 * not cancelled. A date-range change is checked against the user's MaxFilterDays before the
 * caption is updated and the report refreshed. The form also builds and toggles a calculator panel
 * and a global search panel on demand.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Controls;

namespace RenneLia.CoreControls.BaseDialogs
{
    public class BaseReportForm : RenneLia.BaseWindow
    {
        /// <summary>
        /// Null until the first Ctrl+N or Calc click creates it. After that it is hidden and shown
        /// again rather than rebuilt.
        /// </summary>
        private NormalPanel normalPanelCalculator;
        private ctlCalculator calculatorControl;
        private ctlGlobalSearch globalSearchControl;
        /// <summary>
        /// Focus target that HideGlobalSearch hands focus back to when the search panel closes.
        /// </summary>
        private Control previousActiveControl;
        /// <summary>
        /// Set in FormClosed so that a load finishing after close does not run the completion hook
        /// against a closed form.
        /// </summary>
        private bool cancelOnClose;
        private BackgroundWorker backgroundWorkerLoadRecord;
        private ctlCustomObjectListViewControl reportListViewControl;
        private IContainer components;
        private BoldLabel lblCalculator;
        private BoldLabel lblTitle;
        private BoldLabel lblPrint;
        private BoldLabel lblDateRange;
        public NormalPanel normalPanelFooter;
        private PictureBox pictureBox1;
        public NormalPanel pnlHeaderTitle;
        private BoldLabel lblDateRangeValue;
        private NormalProgressBar normalProgressBar1;
        private ToolStrip tsFilter;
        private NormalPanel pnlFilter;
        public BoldLabel lblHelp;
        private ToolStripTextBox txtFilter;

        public bool HideShortKeyActions { get; set; }

        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public bool CanPrint { get; set; }

        public DateFilterTypeEnum DateFilter { get; set; }

        /// <summary>
        /// Runs on the BackgroundWorker's thread, not the UI thread, so overrides should hand
        /// results through e.Result instead of touching controls.
        /// </summary>
        protected virtual void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// Called from the worker's completed event only when the load finished without
        /// cancellation and the form is still open.
        /// </summary>
        protected virtual void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        public ctlCustomObjectListViewControl ReportListViewControl
        {
            get { return reportListViewControl; }
            // A non-null list shows the footer filter box. Setting null does not hide it again.
            set
            {
                reportListViewControl = value;
                if (value != null)
                {
                    pnlFilter.Visible = true;
                    tsFilter.Visible = true;
                }
            }
        }

        /// <summary>
        /// The bar is shown at 10 even when a load is already running, because a busy worker is
        /// simply not restarted.
        /// </summary>
        protected void LoadReportAsync()
        {
            normalProgressBar1.Visible = true;
            normalProgressBar1.Value = 10;
            if (!backgroundWorkerLoadRecord.IsBusy)
            {
                backgroundWorkerLoadRecord.RunWorkerAsync();
            }
        }

        /// <summary>
        /// CancelAsync only raises CancellationPending; the DoWork override must poll it and set
        /// e.Cancel for RunWorkerCompleted to see e.Cancelled.
        /// </summary>
        protected void CancelAsync()
        {
            if (backgroundWorkerLoadRecord != null)
            {
                backgroundWorkerLoadRecord.CancelAsync();
            }
        }

        public BaseReportForm(DateFilterTypeEnum dateFilterType) : this()
        {
            DateFilter = dateFilterType;
        }

        /// <summary>
        /// InitializeComponent must run first because every control field is created there. The
        /// worker enables cancellation because BackgroundWorker.CancelAsync throws
        /// InvalidOperationException otherwise.
        /// </summary>
        public BaseReportForm()
        {
            InitializeComponent();
            // KeyPreview lets the form's KeyDown see F4, F5, Ctrl+N, Ctrl+M and Escape before the
            // focused child control does.
            KeyPreview = true;
            DonotConfirmForClose = true;
            DonotCloseOnEscape = false;
            CanPrint = true;
            tsFilter.Visible = false;
            SetDate();
            OnDateRangeChange += BaseReport_OnDateRangeChange;
            MessageYesNoClosedCompleted += BaseReportForm_MessageYesNoClosedCompleted;
            backgroundWorkerLoadRecord = new BackgroundWorker();
            backgroundWorkerLoadRecord.DoWork += backgroundWorkerLoadRecord_DoWork;
            backgroundWorkerLoadRecord.RunWorkerCompleted += backgroundWorkerLoadRecord_RunWorkerCompleted;
            backgroundWorkerLoadRecord.WorkerSupportsCancellation = true;
        }

        private void BaseReportForm_MessageYesNoClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            AfterYesNoMessageClose(e);
        }

        public virtual void AfterYesNoMessageClose(WindowCloseEventArgs e)
        {
        }

        /// <summary>
        /// Starts the range at the later of YearStartDate and CurrentDate plus MaxFilterDays, and
        /// ends it at the earlier of YearEndDate and CurrentDate. For example, with MaxFilterDays
        /// of -30, the start is never earlier than 30 days before the current date. If the end
        /// would fall before the start, it falls back to YearEndDate.
        /// </summary>
        private void SetDate()
        {
            // Without permissions loaded, StartDate and EndDate keep whatever the base window
            // holds.
            if (GlobalVariables.UserActionPermissions != null)
            {
                DateTime earliestAllowedDate = GlobalVariables.CurrentDate.AddDays(GlobalVariables.UserActionPermissions.MaxFilterDays);
                StartDate = GlobalVariables.YearStartDate > earliestAllowedDate ? GlobalVariables.YearStartDate : earliestAllowedDate;
                EndDate = GlobalVariables.YearEndDate < GlobalVariables.CurrentDate ? GlobalVariables.YearEndDate : GlobalVariables.CurrentDate;
                EndDate = EndDate < StartDate ? GlobalVariables.YearEndDate : EndDate;
            }
        }

        /// <summary>
        /// Runs on the UI thread. On cancel or close the bar is left at 100 and stays visible, and
        /// the subclass hook is skipped.
        /// </summary>
        private void backgroundWorkerLoadRecord_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            normalProgressBar1.Value = 100;
            if (!cancelOnClose && !e.Cancelled)
            {
                LoadReportAsyncRecords_Completed(sender, e);
                normalProgressBar1.Visible = false;
            }
        }

        private void backgroundWorkerLoadRecord_DoWork(object sender, DoWorkEventArgs e)
        {
            DoLoadReportAsyncRecords(sender, e);
        }

        /// <summary>
        /// The day count is StartDate minus EndDate, so it is zero or negative for a forward range.
        /// With MaxFilterDays of -30, a 10-day range gives -10, and since -30 &gt; -10 is false it
        /// passes. A 40-day range gives -40, which throws.
        /// </summary>
        private void BaseReport_OnDateRangeChange(object sender, FilterDateRangeEventArgs e)
        {
            int rangeDays = (e.StartDate - e.EndDate).Days;
            if (GlobalVariables.UserActionPermissions.MaxFilterDays > rangeDays)
            {
                throw new InvalidDataException("You don't have permission to view data for this date range");
            }
            SetDateCaption();
            RefreshReport();
        }

        public virtual void Print()
        {
        }

        public virtual void RefreshReport()
        {
        }

        public virtual void Help()
        {
        }

        /// <summary>
        /// Order matters: Escape first checks whether the search panel is open and closes only
        /// that. The form itself closes only when the panel is absent or hidden.
        /// </summary>
        private void BaseReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4)
            {
                lblDateRange_Click(sender, e);
                return;
            }
            if (e.KeyCode == Keys.F5)
            {
                Print();
                return;
            }
            if (e.KeyCode == Keys.N && e.Control)
            {
                ShowCalculator();
                e.Handled = true;
                return;
            }
            if ((e.KeyCode == Keys.M && e.Control) || (e.KeyCode == Keys.Escape && globalSearchControl != null && globalSearchControl.Visible))
            {
                ShowGlobalSearch();
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Acts as a toggle: a second Ctrl+M or Escape hides the panel. The control is created once
        /// and reused, docked to the right edge 40 pixels below the top.
        /// </summary>
        private void ShowGlobalSearch()
        {
            if (globalSearchControl != null && globalSearchControl.Visible)
            {
                HideGlobalSearch();
                return;
            }
            if (globalSearchControl == null)
            {
                globalSearchControl = new ctlGlobalSearch();
                Controls.Add(globalSearchControl);
            }
            previousActiveControl = GetActiveControl();
            // Stops the base window from closing on Escape while the search panel is up, so the
            // KeyDown handler can use Escape to hide the panel.
            DonotCloseOnEscape = true;
            globalSearchControl.Left = Width - globalSearchControl.Width;
            globalSearchControl.Top = 40;
            // Sized from the panel's own Top, so the panel height does not depend on where the
            // form sits.
            globalSearchControl.Height = Height - globalSearchControl.Top - 70;
            globalSearchControl.Visible = true;
            globalSearchControl.BringToFront();
            globalSearchControl.SetFocus();
        }

        private void HideGlobalSearch()
        {
            globalSearchControl.Visible = false;
            if (previousActiveControl != null)
            {
                previousActiveControl.Focus();
            }
        }

        /// <summary>
        /// With DateFilter set to None, F4 and the label click do nothing.
        /// </summary>
        private void lblDateRange_Click(object sender, EventArgs e)
        {
            switch (DateFilter)
            {
                case DateFilterTypeEnum.Date:
                    ShowDate();
                    break;
                case DateFilterTypeEnum.DateRange:
                    ShowDateRange();
                    break;
            }
        }

        private void BaseReport_Enter(object sender, EventArgs e)
        {
            SetDateCaption();
        }

        /// <summary>
        /// For Date, only StartDate is shown. For DateRange, both ends are formatted with the
        /// business date format. None and any other value hide both labels.
        /// </summary>
        public void SetDateCaption()
        {
            switch (DateFilter)
            {
                case DateFilterTypeEnum.None:
                    lblDateRange.Visible = false;
                    lblDateRangeValue.Visible = false;
                    break;
                case DateFilterTypeEnum.Date:
                    lblDateRange.Visible = true;
                    lblDateRangeValue.Visible = true;
                    lblDateRange.Text = "F4- Date";
                    lblDateRangeValue.Text = string.Format("Date : {0}", StartDate.ToString(SettingVariables.Business.DateFormat));
                    break;
                case DateFilterTypeEnum.DateRange:
                    lblDateRange.Visible = true;
                    lblDateRange.Text = "F4- Date Range";
                    lblDateRangeValue.Visible = true;
                    lblDateRangeValue.Text = string.Format("From : {0} To {1}", StartDate.ToString(SettingVariables.Business.DateFormat), EndDate.ToString(SettingVariables.Business.DateFormat));
                    break;
                default:
                    lblDateRange.Visible = false;
                    lblDateRangeValue.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Runs at Load, so HideShortKeyActions and CanPrint set after construction but before
        /// showing still take effect.
        /// </summary>
        private void BaseReport_Load(object sender, EventArgs e)
        {
            pnlHeaderTitle.Visible = !HideShortKeyActions;
            lblPrint.Enabled = CanPrint;
        }

        private void lblPrint_Click(object sender, EventArgs e)
        {
            Print();
        }

        /// <summary>
        /// Entering or clicking the box clears its placeholder text, and that raises TextChanged,
        /// which removes any active row filter.
        /// </summary>
        private void txtFilter_Enter(object sender, EventArgs e)
        {
            txtFilter.Text = string.Empty;
        }

        /// <summary>
        /// A non-empty text installs an ObjectListView TextMatchFilter that matches
        /// case-insensitively. Empty text clears AdditionalFilter so all rows show again.
        /// </summary>
        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            if (reportListViewControl != null && !string.IsNullOrEmpty(txtFilter.Text))
            {
                reportListViewControl.OLVListControl.AdditionalFilter = new TextMatchFilter(reportListViewControl.OLVListControl, txtFilter.Text, StringComparison.OrdinalIgnoreCase);
                return;
            }
            reportListViewControl.OLVListControl.AdditionalFilter = null;
        }

        private void txtFilter_Click(object sender, EventArgs e)
        {
            txtFilter.Text = string.Empty;
        }

        /// <summary>
        /// Return moves focus from the filter box into the list so the filtered rows can be browsed
        /// with the keyboard.
        /// </summary>
        private void txtFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && reportListViewControl != null)
            {
                reportListViewControl.Focus();
            }
        }

        /// <summary>
        /// Toggles like the search panel, but anchored at the left. Height is fixed to a third of
        /// the form height when first built, while width is recomputed to a third of the current
        /// width on each show.
        /// </summary>
        private void ShowCalculator()
        {
            if (normalPanelCalculator != null && normalPanelCalculator.Visible)
            {
                normalPanelCalculator.Visible = false;
                return;
            }
            if (normalPanelCalculator == null)
            {
                normalPanelCalculator = new NormalPanel();
                Controls.Add(normalPanelCalculator);
                normalPanelCalculator.Height = Height / 3;
                calculatorControl = new ctlCalculator();
                normalPanelCalculator.Controls.Add(calculatorControl);
                calculatorControl.Dock = DockStyle.Fill;
            }
            normalPanelCalculator.Width = Width / 3;
            normalPanelCalculator.Left = 0;
            normalPanelCalculator.Top = 40;
            normalPanelCalculator.Visible = true;
            normalPanelCalculator.BringToFront();
            calculatorControl.SetFocus();
        }

        private void lblCalculator_Click(object sender, EventArgs e)
        {
            ShowCalculator();
        }

        /// <summary>
        /// The flag is set before cancelling so that RunWorkerCompleted, which may still arrive
        /// after close, skips the subclass hook.
        /// </summary>
        private void BaseReportForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            cancelOnClose = true;
            CancelAsync();
        }

        /// <summary>
        /// Each section is found by the first occurrence of its opening and closing tags. The text
        /// between them is then replaced wherever it appears in the result. The connection string
        /// comes from the registry, and the provider becomes "SQLCE" or "SQL" by the stored
        /// database type.
        /// </summary>
        internal string OverrideCustomReportContents(string rdlcXML, bool isInvoiceContent)
        {
            string connectStartTag = "<ConnectString>";
            string connectEndTag = "</ConnectString>";
            int connectStart = rdlcXML.IndexOf(connectStartTag);
            int connectEnd = rdlcXML.IndexOf(connectEndTag);
            string result = rdlcXML;
            if (connectStart != -1 && connectEnd != -1)
            {
                // The length works out to exactly the inner text: the end tag is one character
                // longer than the start tag, so minus the end-tag length plus one equals minus the
                // start-tag length.
                string connectString = rdlcXML.Substring(connectStart + connectStartTag.Length, connectEnd - connectStart - connectEndTag.Length + 1);
                result = result.Replace(connectString, RegistryOperations.GetConnectionString());
            }

            string providerStartTag = "<DataProvider>";
            string providerEndTag = "</DataProvider>";
            int providerStart = result.IndexOf(providerStartTag);
            int providerEnd = result.IndexOf(providerEndTag);
            if (providerStart != -1 && providerEnd != -1)
            {
                string provider = result.Substring(providerStart + providerStartTag.Length, providerEnd - providerStart - providerEndTag.Length + 1);
                DatabaseConnection connection = RegistryOperations.GetConnectionFromRegistry();
                result = result.Replace(provider, connection.DatabaseProvider == RegistryOperations.DatabaseProvider.SqlCompactDatabase ? "SQLCE" : "SQL");
            }

            string dataSetsStartTag = "<DataSets>";
            string dataSetsEndTag = "</DataSets>";
            // These indices come from the original rdlcXML rather than result, but the inner text
            // found is matched against result by value.
            int dataSetsStart = rdlcXML.IndexOf(dataSetsStartTag);
            int dataSetsEnd = rdlcXML.IndexOf(dataSetsEndTag);
            // The DataSets block is swapped for the concatenated invoice resource fragments only
            // when isInvoiceContent is true. Otherwise it is kept as is.
            if (dataSetsStart != -1 && dataSetsEnd != -1 && isInvoiceContent)
            {
                string dataSets = rdlcXML.Substring(dataSetsStart + dataSetsStartTag.Length, dataSetsEnd - dataSetsStart - dataSetsEndTag.Length + 1);
                result = result.Replace(dataSets, RenneLia.DBResource.InvoiceSalesDataXML + RenneLia.DBResource.InvoiceBusinessDataXML + RenneLia.DBResource.InvoiceSalesItemDataXML + RenneLia.DBResource.InvoiceExpensesDataXML + RenneLia.DBResource.InvoiceHSNTaxBreakupDataXML + RenneLia.DBResource.InvoiceTaxBreakupDataXML + RenneLia.DBResource.InvoicePOSPaymentDataXML);
            }
            // Every fully qualified System.Drawing.Image type name in the report text is shortened
            // to Image.
            result = result.Replace("System.Drawing.Image", "Image");
            return result;
        }

        private void btnCloseScreen_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lblHelp_Click(object sender, EventArgs e)
        {
            ShowHelp("");
        }

        /// <summary>
        /// Disposes designer components before the base window releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the header, with the title, date caption and shortcut labels docked right, and
        /// the footer, with the filter box, progress bar and image. It also wires every control and
        /// form event this class handles. The filter strip starts visible here but is hidden by the
        /// constructor until a list control is assigned.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BaseReportForm));
            pnlHeaderTitle = new NormalPanel();
            lblHelp = new BoldLabel();
            lblDateRange = new BoldLabel();
            lblDateRangeValue = new BoldLabel();
            lblTitle = new BoldLabel();
            lblPrint = new BoldLabel();
            lblCalculator = new BoldLabel();
            normalPanelFooter = new NormalPanel();
            pnlFilter = new NormalPanel();
            tsFilter = new ToolStrip();
            txtFilter = new ToolStripTextBox();
            normalProgressBar1 = new NormalProgressBar();
            pictureBox1 = new PictureBox();
            pnlHeaderTitle.SuspendLayout();
            normalPanelFooter.SuspendLayout();
            pnlFilter.SuspendLayout();
            tsFilter.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // pnlHeaderTitle
            // 
            pnlHeaderTitle.BackColor = SystemColors.Info;
            pnlHeaderTitle.BorderStyle = BorderStyle.FixedSingle;
            pnlHeaderTitle.Controls.Add(lblHelp);
            pnlHeaderTitle.Controls.Add(lblDateRange);
            pnlHeaderTitle.Controls.Add(lblDateRangeValue);
            pnlHeaderTitle.Controls.Add(lblTitle);
            pnlHeaderTitle.Controls.Add(lblPrint);
            pnlHeaderTitle.Controls.Add(lblCalculator);
            pnlHeaderTitle.Dock = DockStyle.Top;
            pnlHeaderTitle.Location = new Point(0, 45);
            pnlHeaderTitle.Name = "pnlHeaderTitle";
            pnlHeaderTitle.Size = new Size(1255, 24);
            pnlHeaderTitle.TabIndex = 1;
            // 
            // lblHelp
            // 
            lblHelp.AutoSize = true;
            lblHelp.BorderStyle = BorderStyle.FixedSingle;
            lblHelp.Dock = DockStyle.Right;
            lblHelp.ImeMode = ImeMode.NoControl;
            lblHelp.Location = new Point(857, 0);
            lblHelp.Name = "lblHelp";
            lblHelp.Size = new Size(81, 22);
            lblHelp.TabIndex = 36;
            lblHelp.Text = "F1 - Help";
            lblHelp.Click += lblHelp_Click;
            // 
            // lblDateRange
            // 
            lblDateRange.AutoSize = true;
            lblDateRange.BorderStyle = BorderStyle.FixedSingle;
            lblDateRange.Dock = DockStyle.Right;
            lblDateRange.Location = new Point(938, 0);
            lblDateRange.Name = "lblDateRange";
            lblDateRange.Size = new Size(130, 22);
            lblDateRange.TabIndex = 27;
            lblDateRange.Text = "F4- Date Range";
            lblDateRange.Visible = false;
            lblDateRange.Click += lblDateRange_Click;
            // 
            // lblDateRangeValue
            // 
            lblDateRangeValue.AutoSize = true;
            lblDateRangeValue.Location = new Point(654, 0);
            lblDateRangeValue.Name = "lblDateRangeValue";
            lblDateRangeValue.Size = new Size(145, 20);
            lblDateRangeValue.TabIndex = 34;
            lblDateRangeValue.Text = "Date Range Value";
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Location = new Point(2, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(108, 20);
            lblTitle.TabIndex = 32;
            lblTitle.Text = "Report Title...";
            // 
            // lblPrint
            // 
            lblPrint.AutoSize = true;
            lblPrint.BorderStyle = BorderStyle.FixedSingle;
            lblPrint.Dock = DockStyle.Right;
            lblPrint.Location = new Point(1068, 0);
            lblPrint.Name = "lblPrint";
            lblPrint.Size = new Size(81, 22);
            lblPrint.TabIndex = 30;
            lblPrint.Text = "F5 - Print";
            lblPrint.Click += lblPrint_Click;
            // 
            // lblCalculator
            // 
            lblCalculator.AutoSize = true;
            lblCalculator.BorderStyle = BorderStyle.FixedSingle;
            lblCalculator.Dock = DockStyle.Right;
            lblCalculator.Location = new Point(1149, 0);
            lblCalculator.Name = "lblCalculator";
            lblCalculator.Size = new Size(104, 22);
            lblCalculator.TabIndex = 33;
            lblCalculator.Text = "Ctrl+N: Calc";
            lblCalculator.Click += lblCalculator_Click;
            // 
            // normalPanelFooter
            // 
            normalPanelFooter.BackColor = SystemColors.Window;
            normalPanelFooter.BorderStyle = BorderStyle.FixedSingle;
            normalPanelFooter.Controls.Add(pnlFilter);
            normalPanelFooter.Controls.Add(normalProgressBar1);
            normalPanelFooter.Controls.Add(pictureBox1);
            normalPanelFooter.Dock = DockStyle.Bottom;
            normalPanelFooter.Location = new Point(0, 620);
            normalPanelFooter.Name = "normalPanelFooter";
            normalPanelFooter.Size = new Size(1255, 34);
            normalPanelFooter.TabIndex = 34;
            // 
            // pnlFilter
            // 
            pnlFilter.Controls.Add(tsFilter);
            pnlFilter.Dock = DockStyle.Left;
            pnlFilter.Location = new Point(0, 0);
            pnlFilter.Name = "pnlFilter";
            pnlFilter.Size = new Size(127, 32);
            pnlFilter.TabIndex = 35;
            // 
            // tsFilter
            // 
            tsFilter.Dock = DockStyle.None;
            tsFilter.ImageScalingSize = new Size(24, 24);
            tsFilter.Items.AddRange(new ToolStripItem[] { txtFilter });
            tsFilter.Location = new Point(9, 3);
            tsFilter.Name = "tsFilter";
            tsFilter.ShowItemToolTips = false;
            tsFilter.Size = new Size(122, 31);
            tsFilter.TabIndex = 34;
            tsFilter.Text = "toolStrip1";
            // 
            // txtFilter
            // 
            txtFilter.Font = new Font("Segoe UI", 9F);
            txtFilter.Name = "txtFilter";
            txtFilter.Size = new Size(100, 31);
            txtFilter.Text = "Filter Record(s)";
            txtFilter.Enter += txtFilter_Enter;
            txtFilter.KeyDown += txtFilter_KeyDown;
            txtFilter.Click += txtFilter_Click;
            txtFilter.TextChanged += txtFilter_TextChanged;
            // 
            // normalProgressBar1
            // 
            normalProgressBar1.Dock = DockStyle.Right;
            normalProgressBar1.Location = new Point(1056, 0);
            normalProgressBar1.Name = "normalProgressBar1";
            normalProgressBar1.Size = new Size(146, 32);
            normalProgressBar1.TabIndex = 33;
            normalProgressBar1.Visible = false;
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = Color.Transparent;
            pictureBox1.Dock = DockStyle.Right;
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(1202, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(51, 32);
            pictureBox1.TabIndex = 32;
            pictureBox1.TabStop = false;
            // 
            // BaseReportForm
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(1255, 654);
            Controls.Add(normalPanelFooter);
            Controls.Add(pnlHeaderTitle);
            Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            IsBusyToLoadCompany = false;
            Margin = new Padding(3, 5, 3, 5);
            Name = "BaseReportForm";
            Text = "BaseReport";
            FormClosed += BaseReportForm_FormClosed;
            Load += BaseReport_Load;
            Enter += BaseReport_Enter;
            KeyDown += BaseReport_KeyDown;
            Controls.SetChildIndex(pnlHeaderTitle, 0);
            Controls.SetChildIndex(normalPanelFooter, 0);
            pnlHeaderTitle.ResumeLayout(false);
            pnlHeaderTitle.PerformLayout();
            normalPanelFooter.ResumeLayout(false);
            pnlFilter.ResumeLayout(false);
            pnlFilter.PerformLayout();
            tsFilter.ResumeLayout(false);
            tsFilter.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }
    }
}
