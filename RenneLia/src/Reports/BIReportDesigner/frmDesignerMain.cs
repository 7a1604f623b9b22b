using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.SqlHelper;
using RenneLia.CustomControls;
using RenneLia.DAL.SqlHelperDAL.Entities;

namespace RenneLia.Reports.BIReportDesigner
{
    /// <summary>
    /// The BI report designer: the database's tables at the left, the fields of the chosen table
    /// to tick in the middle, and the rows of the ticked fields at the right (Run). Only names
    /// read from the database's own schema go into the query.
    /// </summary>
    public class frmDesignerMain : RenneLia.BaseWindow
    {
        private readonly ListBox lstTables;
        private readonly CheckedListBox lstFields;
        private readonly DataGridView gridData;
        private readonly NumericUpDown numTopRows;
        private List<TableHelperEntity> tables;

        public frmDesignerMain()
        {
            Text = "BI Report Designer";
            WindowState = FormWindowState.Maximized;
            DonotConfirmForClose = true;
            lstTables = new ListBox { Dock = DockStyle.Left, Width = 240, DisplayMember = "TableName" };
            lstFields = new CheckedListBox { Dock = DockStyle.Left, Width = 220, CheckOnClick = true, DisplayMember = "FieldName" };
            gridData = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
            var pnlTop = new NormalPanel { Dock = DockStyle.Top, Height = 32 };
            numTopRows = new NumericUpDown { Left = 90, Top = 5, Width = 80, Minimum = 1, Maximum = 100000, Value = 1000 };
            var btnRun = new NormalButton { Left = 180, Top = 4, Width = 80, Text = "Run" };
            btnRun.Click += (s, e) => Run();
            pnlTop.Controls.AddRange(new Control[] { new Label { Left = 4, Top = 8, Text = "Rows (max)", AutoSize = true }, numTopRows, btnRun });
            lstTables.SelectedIndexChanged += (s, e) => ShowFields();
            Controls.Add(gridData);
            Controls.Add(lstFields);
            Controls.Add(lstTables);
            Controls.Add(pnlTop);
            tables = new SqlObjectSchemaHelperBAL().GetTables();
            lstTables.DataSource = tables;
        }

        private void ShowFields()
        {
            lstFields.Items.Clear();
            var table = lstTables.SelectedItem as TableHelperEntity;
            if (table == null || table.Fields == null)
                return;
            foreach (var field in table.Fields)
                lstFields.Items.Add(field);
        }

        /// <summary>
        /// The query of the ticked fields of the table, at most topRows rows; null when no field
        /// is ticked. Names are bracketed, with any closing bracket doubled.
        /// </summary>
        internal static string BuildQuery(TableHelperEntity table, IEnumerable<FieldHelperEntity> fields, int topRows)
        {
            if (table == null || table.Fields == null)
                return null;
            var names = fields.Where(w => table.Fields.Contains(w)).Select(s => QuoteName(s.FieldName)).ToList();
            if (names.Count == 0)
                return null;
            return string.Format("SELECT TOP {0} {1} FROM {2}", topRows, string.Join(", ", names), QuoteName(table.TableName));
        }

        private static string QuoteName(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        private void Run()
        {
            var table = lstTables.SelectedItem as TableHelperEntity;
            if (table == null)
                return;
            string query = BuildQuery(table, lstFields.CheckedItems.Cast<FieldHelperEntity>(), (int)numTopRows.Value);
            if (query == null)
                return;
            DataSet data = new SqlObjectSchemaHelperBAL().GetQueryData(query);
            gridData.DataSource = data != null && data.Tables.Count > 0 ? data.Tables[0] : null;
        }
    }
}
