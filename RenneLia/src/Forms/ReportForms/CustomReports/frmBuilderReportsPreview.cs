using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using ReportBuilder.Entities;
using ReportBuilder.Repository;
using RenneLia.BAL.SqlHelper;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.Reports.BAL.ReportBuilderBL;

namespace RenneLia.Forms.ReportForms.CustomReports
{
    /// <summary>
    /// The system-defined report-builder reports that list screens print, by their
    /// SystemDefinedId.
    /// </summary>
    public enum ReportNameEnum
    {
        RepaireList = 176,
        AccountGroupList = 177,
        UserReports = 178
    }

    /// <summary>
    /// The pages of a report-builder template: the template's query is run and ReportEngine lays
    /// out its rows; F5 prints them.
    /// </summary>
    public class frmBuilderReportsPreview : BaseReportPreviewForm
    {
        private readonly PrintPreviewControl printPreviewControl;
        private PrintDocument printDocument;

        public frmBuilderReportsPreview()
        {
            Text = "Report Preview";
            Title = "Report Preview";
            WindowState = FormWindowState.Maximized;
            KeyPreview = true;
            printPreviewControl = new PrintPreviewControl { Dock = DockStyle.Fill, UseAntiAlias = true };
            Controls.Add(printPreviewControl);
            Controls.SetChildIndex(printPreviewControl, 0);
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.F5)
                    Print();
            };
            FormClosed += (s, e) => WindowManager.WindowClosed(WindowManager.WindowInstances.ReportBuilderPreview);
        }

        /// <summary>
        /// Shows the template with the SystemDefinedId; nothing is shown when there is none.
        /// </summary>
        public void LoadControls(int systemDefinedId)
        {
            var template = new ReportBuilderOperations().GetReportBySystemDefinedId(systemDefinedId);
            ShowTemplate(template);
        }

        /// <summary>
        /// Runs the template's query and shows its pages.
        /// </summary>
        internal void ShowTemplate(ReportTemplateEntity template)
        {
            printDocument = GetDocument(template);
            printPreviewControl.Document = printDocument;
            if (template != null)
                Title = template.ReportName;
        }

        /// <summary>
        /// The printable pages of the template filled with its query's rows; null without a
        /// template.
        /// </summary>
        internal static PrintDocument GetDocument(ReportTemplateEntity template)
        {
            if (template == null)
                return null;
            template.ReportData = new SqlObjectSchemaHelperBAL().GetQueryData(template.SqlQuery) ?? new System.Data.DataSet();
            return new ReportEngine(template).GetDocument();
        }

        /// <summary>
        /// Sends the pages to the printer.
        /// </summary>
        public void Print()
        {
            if (printDocument == null)
                return;
            using (var dialog = new PrintDialog { Document = printDocument, UseEXDialog = true })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    printDocument.Print();
            }
        }
    }
}
