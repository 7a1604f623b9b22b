/*
 * A menu form that opens each export tool as a modal dialog: the Excel and MS Access export
 * wizards, the GSTR-3B, GSTR-1 and GSTR-2 exports, and the bulk e-waybill export. The two-argument
 * constructor writes the company to the static Program.SelectedCompany and keeps the financial
 * year range for the title set on Load. The GST forms read business, year and user ids from
 * GlobalVariables at each click.
 */
using RenneLia.Common;
using RenneLia.Utility.ImportExportData;
using RenneLia.Utility.ImportExportData.Forms;
using System;
using System.Windows.Forms;
using RenneLia.Utility.ImportExportData.Forms.GSTForms;

namespace RenneLia.Utility.ImportExcelData
{
    public partial class frmExportMain : Form
    {
        /// <summary>
        /// Used only for the window title. With the parameterless constructor it stays null and the
        /// title reads "Export Data - Financial Year ".
        /// </summary>
        private string financialYearRange;
        public frmExportMain()
        {
            InitializeComponent();
        }

        public frmExportMain(string selectedCompany, string financialYearRange)
            : this()
        {
            // This static value outlives the form and is seen by any code that reads
            // Program.SelectedCompany.
            Program.SelectedCompany = selectedCompany;
            this.financialYearRange = financialYearRange;
        }

        private void btnExportFromExcel_Click(object sender, EventArgs e)
        {

            //Excel Exports
            RenneLia.Utility.ImportExportExcelData.ExcelUserControls.frmExcelExportDataWizard exp = new RenneLia.Utility.ImportExportExcelData.ExcelUserControls.frmExcelExportDataWizard();
            // ShowDialog blocks here until the wizard closes, leaving this menu open behind it.
            exp.ShowDialog();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnExportToAccess_Click(object sender, EventArgs e)
        {
            RenneLia.Utility.ImportExportData.Forms.frmMSAccessExportWizard frm = new RenneLia.Utility.ImportExportData.Forms.frmMSAccessExportWizard();
            frm.ShowDialog();
        }

        private void btnGSTR3B_Click(object sender, EventArgs e)
        {
            // The ids are read when the button is clicked, so changes to GlobalVariables made
            // between clicks are picked up.
            var frm = new frmGSTR3BExport(GlobalVariables.BusinessId, GlobalVariables.YearId, GlobalVariables.UserId);
            frm.ShowDialog();
        }

        private void btnGSTR1_Click(object sender, EventArgs e)
        {
            var frm = new frmGSTR1Export(GlobalVariables.BusinessId, GlobalVariables.YearId, GlobalVariables.UserId);
            frm.ShowDialog();
        }

        private void btnGSTR4_Click(object sender, EventArgs e)
        {
            var frm = new frmEwaybillExport(GlobalVariables.BusinessId, GlobalVariables.YearId, GlobalVariables.UserId);
            frm.ShowDialog();
        }

        private void btnGSTR2_Click(object sender, EventArgs e)
        {
            var frm = new frmGSTR2Export(GlobalVariables.BusinessId, GlobalVariables.YearId, GlobalVariables.UserId);
            frm.ShowDialog();
        }

        private void frmExportMain_Load(object sender, EventArgs e)
        {
            // For example, a range of "2018-2019" gives the title "Export Data - Financial Year
            // 2018-2019".
            this.Text = string.Format("Export Data - Financial Year {0}", financialYearRange);
        }

        private void frmExportMain_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape before the focused button does. PerformClick
            // sends it through btnClose_Click, so closing runs through one handler.
            if (e.KeyCode == Keys.Escape)
                this.btnClose.PerformClick();
        }
    }
}
