/*
 * Lets the user pick an .xlsx workbook and exposes the chosen sheet, import type and start cell
 * through read-only properties. Picking a file puts the path in textBox1 and raises OnFileSelect
 * before the workbook is opened. The control then reads the sheet names and start row and column
 * with SpreadsheetLight, shows the hidden start and import-type fields, and binds the sheet list.
 */
using SpreadsheetLight;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RenneLia.Utility.ImportExcelData.ExcelUserControls
{
    public partial class ctlChooseExcelFile : UserControl
    {
        public ctlChooseExcelFile()
        {
            InitializeComponent();
            // Selects the first of the four designer-defined import types so ImportType is never
            // empty, even before the user picks one.
            cmbImportType.SelectedIndex = 0;
        }

        public int StartRow
        {
            get
            {
                int _value = 0;
                // A failed parse leaves _value at 0, so an empty box or text like "abc" gives a
                // StartRow of 0.
                int.TryParse(txtStartRow.Text, out _value);
                return _value;
            }

        }

        public int StartColumn
        {
            get
            {
                int _value = 0;
                int.TryParse(txtStartColumn.Text, out _value);
                return _value;
            }

        }
        public string SheetName
        {
            get { return comboBoxSheets.Text; }
        }

        public string ImportType
        {
            get { return cmbImportType.Text; }
        }

        /// <summary>
        /// Handlers receive textBox1 as the sender, so they can read the chosen path from its Text.
        /// </summary>
        public event EventHandler<EventArgs> OnFileSelect;

        private void btnChhoseFile_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Excel (xlsx) | *.xlsx";
            DialogResult result = openFileDialog1.ShowDialog(this);

            // Only Cancel is ignored; any other dialog result is treated as a chosen file.
            if ((result != DialogResult.Cancel))
            {
                textBox1.Text = openFileDialog1.FileName;

                if (this.OnFileSelect != null)
                {
                    // Raised before the workbook is opened, so handlers still run if
                    // SpreadsheetLight later throws on the file.
                    this.OnFileSelect(this.textBox1, e);
                }
                List<string> sheets = null;

                using (SLDocument sl = new SLDocument(textBox1.Text))
                {
                    // These statistics describe the worksheet the document opens on, and are not
                    // recomputed when another sheet is picked in comboBoxSheets. The user can edit
                    // the start boxes.
                    SLWorksheetStatistics stats = sl.GetWorksheetStatistics();
                    sheets = sl.GetSheetNames();
                    int iStartColumnIndex = stats.StartColumnIndex;
                    int iStartRowIndex = stats.StartRowIndex;
                    txtStartColumn.Text = iStartColumnIndex.ToString();
                    txtStartRow.Text = iStartRowIndex.ToString();
                    txtStartColumn.Visible = true;
                    txtStartRow.Visible = true;
                    lblStartColumn.Visible = true;
                    lblStartRow.Visible = true;
                    lblWhatImporting.Visible = true;
                    cmbImportType.Visible = true;

                }
                if (sheets != null)
                {
                    this.comboBoxSheets.DataSource = sheets;
                    // Selecting index 0 makes SheetName return the first sheet name until the user
                    // changes it.
                    comboBoxSheets.SelectedIndex = 0;
                    comboBoxSheets.Focus();

                }
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {

        }

        private void cmbImportType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
