/*
 * Edits report-builder templates in one dialog. The list and the New button load a template into
 * the edit fields through ShowTemplate, Run fills the grid through RunQuery, and Save copies the
 * fields back onto the same template object and hands it to ReportBuilderOperations. The template
 * and queryResult fields are the state these steps share. queryResult is cleared whenever another
 * template is shown, so a Save never builds fields from another template's rows. GetFields turns
 * the query's columns into the template's fields and keeps the settings of fields that still
 * match.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ReportBuilder.Entities;
using RenneLia.BAL.SqlHelper;
using RenneLia.Common;
using RenneLia.CustomControls;
using RenneLia.Reports.BAL.ReportBuilderBL;

namespace RenneLia.Forms.ReportForms.CustomReports
{
    /// <summary>
    /// The report builder, shown as a dialog: the saved templates at the left; the chosen or a new
    /// template's name, headings and query above, the query's rows below (Run); Save stores the
    /// template with one column per field of the query through ReportBuilderOperations.
    /// </summary>
    public class frmReportBuilder : RenneLia.BaseWindow
    {
        private readonly ReportBuilderOperations reportBuilderOperations;
        private readonly ListBox lstReports;
        private readonly System.Windows.Forms.TextBox txtReportName;
        private readonly System.Windows.Forms.TextBox txtHeading;
        private readonly System.Windows.Forms.TextBox txtSubHeading;
        private readonly System.Windows.Forms.TextBox txtQuery;
        private readonly CheckBox chkLandscape;
        private readonly DataGridView gridData;
        /// <summary>
        /// The template being edited. Save writes the edit fields back onto this object, so a
        /// loaded template keeps its id and any property the form does not show.
        /// </summary>
        private ReportTemplateEntity template;
        /// <summary>
        /// Holds the first table of the last Run. It is null when nothing has run since the
        /// template was shown or the query gave no table, and Save runs the query again while it is
        /// null.
        /// </summary>
        private DataTable queryResult;

        public frmReportBuilder()
        {
            Text = "Report Builder";
            Width = 1100;
            Height = 700;
            StartPosition = FormStartPosition.CenterScreen;
            reportBuilderOperations = new ReportBuilderOperations();
            lstReports = new ListBox { Dock = DockStyle.Left, Width = 220, DisplayMember = "ReportName", FormattingEnabled = true };
            // ReportName is not browsable, so DisplayMember alone shows the class name.
            lstReports.Format += (s, e) => e.Value = ((ReportTemplateEntity)e.ListItem).ReportName;
            lstReports.DoubleClick += (s, e) => EditSelected();
            var pnlHeader = new NormalPanel { Dock = DockStyle.Top, Height = 64 };
            txtReportName = new System.Windows.Forms.TextBox { Left = 90, Top = 6, Width = 220 };
            txtHeading = new System.Windows.Forms.TextBox { Left = 400, Top = 6, Width = 260 };
            txtSubHeading = new System.Windows.Forms.TextBox { Left = 400, Top = 34, Width = 260 };
            chkLandscape = new CheckBox { Left = 90, Top = 34, Text = "Landscape", AutoSize = true };
            var btnNew = new NormalButton { Left = 690, Top = 6, Width = 80, Text = "New" };
            var btnSave = new NormalButton { Left = 690, Top = 34, Width = 80, Text = "Save" };
            var btnRun = new NormalButton { Left = 780, Top = 6, Width = 80, Text = "Run" };
            btnRun.Click += (s, e) => RunQuery();
            btnNew.Click += (s, e) => ShowTemplate(new ReportTemplateEntity { ReportFields = new List<ReportFieldEntity>() });
            btnSave.Click += (s, e) => SaveTemplate();
            pnlHeader.Controls.AddRange(new Control[]
            {
                new Label { Left = 4, Top = 9, Text = "Report Name", AutoSize = true }, txtReportName,
                new Label { Left = 330, Top = 9, Text = "Heading", AutoSize = true }, txtHeading,
                new Label { Left = 330, Top = 37, Text = "Sub Heading", AutoSize = true }, txtSubHeading,
                chkLandscape, btnNew, btnSave, btnRun
            });
            txtQuery = new System.Windows.Forms.TextBox { Dock = DockStyle.Top, Height = 90, Multiline = true, ScrollBars = ScrollBars.Vertical };
            gridData = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
            // Docking is laid out from the last added control to the first. The list takes the
            // whole left edge, the header panel and then the query box stack at the top of the
            // rest, and the grid fills what remains.
            Controls.Add(gridData);
            Controls.Add(txtQuery);
            Controls.Add(pnlHeader);
            Controls.Add(lstReports);
            lstReports.DataSource = reportBuilderOperations.GetAllReports();
            // Starts on an empty template, so SaveTemplate always has a template to read and fill,
            // even before any report is picked.
            ShowTemplate(new ReportTemplateEntity { ReportFields = new List<ReportFieldEntity>() });
        }

        private void EditSelected()
        {
            // The template shown is fetched again by its id rather than taken from the list item.
            var selected = lstReports.SelectedItem as ReportTemplateEntity;
            if (selected != null)
                ShowTemplate(reportBuilderOperations.GetReport(selected.ReportId));
        }

        private void ShowTemplate(ReportTemplateEntity reportTemplate)
        {
            // A null template leaves the form showing, and saving into, the current one.
            if (reportTemplate == null)
                return;
            template = reportTemplate;
            txtReportName.Text = template.ReportName;
            txtHeading.Text = template.Heading;
            txtSubHeading.Text = template.SubHeading;
            chkLandscape.Checked = template.IsLandscape;
            txtQuery.Text = template.SqlQuery;
            // Clearing the last result makes Save run the new template's query before it builds
            // the fields.
            queryResult = null;
            gridData.DataSource = null;
        }

        /// <summary>
        /// Runs the query and shows its rows; a query that gives no table leaves the grid empty.
        /// </summary>
        private void RunQuery()
        {
            DataSet data = new SqlObjectSchemaHelperBAL().GetQueryData(txtQuery.Text);
            // Only the first table is kept when the query returns several. Null data or no tables
            // give null, which blocks Save.
            queryResult = data != null && data.Tables.Count > 0 ? data.Tables[0] : null;
            gridData.DataSource = queryResult;
        }

        /// <summary>
        /// The template's columns: the kept settings of the fields it had, then a new column for
        /// each other field of the query, in the query's order.
        /// </summary>
        internal static List<ReportFieldEntity> GetFields(DataTable table, List<ReportFieldEntity> existingFields)
        {
            var fields = new List<ReportFieldEntity>();
            short order = 0;
            foreach (DataColumn column in table.Columns)
            {
                // Matching by name ignores case, so a column whose name changed only in case keeps
                // the existing entity with all its settings. When several existing fields share a
                // name, the first one wins.
                var field = (existingFields ?? new List<ReportFieldEntity>()).FirstOrDefault(f => string.Equals(f.FieldName, column.ColumnName, StringComparison.OrdinalIgnoreCase))
                    ?? new ReportFieldEntity { FieldName = column.ColumnName, DisplayCaption = column.ColumnName, DisplayOnReport = true, Width = 100 };
                // Order follows the query's columns, for kept fields too. For example, stored
                // fields Name and Amount against query columns Id, amount give Id at 0 as a new
                // field and the stored Amount at 1, and Name is dropped because no column matches
                // it.
                field.DisplayOrder = order++;
                fields.Add(field);
            }
            return fields;
        }

        /// <summary>
        /// Saves the template once it has a name and a query that ran; the list is read again.
        /// </summary>
        private void SaveTemplate()
        {
            // The query runs again when nothing has run yet or the text differs from the
            // template's stored query. A new template has no stored query, so its first Save
            // always runs it.
            if (queryResult == null || template.SqlQuery != txtQuery.Text)
                RunQuery();
            if (string.IsNullOrWhiteSpace(txtReportName.Text) || queryResult == null)
            {
                ShowMessage(this, "Report Builder", "Give the report a name and a query that runs.", MessageBoxIcon.Warning);
                return;
            }
            template.SqlQuery = txtQuery.Text;
            // Fields of the old template that no column matches are left out of the saved list.
            template.ReportFields = GetFields(queryResult, template.ReportFields);
            template.ReportName = txtReportName.Text.Trim();
            template.Heading = txtHeading.Text;
            template.SubHeading = txtSubHeading.Text;
            template.IsLandscape = chkLandscape.Checked;
            template.BusinessId = GlobalVariables.BusinessId;
            template.IsActive = true;
            // The returned id is kept on the template, so a second Save in this session sends it
            // back with the template.
            template.ReportId = reportBuilderOperations.AddUpdateReportTemplate(template);
            // Reloading the list shows a new or renamed template.
            lstReports.DataSource = reportBuilderOperations.GetAllReports();
            ShowMessage(this, "Report Builder", "Report saved.", MessageBoxIcon.Information);
        }
    }
}
