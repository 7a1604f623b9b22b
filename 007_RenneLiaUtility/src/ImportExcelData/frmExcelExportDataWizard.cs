using System;
using System.Drawing;
using System.Windows.Forms;
using RenneLia.Utility.ImportExcelData.ExcelUserControls;
using RenneLia.Utility.ImportExportData.ExcelUserControls;

namespace RenneLia.Utility.ImportExportExcelData.ExcelUserControls
{
    /// <summary>
    /// Reads invoice items from an Excel sheet: the user picks the workbook and sheet, then maps
    /// its columns and loads the rows with the invoice item import.
    /// </summary>
    public class frmExcelExportDataWizard : Form
    {
        private readonly ctlChooseExcelFile ctlChooseExcelFile1;
        private readonly ctlImportInvoiceItems ctlImportInvoiceItems1;

        public frmExcelExportDataWizard()
        {
            this.Text = "Import Data from Excel";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(820, 600);

            this.ctlChooseExcelFile1 = new ctlChooseExcelFile { Dock = DockStyle.Top };
            this.ctlImportInvoiceItems1 = new ctlImportInvoiceItems { Dock = DockStyle.Fill };
            this.ctlImportInvoiceItems1.OnClose += CtlImportInvoiceItems1_OnClose;
            this.Controls.Add(this.ctlImportInvoiceItems1);
            this.Controls.Add(this.ctlChooseExcelFile1);
        }

        private void CtlImportInvoiceItems1_OnClose(object sender, EventArgs e)
        {
            var items = sender as System.Collections.ICollection;
            MessageBox.Show(this, string.Format("{0} rows read from the sheet.", items != null ? items.Count : 0), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
