/*
 * Drives the bulk tax number window, the sales list, the sales register's print preview, two
 * register windows and the report viewer's text layout through their real forms inside Ui.Run,
 * reaching private controls by field name with Ui.Field. Each test collects what the screens show
 * into locals inside Ui.Run and asserts on them after it returns. Every test shares the
 * collection's database, and the constructor logs the admin in first because the session values it
 * sets are what the screens and business calls read. SellOn saves a bill through the business
 * layer for the sales tests, and TypeAndPress feeds keystrokes to a grid editor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Microsoft.Reporting.WinForms;
using RenneLia.AccountControls;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CustomControls;
using RenneLia.Forms.AccountForms;
using RenneLia.ReportForms;
using RenneLia.ReportForms.Lists;
using RenneLia.Reports;
using RenneLia.Reports.Entities.ListReportEntity;
using RenneLia.UI;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The rows the bulk-update and report screens show, in the stand-ins of their grids and
    /// viewers: the bulk tax number grid, the sales list and the sales register's print preview,
    /// and the viewer's printed text.
    /// </summary>
    [Collection("program database")]
    public class ReportScreenTests
    {
        /// <summary>
        /// Lies inside the fixture's year (1 April 2026 to 31 March 2027). It serves as both the
        /// login's current date and the bill date, so the sales list, which loads sales up to the
        /// current date, includes the bill.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 12, 8);

        /// <summary>
        /// xUnit builds a new instance for each test, so the login runs before every test. The
        /// database is shared, though, so parties and bills from earlier tests remain and the tests
        /// look rows up by name or id instead of counting them.
        /// </summary>
        public ReportScreenTests(ProgramDatabase database)
        {
            database.LogIn(Dated);
        }

        /// <summary>
        /// The grid's rows as the DataGridView inside the SourceGrid stand-in shows them.
        /// </summary>
        private static DataGridView ViewOf(SourceGrid.DataGrid grid)
        {
            // Single throws if the grid holds no DataGridView or more than one.
            return grid.Controls.OfType<DataGridView>().Single();
        }

        /// <summary>
        /// Keyboard input as the window system hands it in: a character message for each typed
        /// character and a key down and up for the key, posted to the focused control's window
        /// and taken from the thread's queue (SendKeys has no active window under Xvfb).
        /// </summary>
        private static void TypeAndPress(Control focused, string text, Keys key)
        {
            // The internal XplatUI and Msg types are reached by reflection because they are not
            // public in the Windows Forms assembly.
            Type xplat = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
            Type msg = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
            // The overload is chosen by its parameter types: a window handle, a Msg, then two
            // pointer-sized arguments.
            MethodInfo post = xplat.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null,
                new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
            // Enum.ToObject turns the plain number into a Msg value, because Invoke needs the
            // argument in the method's own enum type.
            Action<int, int> send = (message, wParam) => post.Invoke(null, new object[] { focused.Handle, Enum.ToObject(msg, message), (IntPtr)wParam, IntPtr.Zero });
            foreach (char c in text)
            {
                // Each character goes as its own message, with the character code as the first
                // argument and zero as the second.
                send(0x0102, c);
            }
            // The key's down message is followed by its up message, both carrying the key code.
            send(0x0100, (int)key);
            send(0x0101, (int)key);
            // Posting only queues the messages, and DoEvents pumps them so the focused control has
            // handled them before the caller's next wait.
            Application.DoEvents();
        }

        /// <summary>
        /// A new bill of this class's date, saved as ctlSales' save worker saves one; its invoice number.
        /// </summary>
        private static string SellOn(string name, out Guid salesId)
        {
            Guid batchId, godownId;
            // The sale of 3 at 75 gives the net amount 225 that the sales list test expects and
            // the quantity 3 that the register test reads.
            Guid productId = StockTests.AddProduct(name + " Item", 10, 40, out batchId, out godownId);
            Guid customer = StockTests.AddParty(name + " Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            SalesSaveEntity sale = StockTests.SaleOf(customer, productId, batchId, godownId, 3, 75);
            // The bill date is set to the class date so the bill falls in the logged-in year and
            // up to its current date.
            sale.invoiceDate = Dated;
            // This uses the user, company and year that the constructor's login placed in
            // GlobalVariables.
            var sales = new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            salesId = sales.AddSales(sale);
            // AddSales returns only the id, so the invoice number is read back from the saved
            // bill.
            return sales.GetSale(salesId).InvoiceNumber;
        }

        [Fact]
        public void TheBulkTaxNumberGridListsThePartiesAndSavesATaxNumberTypedInIt()
        {
            // The supplier is never given a tax number, which lets it show that the blank-only
            // filter keeps parties without one.
            Guid customer = StockTests.AddParty("Bulk Tax Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            Guid supplier = StockTests.AddParty("Bulk Tax Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);

            List<string> names = null, groups = null, blankOnly = null;
            string shown = null, reopened = null;
            Ui.Run(() =>
            {
                // As Program.Main sets it: the grid's text editors are the program's text boxes.
                SourceGrid.Cells.Editors.TextBox.ControlFactory = () => new ctlGistTextBox();
                using (var form = new frmBulkUpdateTaxNumber())
                {
                    form.Show();
                    var control = Ui.Field<ctlBulkTaxNumberUpdate>(form, "bulkTaxNumberUpdateControl");
                    var grid = Ui.Field<SourceGrid.DataGrid>(control, "gridAccounts");
                    DataGridView view = ViewOf(grid);
                    // The progress bar hides once the accounts have loaded, so rows are read only
                    // after that point.
                    Ui.WaitFor(() => !Ui.Field<NormalProgressBar>(control, "normalProgressBar1").Visible);
                    List<DataGridViewRow> rows = view.Rows.Cast<DataGridViewRow>().ToList();
                    // FormattedValue is the text the cell displays, not its underlying value.
                    names = rows.Select(r => Convert.ToString(r.Cells["AccountName"].FormattedValue)).ToList();
                    groups = rows.Select(r => Convert.ToString(r.Cells["GroupName"].FormattedValue)).ToList();

                    // The user goes to the customer's tax number cell, types the number and presses Enter.
                    int row = names.IndexOf("Bulk Tax Customer");
                    view.Focus();
                    // Moving the current cell to the tax number cell of the customer's row while
                    // the view has focus is what brings up the cell editor.
                    view.CurrentCell = view["GSTTaxNumber", row];
                    // The test takes grid column 4 as the GSTTaxNumber column and types into that
                    // column's editor control.
                    var editor = ((SourceGrid.Cells.Editors.TextBox)grid.Columns[4].Editor).Control;
                    // Keystrokes are posted only once the editor is shown and focused; otherwise
                    // they would reach a hidden control.
                    Ui.WaitFor(() => editor.Visible && editor.ContainsFocus);
                    // Enter ends the edit, which saves the typed number to the account.
                    TypeAndPress(editor, "27AABCB1234C1Z5", Keys.Enter);
                    // The editor hides when the edit ends, so the cell is read only after that.
                    Ui.WaitFor(() => !editor.Visible);
                    shown = Convert.ToString(view["GSTTaxNumber", row].FormattedValue);
                }

                // Opened again, the grid shows the saved number; listing only blank numbers leaves the customer out.
                using (var form = new frmBulkUpdateTaxNumber())
                {
                    form.Show();
                    var control = Ui.Field<ctlBulkTaxNumberUpdate>(form, "bulkTaxNumberUpdateControl");
                    DataGridView view = ViewOf(Ui.Field<SourceGrid.DataGrid>(control, "gridAccounts"));
                    // The extra row-count condition stops the wait from passing before loading
                    // starts, while the bar is still hidden and the grid is empty.
                    Ui.WaitFor(() => !Ui.Field<NormalProgressBar>(control, "normalProgressBar1").Visible && view.Rows.Count > 0);
                    // Single expects exactly one row with the customer's name, since the shared
                    // database holds no other party of that name.
                    reopened = view.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells["AccountName"].FormattedValue) == "Bulk Tax Customer")
                        .Select(r => Convert.ToString(r.Cells["GSTTaxNumber"].FormattedValue)).Single();
                    int before = view.Rows.Count;
                    Ui.Field<CheckBox>(control, "chkShowOnlyBlankGSTIN").Checked = true;
                    // Ticking the box reloads the grid. The wait is for fewer rows, because the
                    // customer, which now has a number, drops out.
                    Ui.WaitFor(() => !Ui.Field<NormalProgressBar>(control, "normalProgressBar1").Visible && view.Rows.Count < before);
                    blankOnly = view.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["AccountName"].FormattedValue)).ToList();
                }
            });

            Assert.Contains("Bulk Tax Customer", names);
            Assert.Contains("Bulk Tax Supplier", names);
            Assert.Equal("Sundry Debtors", groups[names.IndexOf("Bulk Tax Customer")]);
            Assert.Equal("27AABCB1234C1Z5", shown);
            var accounts = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // The typed number must reach the account's stored LstVATNo, not just the grid cell.
            Assert.Equal("27AABCB1234C1Z5", accounts.GetAccount(customer).AccountOption.LstVATNo);
            Assert.True(string.IsNullOrEmpty(accounts.GetAccount(supplier).AccountOption.LstVATNo));
            Assert.Equal("27AABCB1234C1Z5", reopened);
            Assert.Contains("Bulk Tax Supplier", blankOnly);
            Assert.DoesNotContain("Bulk Tax Customer", blankOnly);
        }

        [Fact]
        public void TheSalesListShowsASavedSaleInItsRow()
        {
            Guid salesId;
            string number = SellOn("Sales List", out salesId);

            Dictionary<string, string> cells = null;
            Ui.Run(() =>
            {
                // The list loads the year's sales to the current date as it opens.
                using (var form = new frmSalesList())
                {
                    form.Show();
                    ObjectListView list = Ui.Field<ctlCustomObjectListViewControl>(form, "listControl").OLVListControl;
                    // Rows are matched by SalesId because bills saved by other tests appear in the
                    // same list.
                    Func<OLVListItem> row = () => list.Items.OfType<OLVListItem>().FirstOrDefault(i => ((SalesListEntity)i.RowObject).SalesId == salesId);
                    // The list fills after it opens, so this waits until the bill's row is
                    // present.
                    Ui.WaitFor(() => row() != null);
                    // The result maps each column's name to the text of the matching subitem in
                    // the bill's row.
                    cells = list.Columns.ToDictionary(c => c.Name, c => row().SubItems[c.Index].Text);
                }
            });

            Assert.Equal(number, cells["InvoiceNumber"]);
            Assert.Equal("Sales List Customer", cells["AccountName"]);
            // The business date format from the fixture is dd-MM-yyyy, so 8 December 2026 is
            // expected as 08-12-2026.
            Assert.Equal(Dated.ToString(SettingVariables.Business.DateFormat), cells["InvoiceDate"]);
            // 3 × 75 = 225, formatted with the business amount format, which the fixture sets to 2
            // decimal places.
            Assert.Equal(225m.ToString(SettingVariables.Business.AmountFormat), cells["NetAmount"]);
        }

        [Fact]
        public void TheSalesRegisterPrintsItsRowsIntoTheReportViewer()
        {
            Guid salesId;
            string number = SellOn("Sales Register", out salesId);

            List<string> headings = null;
            List<Dictionary<string, string>> shown = null, lines = null;
            string title = null;
            Ui.Run(() =>
            {
                // The tab window the program's screens open in, as Program.Main makes it.
                Ui.OpenTabWindow();
                try
                {
                    var register = (frmSalesRegister)WindowManager.OpenWindow(WindowManager.WindowInstances.SalesRegister, true, false);
                    // Roots stays null until the register has loaded its rows.
                    Ui.WaitFor(() => register.TreeListViewObject.Roots != null);
                    register.Print();
                    var preview = Ui.Field<frmReportPreview>(register, "reportPreview");
                    ReportViewer viewer = preview.reportViewer1;
                    // DoEvents lets the preview put its labels and grid into the viewer before
                    // they are read.
                    Application.DoEvents();
                    title = preview.Title;
                    // Label texts are split on line breaks so that each heading line, such as the
                    // company name, can be matched whole.
                    headings = viewer.Controls.OfType<Label>().SelectMany(l => l.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None)).ToList();
                    DataGridView grid = viewer.Controls.OfType<DataGridView>().Single();
                    // Rows are keyed by each column's DataPropertyName. This is a function so it
                    // can read the grid again after the data set changes.
                    Func<List<Dictionary<string, string>>> rows = () => grid.Rows.Cast<DataGridViewRow>().Select(r => grid.Columns.Cast<DataGridViewColumn>()
                        .ToDictionary(c => c.DataPropertyName, c => Convert.ToString(r.Cells[c.Index].FormattedValue))).ToList();
                    shown = rows();
                    // The invoices' product lines, handed in by the register for each invoice, are the viewer's second data set.
                    ToolStripComboBox dataSets = viewer.Controls.OfType<ToolStrip>().Single().Items.OfType<ToolStripComboBox>().Single();
                    // Index 1 selects the viewer's second data set, and the grid then shows that
                    // set's rows.
                    dataSets.SelectedIndex = 1;
                    lines = rows();
                }
                finally
                {
                    // The tab window is closed even if a wait or cast throws, so later tests do
                    // not find it still open.
                    UIGlobalVariables.Window.Close();
                }
            });

            Assert.Equal("Sales Register", title);
            Assert.Contains("Shree Traders", headings);
            Assert.Contains("MaxRows: 25", headings);
            // Assert.Single fails unless exactly one row carries the bill's invoice number, and it
            // returns that row.
            Dictionary<string, string> row = Assert.Single(shown, r => r["InvoiceNumber"] == number);
            Assert.Equal("Sales Register Customer", row["ProductOrAccountName"]);
            Assert.Equal(salesId.ToString(), row["SalesId"]);
            Dictionary<string, string> line = Assert.Single(lines, r => r["InvoiceNumber"] == number);
            Assert.Equal("Sales Register Item", line["ProductOrAccountName"]);
            // The quantity is parsed before comparing because its displayed text may carry decimal
            // places.
            Assert.Equal(3m, decimal.Parse(line["Quantity"]));
        }

        [Fact]
        public void ClosingTheSalesReturnRegisterWithoutItemsLeavesTheOpenSalesRegisterWithoutItemsInPlace()
        {
            Ui.InTabWindow(() =>
            {
                Form sales = StockAndMisReportTests.OpenReport<RenneLia.Forms.ReportForms.RegisterReports.frmSalesRegisterWOItem>(WindowManager.WindowInstances.Sales_Register_WOItems);
                // The return register is opened and closed at once, while the sales register stays
                // open.
                StockAndMisReportTests.OpenReport<RenneLia.Forms.ReportForms.RegisterReports.frmSalesReturnRegisterWOItem>(WindowManager.WindowInstances.SalesReturn_RegisterWOItem).Close();
                // The menu brings the open sales register forward instead of a second one.
                Assert.Same(sales, WindowManager.OpenWindow(WindowManager.WindowInstances.Sales_Register_WOItems, true, false));
            });
        }

        [Fact]
        public void TheViewersPrintKeepsEveryValueOfADataSetWiderThanThePage()
        {
            List<string> printed = null;
            Ui.Run(() =>
            {
                var table = new System.Data.DataTable("WideDataSet");
                // Thirty columns holding one row of the values "Wide value 1" to "Wide value 30"
                // make the data set wider than a 160-character page.
                for (int i = 1; i <= 30; i++)
                    table.Columns.Add("Field" + i);
                table.Rows.Add(Enumerable.Range(1, 30).Select(i => (object)("Wide value " + i)).ToArray());
                using (var viewer = new ReportViewer())
                {
                    // The source name matches the table name given above.
                    viewer.LocalReport.DataSources.Add(new ReportDataSource("WideDataSet", table));
                    viewer.RefreshReport();
                    // The text the viewer prints (and exports as PDF), 160 characters by 52 lines.
                    object rendering = Ui.Field<object>(viewer, "rendering");
                    // LayoutText is called by reflection on the viewer's private rendering field,
                    // with a page 160 characters wide and 52 lines high, and returns each page as
                    // a list of lines.
                    var pages = (List<List<string>>)rendering.GetType().GetMethod("LayoutText").Invoke(rendering, new object[] { 160, 52 });
                    printed = pages.SelectMany(p => p).ToList();
                }
            });

            // The last column's value must still be printed somewhere, and no printed line may run
            // past the 160-character width.
            Assert.Contains(printed, l => l.Contains("Wide value 30"));
            Assert.All(printed, l => Assert.True(l.Length <= 160));
        }
    }
}
