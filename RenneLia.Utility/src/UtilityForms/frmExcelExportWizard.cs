/*
 * Builds a one-sheet workbook from the account list of the current business and year, read through
 * GlobalVariables. ExportAccounts fetches the list once, then loads each account's detail to reach
 * its alias, mailing address and current-year opening balance. It writes one row per account under
 * a row of ImportAccountOperations.Headers. The dialog only picks the type and the file name, and
 * shows the result or the error in its status label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ClosedXML.Excel;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.Enums;
using RenneLia.Master.AccountMasterEntities;

namespace RenneLia.Utility.ImportExcelData
{
    /// <summary>
    /// Exports the buyers or suppliers of the current business to a new Excel workbook, with the
    /// headers frmImportMain reads back (ImportAccountOperations.Headers).
    /// </summary>
    public class frmExcelExportWizard : Form
    {
        #region Private Fields

        private Label lblType;
        private ComboBox cmbExportType;
        private Label lblStatus;
        private Button btnExport;
        private Button btnClose;
        private SaveFileDialog saveFileDialog1;

        #endregion

        #region Constructor

        public frmExcelExportWizard(string selectedCompany)
        {
            // Sets the shared Program.SelectedCompany before the controls are built; the title
            // shows the same name.
            Program.SelectedCompany = selectedCompany;
            InitializeComponent();
            this.Text = string.Format("Export Data - {0}", selectedCompany);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Writes the active buyers (or suppliers) of the current business to fileName. Returns the
        /// number of rows written.
        /// </summary>
        public static int ExportAccounts(string fileName, bool buyers)
        {
            var accountOperations = new AccountOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // Debtor type for buyers and creditor type for suppliers, the same types Import gives
            // them.
            List<AccountSqlHelperEntity> accounts = accountOperations.GetAccountListByType((short)(buyers ? AccountTypeEnum.Debtor : AccountTypeEnum.Creditor), string.Empty);
            using (var workbook = new XLWorkbook())
            {
                IXLWorksheet sheet = workbook.AddWorksheet(buyers ? "Buyers" : "Suppliers");
                // Headers go in row 1 in array order, so column n+1 holds Headers[n]; data starts
                // in row 2.
                for (int col = 0; col < ImportAccountOperations.Headers.Length; col++)
                {
                    sheet.Cell(1, col + 1).Value = ImportAccountOperations.Headers[col];
                }
                int row = 2;
                foreach (AccountSqlHelperEntity account in accounts)
                {
                    // One detail query is made per listed account. A missing mailing address or
                    // current-year mapping falls back to an empty entity, giving blank text and a
                    // zero balance.
                    AccountEntity detail = accountOperations.GetAccount(account.AccountId, false, false);
                    AccountMailingAddressEntity address = detail.AccountMailingAddress ?? new AccountMailingAddressEntity();
                    AccountFinancialYearMappingEntity year = detail.AccountFinancialYearMappings.FirstOrDefault(y => y.YearId == GlobalVariables.YearId) ?? new AccountFinancialYearMappingEntity();
                    sheet.Cell(row, 1).Value = account.AccountName;
                    // SetValue keeps a code or phone as text, with its leading zeros.
                    sheet.Cell(row, 2).SetValue(detail.Alias ?? string.Empty);
                    // Only columns 1, 2, 3, 5, 7, 8 and 10 are filled; Address2, Pin Code and
                    // GSTIN keep their header, with empty cells below.
                    sheet.Cell(row, 3).Value = account.Address1 ?? string.Empty;
                    sheet.Cell(row, 5).Value = account.City ?? string.Empty;
                    sheet.Cell(row, 7).SetValue(address.Phone1 ?? string.Empty);
                    sheet.Cell(row, 8).SetValue(address.Email ?? string.Empty);
                    // The opening balance is signed from the account's side: a buyer with debit
                    // 500 and credit 200 gets 300, and a supplier with the same figures gets -300.
                    // Import later reads this column as the amount.
                    sheet.Cell(row, 10).Value = buyers ? (year.OpeningBalanceDebit ?? 0) - (year.OpeningBalanceCredit ?? 0) : (year.OpeningBalanceCredit ?? 0) - (year.OpeningBalanceDebit ?? 0);
                    row++;
                }
                workbook.SaveAs(fileName);
            }
            // Every listed account writes one row, so the list count equals the number of rows
            // below the header.
            return accounts.Count;
        }

        #endregion

        #region Private Methods

        private void InitializeComponent()
        {
            this.lblType = new Label { Text = "Export", Location = new Point(12, 18), AutoSize = true };
            this.cmbExportType = new ComboBox { Location = new Point(80, 15), Size = new Size(200, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            this.cmbExportType.Items.AddRange(new object[] { "Buyers", "Suppliers" });
            this.cmbExportType.SelectedIndex = 0;
            this.lblStatus = new Label { Location = new Point(12, 50), Size = new Size(396, 40) };
            this.btnExport = new Button { Text = "Export", Location = new Point(232, 96), Size = new Size(86, 28) };
            this.btnClose = new Button { Text = "Close", Location = new Point(322, 96), Size = new Size(86, 28), DialogResult = DialogResult.Cancel };
            this.saveFileDialog1 = new SaveFileDialog { Filter = "Excel (xlsx)|*.xlsx", DefaultExt = "xlsx" };
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cmbExportType);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnClose);
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(420, 136);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        #endregion

        #region Events

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The suggested file name is the selected type, e.g. Buyers.xlsx.
            this.saveFileDialog1.FileName = string.Format("{0}.xlsx", this.cmbExportType.Text);
            if (this.saveFileDialog1.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                // The buyers flag depends on the item text being exactly 'Buyers'.
                int rows = ExportAccounts(this.saveFileDialog1.FileName, this.cmbExportType.Text == "Buyers");
                this.lblStatus.Text = string.Format("{0} rows written to {1}", rows, this.saveFileDialog1.FileName);
            }
            catch (Exception ex)
            {
                this.lblStatus.Text = ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #endregion
    }
}
