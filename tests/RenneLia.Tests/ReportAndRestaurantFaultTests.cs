/*
 * Drives the program's report windows, the account and transporter masters, the purchase line
 * import and the restaurant screen through their real forms against the shared program database,
 * then checks what those forms show or save. Each test first seeds its data through the business
 * layer, mostly with the StockTests helpers. It then opens the window through WindowManager inside
 * a Ui run and reads private fields by reflection with Ui.Field. Clicks, focus and selections are
 * raised by invoking protected or private handlers. Values are captured inside the UI block and
 * asserted after it returns, so a failed assertion never leaves a window open. The collection
 * attribute puts these tests in the same serial group as the other tests that share the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia.AccountControls;
using RenneLia.AccountForms;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.OrderVouchers;
using RenneLia.BAL.Reports;
using RenneLia.BAL.SqlHelper;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CommonUserControls;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CustomControls;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.Forms.InventoryForms.Restaurant;
using RenneLia.Forms.ReportForms.FinancialReports;
using RenneLia.Forms.ReportForms.FinancialReports.LedgersNBooks;
using RenneLia.MISUserControls.ProductMIS;
using RenneLia.Order.OrderEntities;
using RenneLia.ReportForms.FinancialReports;
using RenneLia.Reports.Entities;
using RenneLia.Reports.Entities.AccountReportEntity;
using RenneLia.Reports.Entities.MISReportEntity;
using RenneLia.RestaurantControls;
using RenneLia.UI;
using RenneLia.Utility.ImportExportData.Classes.Entities;
using RenneLia.Utility.ImportExportData.ExcelUserControls;
using RenneLia.Utility.ImportExportData.Forms;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The faults found by use in the reports, the account masters and the restaurant: the day
    /// book's bank brought forward, the product monthly balance's opening stock, the profit and
    /// loss closing stock after a sale, a transporter picked on the e-way bill and a restaurant
    /// table made and ordered at.
    /// </summary>
    [Collection("program database")]
    public class ReportAndRestaurantFaultTests
    {
        /// <summary>
        /// The one day every test here logs in at and dates its vouchers on; the day book is read
        /// from this day to this same day.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 10, 20);

        /// <summary>
        /// xUnit builds a new instance per test, so this login runs before every test and resets
        /// the global user, business and year that every BAL constructor below reads.
        /// </summary>
        public ReportAndRestaurantFaultTests(ProgramDatabase database)
        {
            database.LogIn(Dated);
        }

        /// <summary>
        /// The user picks the first row of the box's list that matches.
        /// </summary>
        private static void Pick(ctlGistTextBox box, Func<ListViewItem, bool> row)
        {
            // First throws when no loaded item matches, so a bad pick fails here rather than later
            // as a blank selection.
            ListViewItem item = Ui.Field<List<ListViewItem>>(box, "listItems").First(row);
            // Passes the item's Tag as the id, its Text as the display and the item itself, the
            // arguments the box hands its own SelectItem when the user picks a row, so the box's
            // selection handling runs as it would for a real choice.
            typeof(ctlGistTextBox).GetMethod("SelectItem", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { item.Tag, item.Text, item });
        }

        private static List<T> Rows<T>(ctlCustomObjectListViewControl list)
        {
            // Only rows the ObjectListView currently holds are returned, and each row object is
            // cast to T, so a row of another type throws rather than being skipped.
            return list.OLVListControl.Items.OfType<OLVListItem>().Select(i => (T)i.RowObject).ToList();
        }

        [Fact]
        public void TheDayBookBringsForwardTheBankAccountsOpeningInItsDates()
        {
            var bank = new DayBookReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // Read before the new bank exists, so the later difference isolates this test's 50000
            // from banks that other tests have already saved.
            decimal before = bank.GetDayBookRecords(Dated, Dated).PreviousBankBalance;
            // A bank account saved with its opening, as the Bank Account screen saves it.
            Guid groupId = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetAccountGroupBySystemDefinedId(Enums.AccountGroupSystemIdEnum.BankAccounts).GroupId;
            // The opening of 50000 Dr is dated at the year start, which falls before the test day,
            // so the day book must carry it into the bank brought forward.
            new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddBanks(groupId, "Fault Day Book Bank", "Fault Day Book Bank",
                (short)Enums.AccountTypeEnum.Bank, (short)Enums.DivisionStatusTypeEnum.Active, (short)Enums.CurrenciesEnum.INR, 50000, GlobalVariables.YearStartDate,
                Enums.AmountTypeEnum.Dr, 0, Enums.AmountTypeEnum.Dr, string.Empty, string.Empty, string.Empty, null, (short)Enums.CountryIdEnum.India,
                string.Empty, string.Empty, string.Empty, string.Empty, false, string.Empty, string.Empty, string.Empty, string.Empty, true);
            // A sale of the day, for a row of the day's vouchers.
            Guid batchId, godownId;
            // The sale exists so the report has at least one voucher row, because the Dated column
            // is read from Items[0] and an empty list would throw there.
            Guid productId = StockTests.AddProduct("Fault Day Book Kettle", 5, 100, out batchId, out godownId);
            var sale = StockTests.SaleOf(Guid.Empty, productId, batchId, godownId, 1, 150);
            // The first cash account is the customer, so the sale is a cash bill of one kettle at
            // 150.
            sale.customerId = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetCashAccounts().First().AccountId;
            sale.invoiceDate = Dated;
            new BAL.Inventory.SalesBAL.SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddSales(sale);

            string shown = null, dated = null;
            DayBookReportEntity dayBook = null;
            Ui.InTabWindow(() =>
            {
                var report = (frmDayBookReport)WindowManager.OpenWindow(WindowManager.WindowInstances.Day_Book, true, false);
                // The report loads asynchronously and leaves the label empty until the load is
                // done, so once the label has text the dayBook field is filled too.
                Ui.WaitFor(() => !string.IsNullOrEmpty(Ui.Field<BoldLabel>(report, "lblOpeningBalance").Text));
                dayBook = Ui.Field<DayBookReportEntity>(report, "dayBook");
                shown = Ui.Field<BoldLabel>(report, "lblOpeningBalance").Text;
                ObjectListView list = report.ReportListViewControl.OLVListControl;
                // Single finds the column by its Name and throws if the grid has none, or more
                // than one, with that name.
                OLVColumn column = list.Columns.OfType<OLVColumn>().Single(c => c.Name == "Dated");
                // The text is read as displayed, so the comparison below also checks the business
                // date format that the column is rendered with.
                dated = list.Items[0].SubItems[column.Index].Text;
            });

            // Worked case: if other banks brought forward 120000 before, the report now shows
            // 170000, and 170000 − 120000 = 50000.
            Assert.Equal(50000m, dayBook.PreviousBankBalance - before);
            // The label must print the same figure with two decimals, e.g. "Bank b/f : 170000.00".
            Assert.Contains("Bank b/f : " + dayBook.PreviousBankBalance.ToString("0.00"), shown);
            Assert.Equal(Dated.ToString(SettingVariables.Business.DateFormat), dated);
        }

        [Fact]
        public void TheProductMonthlyBalanceShowsAProductHoldingOnlyItsOpeningStock()
        {
            Guid batchId, godownId;
            // An opening of 30 at 20 with no purchase or sale after it, so every month's balance
            // should stay at 30.
            Guid productId = StockTests.AddProduct("Fault Monthly Opening Only", 30, 20, out batchId, out godownId);

            ProductAgingMISEntity row = null;
            Ui.InTabWindow(() =>
            {
                var report = (frmProductMonthlyBalalnce)WindowManager.OpenWindow(WindowManager.WindowInstances.MISProductMonthlyBalance, true, false, null, true);
                // The report exposes its list only through a non-public property, so the property
                // is read by reflection.
                var list = (ctlCustomObjectListViewControl)report.GetType().GetProperty("CustomObjectListViewControl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(report);
                Ui.WaitFor(() => Rows<ProductAgingMISEntity>(list).Count > 0);
                // SingleOrDefault leaves row null when the product is missing, which the next
                // assertion reports; it throws if the product shows twice.
                row = Rows<ProductAgingMISEntity>(list).SingleOrDefault(r => r.ProductId == productId);
            });

            Assert.NotNull(row);
            // Both the first month column and the last must carry the opening, e.g. 30 in April
            // and still 30 in March.
            Assert.Equal(30m, row.April);
            Assert.Equal(30m, row.March);
        }

        [Fact]
        public void TheProfitAndLossClosingStockTakesTheSaleOutOfTheOpeningStock()
        {
            Guid batchId, godownId;
            // Opening of 10 at 100, then 2 sold at 150 to a new debtor.
            Guid productId = StockTests.AddProduct("Fault Closing Stock Lamp", 10, 100, out batchId, out godownId);
            Guid customer = StockTests.AddParty("Fault Closing Stock Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            StockTests.Sell(customer, productId, batchId, godownId, 2, 150);

            List<ClosingStockEntity> stock = null;
            Ui.InTabWindow(() =>
            {
                var profitLoss = (frmProfitLoss)WindowManager.OpenWindow(WindowManager.WindowInstances.Profit_And_Loss, true, false);
                // The progress bar reaching 100 is the signal that the profit and loss figures
                // have finished loading.
                Ui.WaitFor(() => Ui.Field<NormalProgressBar>(profitLoss, "normalProgressBar1").Value == 100);
                // The user clicks "Closing Stock Detail".
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Ui.Field<Control>(profitLoss, "lblClosingStockDetail"), new object[] { EventArgs.Empty });
                // The click opens the closing stock detail as a new tab of the main window; the
                // content that is not disposed is taken, and Single throws if two such tabs are
                // live.
                var detail = UIGlobalVariables.Window.Tabs.Select(t => t.Content).OfType<frmCLosingStockDetail>().Single(f => !f.IsDisposed);
                Ui.WaitFor(() => Ui.Field<NormalProgressBar>(detail, "normalProgressBar1").Value == 100);
                // The list is read straight away because the detail's own progress bar has already
                // reached 100 in the wait above.
                stock = Rows<ClosingStockEntity>(Ui.Field<ctlCustomObjectListViewControl>(detail, "listClosingStockControl"));
            });

            // The product may appear on several rows, one per batch or godown, so the quantity and
            // value are summed over every row.
            List<ClosingStockEntity> lamp = stock.Where(s => s.ProductId == productId).ToList();
            // 10 in − 2 out = 8 left after the sale.
            Assert.Equal(8m, lamp.Sum(s => s.InwardQuantity - s.OutwardQuantity));
            // 8 × 100 = 800, so the stock is valued at the purchase rate and not at the sale rate
            // of 150.
            Assert.Equal(800m, lamp.Sum(s => s.StockValue));
        }

        [Fact]
        public void ATransporterSavedOnItsScreenWithItsGstinIsPickedOnTheEwayBill()
        {
            // The Sundry Creditors group id, handed to the group box below in place of a pick from
            // its list.
            Guid creditors = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetAccountGroupBySystemDefinedId(Enums.AccountGroupSystemIdEnum.SundryCreditors).GroupId;
            bool addressShown = false;
            string transporterId = null;
            Ui.Run(() =>
            {
                Ui.OpenTabWindow();
                // The Transporter Master: name, group, address, phone, currency, dealer type and
                // GSTIN entered, and saved.
                var master = (frmAccount)WindowManager.OpenWindow(WindowManager.WindowInstances.TransporterMaster, true);
                var account = Ui.Field<ctlAccount>(master, "ctlAccount1");
                // Pick reads the currency box's listItems, so the test waits until that list has
                // loaded.
                Ui.WaitFor(() => Ui.Field<List<ListViewItem>>(Ui.Field<ctlGistTextBox>(account, "txtCurrency"), "listItems") != null);
                // Raises Enter as focus arriving on the control would; the address panel's
                // visibility is read right after that event.
                typeof(Control).GetMethod("OnEnter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(account, new object[] { EventArgs.Empty });
                addressShown = Ui.Field<Control>(account, "panelAddress").Visible;
                Ui.Field<ctlGistTextBox>(account, "txtAccountName").Text = "Fault Road Carriers";
                Ui.Field<ctlGistTextBox>(account, "txtGroupName").SelectData(creditors, "Sundry Creditors");
                // The GSTIN the e-way bill should later show as the transporter id.
                Ui.Field<ctlGistTextBox>(account, "txtLstVatGSTNo").Text = "27AAACF1234K1Z5";
                Ui.Field<ctlGistTextBox>(account, "txtAddress1").Text = "4 Transport Nagar";
                Ui.Field<ctlGistTextBox>(account, "txtPhone1").Text = "9822000111";
                Ui.Field<ctlGistTextBox>(account, "txtOpeningBalance").Text = "0";
                // The currency item is chosen by its Tag matching the INR enum value as text.
                Pick(Ui.Field<ctlGistTextBox>(account, "txtCurrency"), i => i.Tag != null && i.Tag.ToString() == ((short)Enums.CurrenciesEnum.INR).ToString());
                // The first dealer type that carries an id is taken.
                Pick(Ui.Field<ctlGistTextBox>(account, "txtDealerType"), i => i.Tag != null);
                // Saves through the control directly rather than through a button click.
                account.Save();
                // The master's Id stays null when the save fails; Guid.Parse below would then
                // throw on the null.
                object saved = master.Id != null ? master.Id.Id : null;

                // The sales screen's e-way bill details: the transporter picked from its list.
                var sales = (Form)WindowManager.OpenWindow(WindowManager.WindowInstances.Sales, true);
                var bill = Ui.Field<Control>(sales, "ctlSales1");
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Ui.Field<Control>(bill, "lblEWaybillDetail"), new object[] { EventArgs.Empty });
                // The e-way bill detail control only becomes reachable after the label click
                // above.
                var eway = Ui.Field<ctlEWaybillDetail>(bill, "ewaybillDetailControl");
                var transporters = Ui.Field<ListView>(eway, "transporterAccountListView");
                // The transporter list loads in the background, so the test waits until the new
                // account appears in it.
                Ui.WaitFor(() => transporters.Items.Cast<ListViewItem>().Any(i => i.Text == "Fault Road Carriers"));
                // Selecting the saved account's id should fill the transporter id box from that
                // account's GSTIN.
                Ui.Field<ctlGistTextBox>(eway, "txtTransporter").SelectData(Guid.Parse(saved.ToString()), "Fault Road Carriers");
                transporterId = Ui.Field<Control>(eway, "txtTransporterId").Text;
                // Closing the main window ends the UI run and leaves no window for the next test.
                UIGlobalVariables.Window.Close();
            });

            Assert.True(addressShown);
            Assert.Equal("27AAACF1234K1Z5", transporterId);
        }

        [Fact]
        public void PurchaseLinesImportFromASheetWithItsNumbersAndItsUnusedSlotsUnmapped()
        {
            // A fresh file name each run, because ZipFile.Open in Create mode fails when the file
            // already exists.
            string file = System.IO.Path.Combine(TestDatabase.Folder, "lines-" + Guid.NewGuid().ToString("N") + ".xlsx");
            // Written as some programs write a sheet: numbers as numbers, strings inline, and no
            // styles part.
            string[] cells = { "Item", "Qty", "Rate", "Remarks", "Fault Import Tea", "12", "45.5", "loose" };
            // Cells 0 to 7 fill two rows of four: the column is 'A' + i % 4 and the row is i / 4 +
            // 1, so i = 5 gives B2 holding "12" and i = 6 gives C2 holding "45.5". Only those two
            // are written as plain numeric values; every other cell is an inline string.
            Func<int, string> cell = i => string.Format(i == 5 || i == 6 ? "<c r=\"{0}\"><v>{1}</v></c>" : "<c r=\"{0}\" t=\"inlineStr\"><is><t>{1}</t></is></c>",
                (char)('A' + i % 4) + (i / 4 + 1).ToString(), cells[i]);
            const string main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main", rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            // The smallest package a reader accepts: content types, root relationships, workbook,
            // workbook relationships and one sheet, with no styles and no shared strings part.
            var parts = new Dictionary<string, string>
            {
                ["[Content_Types].xml"] = "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>"
                    + "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>",
                ["_rels/.rels"] = "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + rel + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>",
                ["xl/workbook.xml"] = "<workbook xmlns=\"" + main + "\" xmlns:r=\"" + rel + "\"><sheets><sheet name=\"Lines\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>",
                ["xl/_rels/workbook.xml.rels"] = "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + rel + "/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>",
                ["xl/worksheets/sheet1.xml"] = "<worksheet xmlns=\"" + main + "\"><sheetData><row r=\"1\">" + string.Concat(Enumerable.Range(0, 4).Select(cell))
                    + "</row><row r=\"2\">" + string.Concat(Enumerable.Range(4, 4).Select(cell)) + "</row></sheetData></worksheet>",
            };
            // Disposing the archive writes its central directory, so the file is only complete and
            // readable once this using block ends.
            using (var zip = System.IO.Compression.ZipFile.Open(file, System.IO.Compression.ZipArchiveMode.Create))
                foreach (var part in parts)
                    using (var writer = new System.IO.StreamWriter(zip.CreateEntry(part.Key).Open()))
                        writer.Write(part.Value);

            // The field list ships beside the program; the test runner loads its copy of the
            // program's assembly from elsewhere.
            string schemas = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(ctlImportPurchaseLineItems).Assembly.Location), "App_Data", "XMLs");
            System.IO.Directory.CreateDirectory(schemas);
            // Copies the field list over any earlier copy, next to the assembly the import control
            // is loaded from.
            System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "XMLs", "InvoiceSchema.xml"), System.IO.Path.Combine(schemas, "InvoiceSchema.xml"), true);

            List<ImportInvoiceEntity> lines = null;
            Ui.Run(() =>
            {
                // The using block disposes the form, and with it the import control, before the UI
                // run returns.
                using (var form = new frmImportPurchaseInvoiceData())
                {
                    form.Show();
                    var import = Ui.Field<ctlImportPurchaseLineItems>(form, "ctlImportPurchaseLineItems1");
                    // The file chosen, as the file dialog hands it over, and its fields loaded.
                    Ui.Field<Label>(import, "lblFilePath").Text = file;
                    var sheets = Ui.Field<ComboBox>(import, "cmbSheets");
                    // The sheet list is given only the sheet's name as declared in the workbook
                    // part.
                    sheets.DataSource = new List<string> { "Lines" };
                    sheets.SelectedIndex = 0;
                    var loadFields = Ui.Field<Button>(import, "btnLoadFields");
                    // PerformClick does nothing for a button that cannot be selected, and a hidden
                    // button cannot be, so the button is made visible first.
                    loadFields.Visible = true;
                    loadFields.PerformClick();
                    // Three columns mapped; the other slots, and the remarks column, left unmapped.
                    Ui.Field<ComboBox>(import, "cmbExcelField1").Text = "Item";
                    Ui.Field<ComboBox>(import, "cmbField1").Text = "Product Name";
                    Ui.Field<ComboBox>(import, "cmbExcelField2").Text = "Qty";
                    Ui.Field<ComboBox>(import, "cmbField2").Text = "Quantity";
                    Ui.Field<ComboBox>(import, "cmbExcelField3").Text = "Rate";
                    Ui.Field<ComboBox>(import, "cmbField3").Text = "Purchase Rate";
                    // Builds lstData from the three mapped columns; the Remarks column and the
                    // unmapped slots are left out.
                    Ui.Field<Button>(import, "btnShowData").PerformClick();
                    lines = Ui.Field<List<ImportInvoiceEntity>>(import, "lstData");
                }
            });

            // Exactly one line is expected: the header row is not imported as data.
            ImportInvoiceEntity line = Assert.Single(lines);
            Assert.Equal("Fault Import Tea", line.ProductName);
            // 12 and 45.5 come from the numeric cells B2 and C2, so these checks show the numbers
            // are read even without a styles part.
            Assert.Equal(12m, line.Quantity);
            Assert.Equal(45.5m, line.PurchaseRate);
        }

        [Fact]
        public void ARestaurantWithNoTablesMakesItsTablesOnItsScreenAndTakesAnOrderAtOne()
        {
            Guid batchId, godownId;
            // An opening of 20 at 80 gives the restaurant a dish to order.
            Guid productId = StockTests.AddProduct("Fault Table Veg Biryani", 20, 80, out batchId, out godownId);
            // A new restaurant: the tables made so far are set aside, and put back at the end.
            var tables = new OrderSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId);
            // Every existing table is removed so the screen opens with none; the copies kept here
            // are put back in the finally block.
            List<RestaurentTableEntity> kept = tables.GetRestaurantTableMaster();
            kept.ForEach(t => tables.DeleteRestaurantTableMaster(t.TableId));

            object orderId = null;
            string[] tabsAfterReopen = null, tabsAfterDoubleClick = null;
            try
            {
                Ui.Run(() =>
                {
                    Cursor.Position = new System.Drawing.Point(0, 0);
                    // The user answers Yes when the screen offers to add a table.
                    var answer = new Timer { Interval = 200 };
                    answer.Tick += (s, e) =>
                    {
                        Form asked = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "No Tables Defined");
                        if (asked != null)
                            asked.DialogResult = DialogResult.Yes;
                    };
                    answer.Start();
                    Ui.OpenTabWindow();
                    var form = (frmRestaurant)WindowManager.OpenWindow(WindowManager.WindowInstances.RestaurantEntry, true);
                    // Stopped once the window is open, so it cannot answer any later dialog.
                    answer.Stop();
                    var tablesControl = Ui.Field<ctlRestaurantTables>(form, "restaurantTablesControl");
                    // Waits until the product search exists and its list has items, or the search
                    // below would find nothing.
                    Ui.WaitFor(() => Ui.Field<ctlSearchRestaurantProduct>(tablesControl, "searchRestaurantProduct") != null
                        && Ui.Field<ListView>(Ui.Field<ctlSearchRestaurantProduct>(tablesControl, "searchRestaurantProduct"), "gistListView1").Items.Count > 0);

                    // The dish picked for the new table: one plate.
                    var search = Ui.Field<ctlSearchRestaurantProduct>(tablesControl, "searchRestaurantProduct").SearchBox();
                    search.Text = "Fault Table Veg";
                    // Enter on the search takes the matching dish and moves on to the batch and
                    // quantity entry.
                    Ui.Press(search, Keys.Enter);
                    var batchQuantity = Ui.Field<ctlSelectBatchQty>(tablesControl, "selectBatchQtyControl");
                    var quantity = Ui.Field<ctlGistTextBox>(batchQuantity, "txtQuantity");
                    quantity.Text = "1";
                    // Enter on the quantity and then on the remarks completes the line and places
                    // the order on the new table.
                    Ui.Press(quantity, Keys.Enter);
                    Ui.Press(Ui.Field<ctlGistTextBox>(batchQuantity, "txtRemarks"), Keys.Enter);
                    // The order's id is read before the close, while the control still holds it.
                    orderId = Ui.Field<ctlRestaurantOrders>(tablesControl, "restaurantTableOrder").Id;
                    form.Close();

                    // Opened again on its one table; a double-click on the tables adds the next.
                    form = (frmRestaurant)WindowManager.OpenWindow(WindowManager.WindowInstances.RestaurantEntry, true);
                    // Reopened, the screen should show only the one table made above.
                    var tabs = Ui.Field<TabControl>(Ui.Field<ctlRestaurantTables>(form, "restaurantTablesControl"), "tabTables");
                    tabsAfterReopen = tabs.TabPages.Cast<TabPage>().Select(t => t.Text).ToArray();
                    typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tabs, new object[] { EventArgs.Empty });
                    // A star marks the selected tab, so the expected "Table 2*" means the
                    // double-click both added Table 2 and selected it.
                    tabsAfterDoubleClick = tabs.TabPages.Cast<TabPage>().Select(t => t.Text + (t == tabs.SelectedTab ? "*" : "")).ToArray();
                    UIGlobalVariables.Window.Close();
                });
            }
            finally
            {
                // Runs even when the UI run throws: it deletes the tables the test made and
                // re-adds the originals, and this happens before any assertion can fail.
                tables.GetRestaurantTableMaster().ForEach(t => tables.DeleteRestaurantTableMaster(t.TableId));
                kept.ForEach(t => tables.AddRestaurantTableMaster(t));
            }

            Assert.NotNull(orderId);
            // The order is loaded back from the database by the id the screen held.
            SalesOrderEntity saved = new SalesOrderOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).Get(Guid.Parse(orderId.ToString()));
            Assert.Equal("Table 1", saved.TableName);
            Assert.Equal(productId, Assert.Single(saved.SalesOrderLineItems).ProductId);
            Assert.Equal(new[] { "Table 1" }, tabsAfterReopen);
            Assert.Equal(new[] { "Table 1", "Table 2*" }, tabsAfterDoubleClick);
        }
    }
}
