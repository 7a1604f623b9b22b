/*
 * Tests for the company and year windows. Each one drives a window through `Ui.Run`, reaching its
 * private controls by name with `Ui.Field`, and then checks the database and the `GlobalVariables`
 * session the window left behind. Work that changes the company, year or password is done on a
 * company made by `AddCompany`, so the fixture company's year and admin password stay as they
 * were. Any test that switches the session restores the fixture's log-in in a `finally` block. The
 * next test in the shared collection therefore starts on the fixture company even after a failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using RenneLia.BAL.BusinessBAL;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SqlHelper;
using RenneLia.BAL.UserBAL;
using RenneLia.Business;
using RenneLia.BusinessEntities;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.Common;
using RenneLia.CustomControls;
using RenneLia.Enums;
using RenneLia.Login;
using RenneLia.Utility.ImportExcelData;
using RenneLia.Utility.ImportExcelData.ExcelUserControls;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The company and year jobs: a new financial year made in frmFinancialYear carries the balances
    /// and stock forward and frmListFinancialYear selects the old one again, a password changed in
    /// frmChangePassword, a company deleted from the login window, and suppliers imported through
    /// frmImportMain. Year and password work is done on companies of the test's own, and the session
    /// is left as the fixture's login sets it.
    /// </summary>
    [Collection("program database")]
    public class CompanyYearTests
    {
        /// <summary>
        /// The working date given to every log-in in this class: the constructor, the `LogIn`
        /// helper and the `finally` blocks.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 8, 14);
        private readonly ProgramDatabase database;

        /// <summary>
        /// xUnit makes a new instance for each test, so this log-in runs before every test.
        /// Whatever company or year an earlier test left selected, each test starts on the
        /// fixture's company.
        /// </summary>
        public CompanyYearTests(ProgramDatabase database)
        {
            this.database = database;
            database.LogIn(Dated);
        }

        /// <summary>
        /// A company of the test's own, added as the company window adds one, its first year
        /// starting on the given day.
        /// </summary>
        internal static Guid AddCompany(string name, DateTime yearStart)
        {
            // Six hex characters of a new Guid are added to the name, so each call makes a
            // distinct company even when the name passed in repeats. YearEnd is one day short of a
            // year on, so 2026-01-01 gives 2026-12-31 and 2026-04-01 gives 2027-03-31. The
            // fixture's admin login and password are used, which lets `LogIn` below sign in with
            // `AdminPassword`.
            return new BusinessOperationsBAL().AddNewBusinessDetails(new BusinessConfigAddUpdateEntity
            {
                BusinessType = (short)BusinessTypeEnum.General,
                BusinessName = name + " " + Guid.NewGuid().ToString("N").Substring(0, 6),
                Address1 = "4 Station Road",
                City = "Nagpur",
                CountryId = (short)CountryIdEnum.India,
                YearStart = yearStart,
                YearEnd = yearStart.AddYears(1).AddDays(-1),
                BookStart = yearStart,
                MantainInventory = true,
                DateFormat = "dd-MM-yyyy",
                AmountDecimalPlaces = 2,
                BusinessTaxType = (short)BusinessTaxTypeEnum.GST,
                LoginId = ProgramDatabase.AdminLogin,
                Password = ProgramDatabase.AdminPassword
            });
        }

        /// <summary>
        /// The admin logs in to a company of the test's own, in its selected year.
        /// </summary>
        private static bool LogIn(Guid businessId, string password)
        {
            // `Item1` of `GetSelectedYear` is the year id the company has selected. The result is
            // `ProgramDatabase.LogIn`'s flag, which the password test relies on being false when
            // the password is refused.
            return ProgramDatabase.LogIn(businessId, new CompanySqlHelperBAL().GetSelectedYear(businessId).Item1, password, Dated);
        }

        [Fact]
        public void TheNextYearOpensWithThePartyBalanceAndStockAndTheOldYearCanBeSelectedAgain()
        {
            // The first year is calendar 2026, so the year window is expected to propose 2027.
            Guid businessId = AddCompany("Hyear Year Traders", new DateTime(2026, 1, 1));
            try
            {
                Assert.True(LogIn(businessId, ProgramDatabase.AdminPassword));
                // Kept before the new year is saved, because saving replaces
                // `GlobalVariables.YearId`.
                Guid oldYearId = GlobalVariables.YearId;
                Guid batchId, godownId;
                // The bucket starts with 10 in stock, as the carried stock of 6 after selling 4
                // bears out.
                Guid productId = StockTests.AddProduct("Hyear Steel Bucket", 10, 50, out batchId, out godownId);
                Guid customer = StockTests.AddParty("Hyear Bucket Buyer", AccountGroupSystemIdEnum.SundryDebtors, AccountTypeEnum.Debtor);
                StockTests.Sell(customer, productId, batchId, godownId, 4, 100);
                // A product sold below zero, which the year is told not to carry.
                Guid shortBatchId, shortGodownId;
                Guid shortId = StockTests.AddProduct("Hyear Short Mop", 1, 20, out shortBatchId, out shortGodownId);
                // Selling 3 against a stock of 1 leaves -2, checked on the next line.
                StockTests.Sell(customer, shortId, shortBatchId, shortGodownId, 3, 40);
                Assert.Equal(-2m, StockTests.BatchStock(shortBatchId, shortGodownId));

                // The year window proposes the next calendar year; the user agrees, marks the old
                // year closed, leaves negative stock behind and saves.
                Ui.Run(() =>
                {
                    var form = new frmFinancialYear();
                    form.Show();
                    Assert.Equal(new DateTime(2027, 1, 1), Ui.Field<ctlGistTextBox>(form, "txtStartDate").TextBoxDate);
                    Assert.Equal(new DateTime(2027, 12, 31), Ui.Field<ctlGistTextBox>(form, "txtEndDate").TextBoxDate);
                    Ui.Field<CheckBox>(form, "chkAgree").Checked = true;
                    Ui.Field<ctlGistTextBox>(form, "txtMarkCloseCurrentYear").TextBoxBoolean = true;
                    Ui.Field<ctlGistTextBox>(form, "txtTransferNegativeStock").TextBoxBoolean = false;
                    Ui.Field<SaveButton>(form, "btnSave").PerformClick();
                    // The window closes itself after a successful save; waiting for disposal means
                    // the save has finished before the session is read.
                    Ui.WaitFor(() => form.IsDisposed);
                });

                // Saving has switched the session to the new year, so `YearId` now holds its id.
                Guid newYearId = GlobalVariables.YearId;
                Assert.NotEqual(oldYearId, newYearId);
                Assert.Equal(new DateTime(2027, 1, 1), GlobalVariables.YearStartDate);
                Assert.Equal(newYearId, new CompanySqlHelperBAL().GetSelectedYear(businessId).Item1);
                // The old year is closed because `txtMarkCloseCurrentYear` was set before saving.
                Assert.True(new FinancialYearOperationsBAL(businessId, GlobalVariables.UserId).GetFinancialYear(businessId, oldYearId).IsClosed);
                using (var accounts = new AccountOperationsBAL(GlobalVariables.UserId, businessId, newYearId))
                {
                    // The customer's opening balance in the new year is the old year's sales: 4 ×
                    // 100 + 3 × 40 = 520.
                    Assert.Equal(520m, accounts.GetAccountCurrentBalance(EstimateTypeEnum.All, customer));
                }
                // The bucket's stock carries forward: 10 − 4 = 6.
                Assert.Equal(6m, StockTests.BatchStock(batchId, godownId));
                // The mop's -2 is not carried because `txtTransferNegativeStock` was false, so the
                // new year shows 0.
                Assert.Equal(0m, StockTests.BatchStock(shortBatchId, shortGodownId));

                // The same year again is refused as a duplicate.
                string refused = null;
                Ui.Run(() =>
                {
                    var form = new frmFinancialYear();
                    form.Show();
                    Ui.Field<CheckBox>(form, "chkAgree").Checked = true;
                    // The dates are typed as those of the year just made, so the save meets an
                    // existing year.
                    Ui.Field<ctlGistTextBox>(form, "txtStartDate").TextBoxDate = new DateTime(2027, 1, 1);
                    Ui.Field<ctlGistTextBox>(form, "txtEndDate").TextBoxDate = new DateTime(2027, 12, 31);
                    Ui.Field<SaveButton>(form, "btnSave").PerformClick();
                    refused = Ui.MessageShown(form);
                    // A refused save leaves the window open, so the test closes it.
                    form.Close();
                });
                Assert.Contains("already exist", refused);
                // Still two years, the first and 2027: the refused save added none.
                Assert.Equal(2, new FinancialYearOperationsBAL(businessId, GlobalVariables.UserId).GetFinancialYears(businessId).Count);

                // The year list selects the old (closed) year again.
                Ui.Run(() =>
                {
                    var list = new frmListFinancialYear();
                    list.Show();
                    // Bound after `Show`, with the company id and the session's company name.
                    list.BindList(businessId, GlobalVariables.BusinessName);
                    var years = Ui.Field<ctlGistTextBox>(list, "txtFinancialYear");
                    Assert.Equal(2, years.ListDataRows.Count);
                    // List rows hold their values as strings, so the old year's id is matched by
                    // its `Guid.ToString()` form.
                    var row = years.ListDataRows.Single(r => r.Values["YearId"] == oldYearId.ToString());
                    // Both the text and the selected id are set, as picking a row from the list
                    // would set them.
                    years.Text = row.Values["Year"];
                    years.SelectedId = row.Values["YearId"];
                    Ui.Field<Button>(list, "btnSelect").PerformClick();
                    // A successful selection closes the list window.
                    Assert.True(list.IsDisposed);
                });
                Assert.Equal(oldYearId, GlobalVariables.YearId);
                // The session marks the year as closed because this year was closed when the new
                // year was saved.
                Assert.True(GlobalVariables.IsClosedYear);
                Assert.Equal(oldYearId, new CompanySqlHelperBAL().GetSelectedYear(businessId).Item1);
            }
            finally
            {
                // Returns the session to the fixture's company and year whatever the test did or
                // where it failed.
                database.LogIn(Dated);
            }
        }

        [Fact]
        public void AYearSelectedFromTheListOfAnotherCompanyMakesThatCompanyTheWorkingOne()
        {
            // A company whose only year starts on 1 April.
            Guid businessId = AddCompany("Hyear Other Traders", new DateTime(2026, 4, 1));
            try
            {
                // As the login window opens the list, for the company picked there while the
                // fixture's company is still the working one.
                Ui.Run(() =>
                {
                    var list = new frmListFinancialYear();
                    list.Show();
                    // The name is passed without the Guid suffix that `AddCompany` adds; the
                    // session check below therefore only tests the start of the name.
                    list.BindList(businessId, "Hyear Other Traders");
                    var years = Ui.Field<ctlGistTextBox>(list, "txtFinancialYear");
                    // `Single` holds because a new company has exactly one year.
                    var row = years.ListDataRows.Single();
                    years.Text = row.Values["Year"];
                    years.SelectedId = row.Values["YearId"];
                    Ui.Field<Button>(list, "btnSelect").PerformClick();
                    Assert.True(list.IsDisposed);
                });
                // `Item1` of `GetSelectedCompanies` is the company now marked as selected in the
                // database.
                Assert.Equal(businessId, new CompanySqlHelperBAL().GetSelectedCompanies().Item1);
                Assert.Equal(businessId, GlobalVariables.BusinessId);
                Assert.StartsWith("Hyear Other Traders", GlobalVariables.BusinessName);
            }
            finally
            {
                // Puts the fixture's company back as the working one.
                database.LogIn(Dated);
            }
        }

        [Fact]
        public void TheChangedPasswordLogsInAndTheOldOneIsRefused()
        {
            Guid businessId = AddCompany("Hyear Password Traders", new DateTime(2026, 4, 1));
            try
            {
                // As the login window opens it, for the company selected there.
                GlobalVariables.BusinessId = businessId;
                // Each message is captured inside `Ui.Run` and asserted after it returns.
                string mismatch = null, wrongOld = null;
                DialogResult result = DialogResult.None;
                Ui.Run(() =>
                {
                    var form = new frmChangePassword();
                    form.Show();
                    Ui.Field<ctlGistTextBox>(form, "txtLoginId").Text = ProgramDatabase.AdminLogin;
                    Ui.Field<ctlGistTextBox>(form, "txtOldPassword").Text = ProgramDatabase.AdminPassword;
                    Ui.Field<ctlGistTextBox>(form, "txtNewPassword").Text = "hyear@456";
                    // The confirmation differs from the new password by one character, so the save
                    // is refused with the mismatch message.
                    Ui.Field<ctlGistTextBox>(form, "txtConfirmPassword").Text = "hyear@457";
                    Ui.Field<SaveButton>(form, "btnSave").PerformClick();
                    mismatch = Ui.MessageShown(form);

                    // The confirmation now matches, but the old password is wrong, so this save is
                    // refused on the old password.
                    Ui.Field<ctlGistTextBox>(form, "txtConfirmPassword").Text = "hyear@456";
                    Ui.Field<ctlGistTextBox>(form, "txtOldPassword").Text = "not-the-password";
                    Ui.Field<SaveButton>(form, "btnSave").PerformClick();
                    wrongOld = Ui.MessageShown(form);

                    // With the right old password the save goes through and the window closes with
                    // `OK`.
                    Ui.Field<ctlGistTextBox>(form, "txtOldPassword").Text = ProgramDatabase.AdminPassword;
                    Ui.Field<SaveButton>(form, "btnSave").PerformClick();
                    // `DialogResult` is read from the closed form before checking that it is
                    // disposed.
                    result = form.DialogResult;
                    Assert.True(form.IsDisposed);
                });
                Assert.Contains("do not match", mismatch);
                Assert.Contains("old password is wrong", wrongOld);
                Assert.Equal(DialogResult.OK, result);

                // The old password is refused on this company once it has been changed.
                Assert.False(LogIn(businessId, ProgramDatabase.AdminPassword));
                // The new password logs in, and `LogIn` also moves the session to this company, as
                // the next two asserts check.
                Assert.True(LogIn(businessId, "hyear@456"));
                Assert.Equal(businessId, GlobalVariables.BusinessId);
                Assert.Equal(ProgramDatabase.AdminLogin, GlobalVariables.LoginName);
                // The fixture company's admin keeps its own password.
                Assert.NotNull(new LoginOperationsBAL().AuthenticateUser(database.BusinessId, ProgramDatabase.AdminLogin, ProgramDatabase.AdminPassword));
            }
            finally
            {
                // Logs the fixture's admin back in with its unchanged password.
                database.LogIn(Dated);
            }
        }

        /// <summary>
        /// Selects the company in the login window's list and deletes it with the window's Delete
        /// button, answering its Yes/No message box Yes; true when the window closed (deleted).
        /// </summary>
        private static bool DeleteFromLoginWindow(Guid businessId)
        {
            bool closed = false;
            Ui.Run(() =>
            {
                var login = new frmLogin();
                login.Show();
                ListView companies = Ui.Field<ListView>(login, "listViewCompany");
                // Each list item's `Tag` holds a `BusinessHelperEntity`. `Single` throws unless
                // the company appears exactly once.
                companies.Items.Cast<ListViewItem>().Single(i => ((BusinessHelperEntity)i.Tag).BusinessId == businessId).Selected = true;
                // `PerformClick` blocks while the confirmation box is modal. This Windows Forms
                // timer ticks on the same UI thread inside the box's message loop, so its handler
                // can answer the box. Every 100 ms it answers Yes to each open modal window whose
                // type name contains "MessageBox".
                using (var answer = new Timer { Interval = 100 })
                {
                    answer.Tick += (sender, e) =>
                    {
                        // `ToList` copies the matches first, because closing a form changes
                        // `Application.OpenForms` during the loop.
                        foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name.Contains("MessageBox")).ToList())
                        {
                            dialog.DialogResult = DialogResult.Yes;
                            dialog.Close();
                        }
                    };
                    answer.Start();
                    Ui.Field<ToolStripButton>(login, "btnDeleteCompany").PerformClick();
                }
                // After a delete the window closes itself. If it is still open, nothing was
                // deleted; the test closes it and returns false.
                closed = login.IsDisposed;
                if (!closed)
                    login.Close();
            });
            return closed;
        }

        private static bool ListedByLoginWindow(Guid businessId)
        {
            bool listed = false;
            Ui.Run(() =>
            {
                // The window is only read here, and disposed as soon as the list has been checked.
                using (var login = new frmLogin())
                {
                    login.Show();
                    // True when any item's `Tag` carries the company's id.
                    listed = Ui.Field<ListView>(login, "listViewCompany").Items.Cast<ListViewItem>()
                        .Any(i => ((BusinessHelperEntity)i.Tag).BusinessId == businessId);
                }
            });
            return listed;
        }

        [Fact]
        public void ACompanyDeletedFromTheLoginWindowIsNoLongerListed()
        {
            Guid businessId = AddCompany("Hyear Delete Traders", new DateTime(2026, 4, 1));
            // The company must be listed first, or the later "no longer listed" check would prove
            // nothing.
            Assert.True(ListedByLoginWindow(businessId));
            Assert.True(DeleteFromLoginWindow(businessId));
            Assert.False(ListedByLoginWindow(businessId));
            Assert.DoesNotContain(new CompanySqlHelperBAL().GetAllBusiness(false), b => b.BusinessId == businessId);
            // The fixture's company is still listed, so only the chosen company was removed.
            Assert.True(ListedByLoginWindow(database.BusinessId));
        }

        [Fact]
        public void SuppliersAreImportedFromAWorkbookThroughTheImportWindow()
        {
            // A unique file name in the test folder, so runs never share a workbook.
            string file = Path.Combine(TestDatabase.Folder, "suppliers-" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (var workbook = new XLWorkbook())
            {
                IXLWorksheet sheet = workbook.AddWorksheet("Suppliers");
                // Headers start at B2, matching the start row and column of 2 typed into the
                // chooser below. The two suppliers sit in rows 3 and 4.
                sheet.Cell(2, 2).Value = "Name";
                sheet.Cell(2, 3).Value = "City";
                sheet.Cell(2, 4).Value = "Opening Balance";
                sheet.Cell(3, 2).Value = "Hyear Cement Supplier";
                sheet.Cell(3, 3).Value = "Latur";
                sheet.Cell(3, 4).Value = 2500;
                sheet.Cell(4, 2).Value = "Hyear Sand Supplier";
                // The sand supplier's opening balance cell is left empty.
                sheet.Cell(4, 3).Value = "Wardha";
                // Saved and disposed before the import window opens the file.
                workbook.SaveAs(file);
            }

            string status = null;
            Ui.Run(() =>
            {
                using (var form = new frmImportMain(GlobalVariables.BusinessName))
                {
                    form.Show();
                    // The file as the chooser takes it from its open-file dialog: its path, sheets and
                    // start cell.
                    var chooser = Ui.Field<ctlChooseExcelFile>(form, "ctlChooseExcelFile1");
                    var path = Ui.Field<System.Windows.Forms.TextBox>(chooser, "textBox1");
                    path.Text = file;
                    // The open-file dialog is not shown. Instead the window's private file-select
                    // handler is called by reflection, with the path text box as sender, as the
                    // chooser would call it.
                    typeof(frmImportMain).GetMethod("ctlChooseExcelFile1_OnFileSelect", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(form, new object[] { path, EventArgs.Empty });
                    // The sheet list is given the one sheet directly.
                    Ui.Field<ComboBox>(chooser, "comboBoxSheets").DataSource = new List<string> { "Suppliers" };
                    Ui.Field<System.Windows.Forms.TextBox>(chooser, "txtStartRow").Text = "2";
                    Ui.Field<System.Windows.Forms.TextBox>(chooser, "txtStartColumn").Text = "2";
                    Ui.Field<ComboBox>(chooser, "cmbImportType").SelectedItem = "Suppliers";

                    Button import = Ui.Field<Button>(form, "btnImport");
                    Ui.Field<Button>(form, "btnPreview").PerformClick();
                    // The status label's text is the assertion's message, so a refused preview
                    // reports why it failed.
                    Assert.True(import.Enabled, Ui.Field<Label>(form, "lblStatus").Text);
                    // Two grid rows, one for each supplier below the header row.
                    Assert.Equal(2, Ui.Field<DataGridView>(form, "dataGridView1").Rows.Count);
                    import.PerformClick();
                    status = Ui.Field<Label>(form, "lblStatus").Text;
                }
            });
            // The import reports both data rows as imported.
            Assert.Equal("2 of 2 rows imported.", status);

            using (var accounts = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId))
            {
                // Every creditor whose name starts with "Hyear ". The next assert compares in
                // order, so cement comes before sand.
                var added = accounts.GetAccountsStartWith(AccountTypeEnum.Creditor, "Hyear ");
                Assert.Equal(new[] { "Hyear Cement Supplier", "Hyear Sand Supplier" }, added.Select(a => a.AccountName));
                // A supplier's opening is owed to him: a credit balance.
                Assert.Equal(-2500m, accounts.GetAccountCurrentBalance(EstimateTypeEnum.All, added[0].AccountId));
            }
        }
    }
}
