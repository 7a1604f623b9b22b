/*
 * Previews RDL report files in an RdlViewer built in code and lets the user print, export, edit or
 * delete them. ShowChequePrinting and ShowSalesInvoice make sure a layout file exists on disk
 * before showing it. Each Show method builds an ampersand-separated parameter string and passes it
 * with the file path to ShowReport, which hands both to the viewer. The voucherType and uniqueId
 * fields remember which of the two previews was last shown, so that after editing in the designer
 * the same preview can be rebuilt. Deleting a layout asks for confirmation first, and the answer
 * arrives through an event handler that removes itself once it has run.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;
using Oranikle.Report.Viewer;
using RenneLia;
using RenneLia.Common.Settings;
using RenneLia.BAL.SqlHelper;
using RenneLia.Common;
using Oranikle.ReportDesigner;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using RenneLia.Common.Resources;
using RenneLia.EventArguments;

namespace RenneLia.ReportForms
{
    public partial class frmCustomReportPreview : RenneLia.CoreControls.BaseDialogs.BaseReportPreviewForm
    {
        #region Constructors

        /// <summary>
        /// The viewer is created here rather than in the designer file and docked to fill
        /// pnlPreview; selecting index 0 picks "pdf", so the export format text is never empty.
        /// </summary>
        public frmCustomReportPreview()
        {
            InitializeComponent();
            CanPrint = false;

            rdlViewer = new Oranikle.Report.Viewer.RdlViewer();
            pnlPreview.Controls.Add(rdlViewer);
            rdlViewer.Dock = DockStyle.Fill;

            rdlViewer.ShowWaitDialog = false;
            rdlViewer.ShowFindPanel = true;
            rdlViewer.ShowParameterPanel = true;
            cmbExport.SelectedIndex = 0;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Setting the title updates both the base Title and the window caption, so the two stay in
        /// step.
        /// </summary>
        public string ReportTitle
        {
            get
            {
                return this.Title;
            }
            set
            {
                this.Title = value;
                this.Text = value;
            }
        }

        /// <summary>
        /// When true, ShowReport opens the print dialog as soon as the report is assigned and then
        /// closes the form, whether or not the user printed.
        /// </summary>
        public bool PrintAndClose { get; set; }

        #endregion

        #region Fields

        /// <summary>
        /// Set by ShowChequePrinting and ShowSalesInvoice and read by btnEditReport_Click to
        /// rebuild the same preview after the layout has been edited.
        /// </summary>
        Guid uniqueId;
        RdlViewer rdlViewer;
        VoucherTypeEnum voucherType;
        /// <summary>
        /// Set only by ShowSalesInvoice; linkDeleteRDLC_Click allows deleting only while this is
        /// true.
        /// </summary>
        private bool isInvoiceView;

        #endregion

        #region Previewer

        /// <summary>
        /// The cheque layout file is created only when it is missing; an existing file is shown as
        /// it is. The stored content is seeded from GistResource.ChequePrintingContent the first
        /// time, and the settings folder is created first because WriteAllText would fail on a
        /// missing directory.
        /// </summary>
        public void ShowChequePrinting(Guid voucherId)
        {
            string chequePing = System.IO.Path.Combine(SettingVariables.SystemSettings.ReportSettingPath, SettingVariables.SystemSettings.ChequePrintingFileName);

            voucherType = VoucherTypeEnum.PaymentVoucher;
            uniqueId = voucherId;

            if (!File.Exists(chequePing))
            {
                if (!System.IO.Directory.Exists(SettingVariables.SystemSettings.ReportSettingPath))
                {
                    System.IO.Directory.CreateDirectory(SettingVariables.SystemSettings.ReportSettingPath);
                }

                var systemBAl = new RenneLia.BAL.SystemBAL.SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                if (!systemBAl.HasChequePrintingContent())
                {
                    systemBAl.AddChequePrintingContent(GistResource.ChequePrintingContent);
                }

                string content = OverrideCustomReportContents(systemBAl.GetChequePrintingContent(), false);
                System.IO.File.WriteAllText(chequePing, content);
            }

            // Values are formatted with their default ToString, so the dates follow the current
            // culture; VoucherId is appended after the seven standard parameters.
            string parameters = string.Format("BusinessName={0}&FinancialYear={1}&UserFullName={2}&BusinessId={3}&YearId={4}&YearStartDate={5}&YearEndDate={6}&VoucherId={7}",
                GlobalVariables.BusinessName, GlobalVariables.FinancialYear, GlobalVariables.UserFullName, GlobalVariables.BusinessId, GlobalVariables.YearId,
                GlobalVariables.YearStartDate, GlobalVariables.YearEndDate, voucherId.ToString());

            ShowReport(chequePing, parameters);
        }

        /// <summary>
        /// The invoice layout lives in a subfolder named after the business id. Unlike the cheque
        /// layout, its content is passed through OverrideCustomReportContents and written back on
        /// every call: from the existing file when there is one, otherwise from the stored invoice
        /// content.
        /// </summary>
        public void ShowSalesInvoice(Guid salesId)
        {
            string path = System.IO.Path.Combine(SettingVariables.SystemSettings.ReportSettingPath, GlobalVariables.BusinessId.ToString());
            string reportPath = System.IO.Path.Combine(path, SettingVariables.SystemSettings.CustomSalesInvoiceFileName);

            voucherType = VoucherTypeEnum.SalesInvoice;
            uniqueId = salesId;
            isInvoiceView = true;


            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            string content = string.Empty;

            if (!File.Exists(reportPath))
            {
                RenneLia.BAL.SystemBAL.SystemOperationsBAL systemBAl = new RenneLia.BAL.SystemBAL.SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                content = OverrideCustomReportContents(systemBAl.GetCustomSalesInvoiceContent(), isForSales: true);
            }
            else
            {
                string file = File.ReadAllText(reportPath);
                content = OverrideCustomReportContents(file, isForSales: true);
            }

            File.WriteAllText(reportPath, content);

            string parameters = string.Format("BusinessName={0}&FinancialYear={1}&UserFullName={2}&BusinessId={3}&YearId={4}&YearStartDate={5}&YearEndDate={6}&SalesId={7}",
                GlobalVariables.BusinessName, GlobalVariables.FinancialYear, GlobalVariables.UserFullName, GlobalVariables.BusinessId, GlobalVariables.YearId,
                GlobalVariables.YearStartDate, GlobalVariables.YearEndDate, salesId.ToString());

            ShowReport(reportPath, parameters);
        }

        #endregion

        #region Previewer

        /// <summary>
        /// Uses the seven standard business and year parameters, with no voucher or sales id.
        /// </summary>
        public void ShowReport(string reportRdlPath)
        {
            string parameters = string.Format("BusinessName={0}&FinancialYear={1}&UserFullName={2}&BusinessId={3}&YearId={4}&YearStartDate={5}&YearEndDate={6}",
                GlobalVariables.BusinessName, GlobalVariables.FinancialYear, GlobalVariables.UserFullName, GlobalVariables.BusinessId, GlobalVariables.YearId,
                GlobalVariables.YearStartDate, GlobalVariables.YearEndDate);

            this.ShowReport(reportRdlPath, parameters);
        }

        /// <summary>
        /// Parameters are assigned before SourceFile, so the values are in place when the file is
        /// set.
        /// </summary>
        public void ShowReport(string reportRdlPath, string parameters)
        {
            rdlViewer.Parameters = parameters;
            rdlViewer.SourceFile = reportRdlPath;

            if (this.PrintAndClose)
            {
                this.btnPrint_Click(this, new EventArgs());
                this.Close();
            }
        }

        #endregion

        #region Events

        private void frmCustomReportPreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.CustomReportViewer);
        }
        #endregion

        private void frmCustomReportPreview_Load(object sender, EventArgs e)
        {
            rdlViewer.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The selected combo text serves as the default extension, as the file filter and as the
        /// format name passed to SaveAs; the completion message appears after SaveAs returns.
        /// </summary>
        private void exportButton_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.DefaultExt = cmbExport.Text;
                sfd.CheckPathExists = true;
                sfd.AddExtension = true;
                sfd.Filter = cmbExport.Text + "|" + cmbExport.Text;

                if (sfd.ShowDialog() != DialogResult.Cancel)
                {
                    rdlViewer.SaveAs(sfd.FileName, cmbExport.Text);

                    base.ShowMessage(rdlViewer, "Export", "Export completed!!", MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// The page range starts as 1 to PageCount. Landscape is chosen when the page is wider than
        /// it is tall; for example, a width of 11 and a height of 8.5 gives landscape.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintDocument doc = new PrintDocument();

            doc.DocumentName = rdlViewer.SourceFile;
            doc.PrinterSettings.FromPage = 1;
            doc.PrinterSettings.ToPage = rdlViewer.PageCount;
            doc.PrinterSettings.MaximumPage = rdlViewer.PageCount;
            doc.PrinterSettings.MinimumPage = 1;
            doc.DefaultPageSettings.Landscape = rdlViewer.PageWidth > rdlViewer.PageHeight;

            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.Document = doc;
                dialog.AllowSelection = true;
                dialog.AllowSomePages = true;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // For a Selection print, FromPage moves to the viewer's current page while
                        // ToPage stays at the last page.
                        if (doc.PrinterSettings.PrintRange == PrintRange.Selection)
                        {
                            doc.PrinterSettings.FromPage = rdlViewer.PageCurrent;
                        }
                        rdlViewer.Print(doc);
                    }
                    catch(Exception ex)
                    {
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when no report has been loaded. The layout file is rewritten in place
        /// before the designer opens it.
        /// </summary>
        private void btnEditReport_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(rdlViewer.SourceFile))
            {
                if (File.Exists(rdlViewer.SourceFile))
                {
                    string file = File.ReadAllText(rdlViewer.SourceFile);
                    // Each standalone "Image" that is not an element name and not already qualified
                    // becomes "System.Drawing.Image" before the designer reads it.
                    file = Regex.Replace(file, @"(?<![\w.</])Image\b", "System.Drawing.Image");
                    File.WriteAllText(rdlViewer.SourceFile, file);
                }

                // The designer runs modally. When it closes, the cheque or invoice preview is
                // rebuilt from uniqueId so that the edited layout shows; other reports are not
                // reloaded.
                var designerForm = new DesignerForm(new List<string>() { rdlViewer.SourceFile });
                designerForm.ShowDialog();

                if (voucherType == VoucherTypeEnum.PaymentVoucher)
                {
                    ShowChequePrinting(uniqueId);
                }
                else if (voucherType == VoucherTypeEnum.SalesInvoice)
                {
                    ShowSalesInvoice(uniqueId);
                }
            }
        }

        /// <summary>
        /// The handler is attached before the confirmation is shown so that it receives the user's
        /// answer.
        /// </summary>
        private void linkDeleteRDLC_Click(object sender, EventArgs e)
        {
            if (File.Exists(rdlViewer.SourceFile) && this.isInvoiceView)
            {
                this.MessageYesNoClosedCompleted += new EventHandler<WindowCloseEventArgs>(FrmCustomReportPreview_MessageYesNoClosedCompleted);
                base.ShowConfirmationMessage(this, GistResource.DeleteReportTitle, GistResource.DeleteReportMsg);
            }
        }

        private void FrmCustomReportPreview_MessageYesNoClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // The handler detaches itself first, so each confirmation is handled once and repeated
            // clicks do not stack handlers.
            this.MessageYesNoClosedCompleted -= new EventHandler<WindowCloseEventArgs>(FrmCustomReportPreview_MessageYesNoClosedCompleted);

            if (e.Result == System.Windows.Forms.DialogResult.Yes)
            {
                if (File.Exists(rdlViewer.SourceFile))
                {
                    // Once the file is deleted, the next ShowSalesInvoice regenerates it from the
                    // stored invoice content.
                    File.Delete(rdlViewer.SourceFile);
                    this.Close();
                }
            }
        }

        /// <summary>
        /// The confirmation handler is also detached here, inside the same check as the components
        /// disposal, for the case where a confirmation never completed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.MessageYesNoClosedCompleted -= new EventHandler<WindowCloseEventArgs>(FrmCustomReportPreview_MessageYesNoClosedCompleted);

                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
