/*
 * Lists the active templates and previews the chosen one. Double-click or Enter on the list
 * fetches the full template by id, frmBuilderReportsPreview.GetDocument turns it into a
 * PrintDocument, and the preview control shows it. The printDocument field is what F5 prints, so
 * printing does nothing until a report has been shown. Closing the window tells WindowManager that
 * the CustomReports instance is gone.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using ReportBuilder.Entities;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.Reports.BAL.ReportBuilderBL;

namespace RenneLia.Forms.ReportForms.CustomReports
{
    /// <summary>
    /// The user's own reports: the active report-builder templates listed at the left, the pages
    /// of the chosen one at the right; F5 prints them.
    /// </summary>
    public class frmXMLReportsPreview : BaseReportPreviewForm
    {
        private readonly ListBox lstReports;
        private readonly PrintPreviewControl printPreviewControl;
        private PrintDocument printDocument;

        public frmXMLReportsPreview()
        {
            Text = "Custom Reports";
            Title = "Custom Reports";
            WindowState = FormWindowState.Maximized;
            // KeyPreview lets the form's KeyDown see F5 while the list has the focus.
            KeyPreview = true;
            lstReports = new ListBox { Dock = DockStyle.Left, Width = 260, DisplayMember = "ReportName", FormattingEnabled = true };
            // ReportName is not browsable, so DisplayMember alone shows the class name.
            lstReports.Format += (s, e) => e.Value = ((ReportTemplateEntity)e.ListItem).ReportName;
            printPreviewControl = new PrintPreviewControl { Dock = DockStyle.Fill, UseAntiAlias = true };
            Controls.Add(printPreviewControl);
            Controls.Add(lstReports);
            // After both calls the preview is at index 0 and the list at 1. Docking works from the
            // higher index down, so the list takes the left edge before the preview fills the
            // rest.
            Controls.SetChildIndex(lstReports, 0);
            Controls.SetChildIndex(printPreviewControl, 0);
            lstReports.DoubleClick += (s, e) => ShowSelectedReport();
            lstReports.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                    ShowSelectedReport();
            };
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.F5 && printDocument != null)
                {
                    // The document prints only when the user confirms the dialog, and the printer
                    // settings chosen in it stay on the same document.
                    using (var dialog = new PrintDialog { Document = printDocument, UseEXDialog = true })
                    {
                        if (dialog.ShowDialog() == DialogResult.OK)
                            printDocument.Print();
                    }
                }
            };
            FormClosed += (s, e) => WindowManager.WindowClosed(WindowManager.WindowInstances.CustomReports);
            LoadReports();
        }

        private void LoadReports()
        {
            List<ReportTemplateEntity> reports = new ReportBuilderOperations().GetActiveReports();
            // A null list from GetActiveReports shows as an empty list rather than failing the
            // binding.
            lstReports.DataSource = reports ?? new List<ReportTemplateEntity>();
        }

        private void ShowSelectedReport()
        {
            var selected = lstReports.SelectedItem as ReportTemplateEntity;
            if (selected == null)
                return;
            var template = new ReportBuilderOperations().GetReport(selected.ReportId);
            printDocument = frmBuilderReportsPreview.GetDocument(template);
            printPreviewControl.Document = printDocument;
            // The title follows the report now shown.
            Title = selected.ReportName;
        }
    }
}
