/*
 * Runs two end-to-end checks against the shared program database that the collection fixture
 * supplies. The first adds two buyers to a new company, exports them through the Excel export
 * wizard, and imports the file into a second new company. The second edits credit limits in the
 * multiple-account grid. Each test drives real forms on the UI thread through the Ui helpers,
 * reaching private controls by field name and private handlers by reflection, and then reads the
 * results back through the account BAL. Logging into a new company changes GlobalVariables, so the
 * export test always logs back into the fixture's company before asserting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RenneLia.AccountControls;
using RenneLia.AccountForms;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SqlHelper;
using RenneLia.Common;
using RenneLia.CustomControls;
using RenneLia.Enums;
using RenneLia.Master.Account.Entities;
using RenneLia.Utility.ImportExcelData;
using RenneLia.Utility.ImportExcelData.ExcelUserControls;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// Buyers exported to Excel carry alias, phone, e-mail and opening
    /// balance into another company's import; values typed in the Multiple Account grid and confirmed
    /// with Return reach the database.
    /// </summary>
    [Collection("program database")]
    public class ExportFieldsAndGridEditTests
    {
        /// <summary>
        /// One login date, used by the constructor, LogInTo and the restore in the finally block,
        /// so every session in this class runs on the same day.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 9, 9);
        private readonly ProgramDatabase database;

        /// <summary>
        /// xUnit builds a new instance for each test, so this login runs before every test and puts
        /// the session back on the fixture's company.
        /// </summary>
        public ExportFieldsAndGridEditTests(ProgramDatabase database)
        {
            this.database = database;
            database.LogIn(Dated);
        }

        private static void LogInTo(Guid businessId)
        {
            // Logs in as admin to the year that GetSelectedYear reports first for that company.
            // Asserting the result stops the test at once if login fails, rather than letting the
            // next steps write into the previously logged-in company.
            Assert.True(ProgramDatabase.LogIn(businessId, new CompanySqlHelperBAL().GetSelectedYear(businessId).Item1, ProgramDatabase.AdminPassword, Dated));
        }

        /// <summary>
        /// A buyer as the import adds one: alias, phone, e-mail and a debit opening balance.
        /// </summary>
        private static void AddBuyer(string name, string alias, string phone, string email, decimal opening)
        {
            // The Sundry Debtors group is looked up for whichever company is logged in, so
            // AddBuyer must run after LogInTo for the company that should own the buyer.
            Guid groupId = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetAccountGroupBySystemDefinedId(AccountGroupSystemIdEnum.SundryDebtors).GroupId;
            // The opening amount is passed as a debit dated at the start of the logged-in year,
            // and the phone and e-mail go into the mailing address that the import test reads
            // back; the remaining arguments are empty, zero or fixed flags.
            new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddDebtorsCreditors(groupId, name, alias,
                (short)AccountTypeEnum.Debtor, (short)DivisionStatusTypeEnum.Active, null, opening, GlobalVariables.YearStartDate, AmountTypeEnum.Dr, 0, AmountTypeEnum.Dr,
                "7 Lake Road", string.Empty, "Nashik", null, null, phone, string.Empty, email, string.Empty, string.Empty, string.Empty, false, 0, 0, 0, true,
                string.Empty, false, string.Empty, string.Empty, string.Empty, false, string.Empty, null, string.Empty, string.Empty, string.Empty, string.Empty,
                string.Empty, string.Empty, null, false, string.Empty, string.Empty, true);
        }

        [Fact]
        public void BuyersExportedToExcelAreImportedIntoANewCompanyWithAliasPhoneEmailAndOpening()
        {
            // A new Guid in the file name keeps repeated runs from reading or overwriting an
            // earlier export in the test folder.
            string file = Path.Combine(TestDatabase.Folder, "buyers-" + Guid.NewGuid().ToString("N") + ".xlsx");
            // Both results are captured inside the try and asserted after the finally, so the
            // login is restored even when an assertion would fail.
            List<string> found = null;
            string status = null;
            try
            {
                LogInTo(CompanyYearTests.AddCompany("Rtrip Export Traders", new DateTime(2026, 4, 1)));
                AddBuyer("Rtrip Asha Stores", "ASHA", "9820012345", "asha@example.in", 1500);
                // The alias 0042 and the phone number both start with zero, so the round trip
                // checks that they come back as text with their leading zeros.
                AddBuyer("Rtrip Bharat Mart", "0042", "07122554321", "bharat@example.in", 2750.5m);
                Ui.Run(() =>
                {
                    using (var export = new frmExportMain(GlobalVariables.BusinessName, "2026-2027"))
                    {
                        export.Show();
                        // WhenOpen handles the wizard that the export button opens: it answers the
                        // save dialog with the file path, exports, and closes the wizard so that
                        // the click on btnExportExcel can return.
                        ExportAndDesignerTests.WhenOpen(f => f is frmExcelExportWizard, wizard =>
                        {
                            ExportAndDesignerTests.AnswerFileDialog(file);
                            Ui.Field<Button>(wizard, "btnExport").PerformClick();
                            wizard.Close();
                        });
                        Ui.Field<Button>(export, "btnExportExcel").PerformClick();
                        export.Close();
                    }
                });

                // A second new company, so the only buyers starting with "Rtrip " it can hold are
                // the ones imported from the file.
                LogInTo(CompanyYearTests.AddCompany("Rtrip Import Traders", new DateTime(2026, 4, 1)));
                Ui.Run(() =>
                {
                    using (var form = new frmImportMain(GlobalVariables.BusinessName))
                    {
                        form.Show();
                        var chooser = Ui.Field<ctlChooseExcelFile>(form, "ctlChooseExcelFile1");
                        var path = Ui.Field<System.Windows.Forms.TextBox>(chooser, "textBox1");
                        path.Text = file;
                        // The chooser's file-select handler is private, so it is invoked by
                        // reflection after the path box is filled in, as picking a file would do.
                        typeof(frmImportMain).GetMethod("ctlChooseExcelFile1_OnFileSelect", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(form, new object[] { path, EventArgs.Empty });
                        // The import reads the sheet named Buyers from row 1, column 1, with the
                        // Buyers import type.
                        Ui.Field<ComboBox>(chooser, "comboBoxSheets").DataSource = new List<string> { "Buyers" };
                        Ui.Field<System.Windows.Forms.TextBox>(chooser, "txtStartRow").Text = "1";
                        Ui.Field<System.Windows.Forms.TextBox>(chooser, "txtStartColumn").Text = "1";
                        Ui.Field<ComboBox>(chooser, "cmbImportType").SelectedItem = "Buyers";
                        // Preview runs before Import, in the order a user clicks them.
                        Ui.Field<Button>(form, "btnPreview").PerformClick();
                        Ui.Field<Button>(form, "btnImport").PerformClick();
                        // The status label is read while the form is still undisposed inside the
                        // using block.
                        status = Ui.Field<Label>(form, "lblStatus").Text;
                    }
                });
                // This read still runs under the import company's login, before the finally
                // switches back.
                using (var accounts = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId))
                {
                    // Accounts are sorted by name and reloaded one by one to get their address and
                    // year mappings. Single fails if the import created more than one opening
                    // mapping. Formatting with "0.00" turns 2750.5 into "2750.50".
                    found = accounts.GetAccountsStartWith(AccountTypeEnum.Debtor, "Rtrip ").OrderBy(a => a.AccountName).Select(a => accounts.GetAccount(a.AccountId)).Select(a => string.Join("|", a.AccountName, a.Alias,
                        a.AccountMailingAddress.Phone1, a.AccountMailingAddress.Email, a.AccountFinancialYearMappings.Single().OpeningBalanceDebit.Value.ToString("0.00"))).ToList();
                }
            }
            finally
            {
                // Restores the fixture's login for later tests in the collection, whether or not
                // the steps above threw.
                database.LogIn(Dated);
            }

            Assert.Equal("2 of 2 rows imported.", status);
            Assert.Equal(new[] { "Rtrip Asha Stores|ASHA|9820012345|asha@example.in|1500.00", "Rtrip Bharat Mart|0042|07122554321|bharat@example.in|2750.50" }, found);
        }

        [Fact]
        public void CreditLimitsTypedInTwoRowsOfTheMultipleAccountGridAndConfirmedWithReturnAreSaved()
        {
            // Six hex characters of a new Guid keep these names distinct across runs in the shared
            // database.
            string suffix = Guid.NewGuid().ToString("N").Substring(0, 6);
            string[] names = { "Climit Kamal " + suffix, "Climit Vimal " + suffix };
            foreach (string name in names)
                StockTests.AddParty(name, AccountGroupSystemIdEnum.SundryDebtors, AccountTypeEnum.Debtor);
            Ui.Run(() =>
            {
                // As Program.Main sets it: the grid's text editors are the program's text boxes.
                SourceGrid.Cells.Editors.TextBox.ControlFactory = () => new ctlGistTextBox();
                var form = new frmMultipleAccount();
                form.Show();
                var control = Ui.Field<ctlMultipleAccountUpdate>(form, "ctlMultipleAccount1");
                // Choosing debtors before Load limits the grid to debtor accounts, which is where
                // the two new parties were added.
                Ui.Field<RadioButton>(control, "rbDebtors").Checked = true;
                Ui.Field<Button>(control, "btnLoad").PerformClick();
                var grid = Ui.Field<SourceGrid.DataGrid>(control, "gridAccounts");
                // The SourceGrid DataGrid is expected to host exactly one DataGridView; Single
                // fails otherwise.
                DataGridView view = grid.Controls.OfType<DataGridView>().Single();
                // Column 8's text editor is a single control that serves both rows, so the loop
                // waits for it to show and then to hide again each time.
                Control editor = ((SourceGrid.Cells.Editors.TextBox)grid.Columns[8].Editor).Control;
                for (int i = 0; i < names.Length; i++)
                {
                    // The grid gets focus first, so that setting CurrentCell starts an edit and
                    // focus moves into the editor, which the next line waits for.
                    view.Focus();
                    view.CurrentCell = view.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["AccountName"].FormattedValue) == names[i]).Cells["CreditLimit"];
                    Ui.WaitFor(() => editor.Visible && editor.ContainsFocus);
                    // The value is 50000 for the first row and 50000 + 1 × 25000 = 75000 for the
                    // second, which is the expected list.
                    editor.Text = (50000 + i * 25000).ToString();
                    // Return commits the edit. Waiting for the editor to hide makes sure the value
                    // is stored before the next row is selected.
                    Ui.Press(editor, Keys.Enter);
                    Ui.WaitFor(() => !editor.Visible);
                }
                // Skips the close confirmation so Close does not wait on a prompt.
                form.DonotConfirmForClose = true;
                form.Close();
            });

            // The saved values are read back through the BAL after the UI run has finished, not
            // from the grid.
            List<MultipleAccountEntity> saved = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetMultipleAccountList(true, false, false);
            Assert.Equal(new decimal?[] { 50000, 75000 }, names.Select(n => saved.Single(a => a.AccountName == n).CreditLimit));
        }
    }
}
