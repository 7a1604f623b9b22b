/*
 * Drives the till, the counter's pending-bill list and the restaurant screen through their real
 * forms, then checks the saved rows through the business-layer classes. Each test first seeds its
 * own product, and any party, counter or tables it needs, directly through the BAL helpers. It
 * then opens a window inside Ui.Run, finds private controls by field name, and simulates typing,
 * Enter presses and clicks. Values are copied into locals before the tab window is closed, and all
 * assertions run after Ui.Run returns. Every test shares the one logged-in program database, so
 * names are distinct per test and cash and total checks are written to tolerate other tests' data.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using InventoryControls.SalesControls;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.OrderVouchers;
using RenneLia.BAL.SqlHelper;
using RenneLia.Common;
using RenneLia.CustomControls;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.Forms.InventoryForms.Restaurant;
using RenneLia.Forms.InventoryForms.SalesForm;
using RenneLia.InventoryForms.SalesForm;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Menu;
using RenneLia.Order.OrderEntities;
using RenneLia.RestaurantControls;
using RenneLia.SalesUserControls;
using RenneLia.UI;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The till and the restaurant as the menu opens them: a bill scanned and paid on the POS screen
    /// (frmPOSSales / ctlPOSSales), the counter's list of bills still to be collected
    /// (frmCounterPendingSales / ctlCounterPendingSales), and a table's order taken on the restaurant
    /// screen (frmRestaurant / 057), shown on the kitchen display and sent for billing.
    /// </summary>
    [Collection("program database")]
    public class PosAndRestaurantTests
    {
        /// <summary>
        /// Business date given to LogIn; the bills are checked against it, while the restaurant
        /// order is checked against DateTime.Today instead.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 9, 18);

        /// <summary>
        /// xUnit builds a new instance for every test and passes in the shared collection fixture,
        /// so LogIn runs before each test body.
        /// </summary>
        public PosAndRestaurantTests(ProgramDatabase database)
        {
            database.LogIn(Dated);
        }

        /// <summary>
        /// Labels have no PerformClick, so this raises Click through the protected Control.OnClick.
        /// </summary>
        private static void Click(Control label)
        {
            // The method is looked up on Control itself, so it works for any control type;
            // EventArgs.Empty is the only argument OnClick takes.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(label, new object[] { EventArgs.Empty });
            // Lets the work queued by the click run before the caller reads the controls.
            Application.DoEvents();
        }

        /// <summary>
        /// A counter set up in the counter master and chosen on this machine, as the POS screen's
        /// counter picker records it.
        /// </summary>
        private static Guid CounterOfThisMachine()
        {
            // The counter is looked up by this host's name, so every test and every run on the
            // same database reuse one counter.
            var counters = new CounterOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            CounterEntity counter = counters.GetByMachineName(System.Net.Dns.GetHostName());
            if (counter != null)
            {
                // An existing counter is returned as is, whatever its name; the counter-name
                // assertion in the POS test holds only when this counter carries "Pos Counter
                // One".
                return counter.CounterId;
            }
            // Created with cash collection allowed.
            Guid counterId = counters.Add(new CounterEntity { CounterName = "Pos Counter One", AllowCashCollection = true });
            // Records the host name against the new counter, which is the value GetByMachineName
            // matches on the next call.
            counters.UpdateCounterOtherDetails(counterId, DateTime.Now, GlobalVariables.UserId, string.Empty, System.Net.Dns.GetHostName());
            return counterId;
        }

        [Fact]
        public void APosBillScannedAndPaidIsSavedWithItsLineItsStockAndItsCash()
        {
            Guid batchId, godownId;
            // The product starts with 10 in stock, which the final stock check of 7 relies on.
            Guid productId = StockTests.AddProduct("Pos Masala Tea Packet", 10, 40, out batchId, out godownId);
            Guid counterId = CounterOfThisMachine();
            // The first cash account is taken, and the sale is expected to be booked to it.
            Guid cashAccountId = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetCashAccounts().First().AccountId;
            // Only the change in this balance is checked, so earlier postings from other tests do
            // not matter.
            decimal cashBefore = SalesTests.Balance(cashAccountId);

            object id = null;
            string lineAmount = null, netAmount = null, counterLabel = null;
            Ui.Run(() =>
            {
                Ui.OpenTabWindow();
                var form = (frmPOSSales)WindowManager.OpenWindow(WindowManager.WindowInstances.POSSales, true);
                var control = Ui.Field<ctlPOSSales>(form, "salesPOSControl");
                // Waits for the control's background loading of default values, so the counter
                // label is read only after that loading has finished.
                Ui.WaitFor(() => !Ui.Field<System.ComponentModel.BackgroundWorker>(control, "backgroundWorkerDefaultValues").IsBusy);
                Application.DoEvents();
                counterLabel = Ui.Field<Control>(control, "lblCounterName").Text;
                var code = Ui.Field<Control>(control, "txtProductCode");
                var lines = Ui.Field<ListView>(control, "gistListViewSelectedProducts");

                // The start of the product's name finds its one batch, which goes straight on the
                // bill at its sales rate; the line is then opened again and its quantity changed.
                code.Text = "Pos Masala Tea";
                // Enter on the code box runs the lookup; a name prefix matching one batch adds a
                // line at once, with no picker.
                Ui.Press(code, Keys.Enter);
                // Selecting the first line and pressing Enter reopens it in the quantity and rate
                // boxes for editing.
                lines.Items[0].Selected = true;
                Ui.Press(lines, Keys.Enter);
                Ui.Field<Control>(control, "txtQuantity").Text = "3";
                // Enter on the rate box commits the edited quantity back to the selected line.
                Ui.Press(Ui.Field<Control>(control, "txtRate"), Keys.Enter);
                // Column 4 of the line holds its amount: 3 × 80 = 240.
                lineAmount = lines.Items[0].SubItems[4].Text;
                netAmount = Ui.Field<Control>(control, "lblNetAmount").Text;

                // Paid in cash: saved, and the print of the bill offered.
                Ui.Field<Control>(control, "txtPayRefNumber").Text = "Cash tendered";
                // Save & Print is a label, so it is clicked through the reflection helper.
                Click(Ui.Field<Control>(control, "lblSavePrint"));
                // Id stays null unless the bill was saved; only the raw value is kept, so it can
                // be parsed after the UI has closed.
                id = form.Id != null ? form.Id.Id : null;
                // Closing the tab window ends the UI run; everything needed later has already been
                // copied out.
                UIGlobalVariables.Window.Close();
            });

            // The label carries the counter name plus the hint that it can be changed.
            Assert.Equal("Pos Counter One [click to change]", counterLabel);
            // Expected text is formatted with the business amount format, so the check does not
            // depend on the configured number of decimals.
            Assert.Equal(240m.ToString(Common.Settings.SettingVariables.Business.AmountFormat), lineAmount);
            Assert.Equal(240m.ToString(Common.Settings.SettingVariables.Business.AmountFormat), netAmount);
            Assert.NotNull(id);
            SaleEntity sale = new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetSale(Guid.Parse(id.ToString()));
            // No customer was chosen on the till, so the bill's customer is the cash account.
            Assert.Equal(cashAccountId, sale.CustomerId);
            Assert.Equal(Dated, sale.InvoiceDate.Date);
            Assert.Equal(240m, sale.GrandTotal);
            Assert.Equal(counterId, sale.CounterId);
            SalesLineItemEntity line = Assert.Single(sale.SalesLineItems);
            Assert.Equal(productId, line.ProductId);
            Assert.Equal(batchId, line.BatchId);
            Assert.Equal(3m, line.Quantity);
            // The batch's sales rate, 80, times 3 gives the 240 total.
            Assert.Equal(80m, line.SalesRate);
            SalesPOSPaymentEntity payment = Assert.Single(sale.SalesPOSPayments);
            Assert.Equal((short)1, payment.PayModeId);
            Assert.Equal(240m, payment.AmountPaid);
            Assert.Equal("Cash tendered", payment.ReferenceNumber);

            // Opening stock 10 less the 3 sold.
            Assert.Equal(7m, StockTests.BatchStock(batchId, godownId));
            // The whole 240 reaches the cash account.
            Assert.Equal(240m, SalesTests.Balance(cashAccountId) - cashBefore);
        }

        [Fact]
        public void ThePosRefusesAnUnknownCodeANegativeQuantityAndAnEmptyBill()
        {
            Guid batchId, godownId;
            StockTests.AddProduct("Pos Refused Sugar Cubes", 10, 30, out batchId, out godownId);

            string notFound = null, quantityLeft = null, lineQuantity = null;
            // Starts at -1 so that a run which never reads the count cannot pass as 0.
            int linesAfterUnknown = -1;
            object emptyBillId = null;
            Ui.Run(() =>
            {
                Ui.OpenTabWindow();
                var form = (frmPOSSales)WindowManager.OpenWindow(WindowManager.WindowInstances.POSSales, true);
                var control = Ui.Field<ctlPOSSales>(form, "salesPOSControl");
                Ui.WaitFor(() => !Ui.Field<System.ComponentModel.BackgroundWorker>(control, "backgroundWorkerDefaultValues").IsBusy);
                Application.DoEvents();
                var code = Ui.Field<Control>(control, "txtProductCode");
                var lines = Ui.Field<ListView>(control, "gistListViewSelectedProducts");

                // A code no product, batch or serial carries.
                code.Text = "POS-NO-SUCH-CODE";
                Ui.Press(code, Keys.Enter);
                // The message box text shown for the unknown code.
                notFound = Ui.MessageShown(form);
                // The unknown code must add no line.
                linesAfterUnknown = lines.Items.Count;

                // An empty bill is not saved.
                Click(Ui.Field<Control>(control, "lblSavePrint"));
                // Id stays null because the empty bill was not saved.
                emptyBillId = form.Id;

                // A line changed to a negative quantity keeps its quantity.
                code.Text = "Pos Refused Sugar";
                Ui.Press(code, Keys.Enter);
                lines.Items[0].Selected = true;
                Ui.Press(lines, Keys.Enter);
                var quantity = Ui.Field<Control>(control, "txtQuantity");
                // A negative quantity is typed and committed with Enter on the rate box, as in the
                // POS bill test.
                quantity.Text = "-2";
                Ui.Press(Ui.Field<Control>(control, "txtRate"), Keys.Enter);
                // The refused value is cleared from the box.
                quantityLeft = quantity.Text;
                // Column 1 of the line is its quantity, which stays at the 1 it was scanned with.
                lineQuantity = lines.Items[0].SubItems[1].Text;
                UIGlobalVariables.Window.Close();
            });

            Assert.Equal("Not found POS-NO-SUCH-CODE", notFound);
            Assert.Equal(0, linesAfterUnknown);
            Assert.Null(emptyBillId);
            Assert.Equal(string.Empty, quantityLeft);
            Assert.Equal(1m, decimal.Parse(lineQuantity));
            // Nothing was saved, so the opening 10 is untouched.
            Assert.Equal(10m, StockTests.BatchStock(batchId, godownId));
        }

        [Fact]
        public void NewSalesClearsTheBillBeingScanned()
        {
            Guid batchId, godownId;
            StockTests.AddProduct("Pos New Sale Honey Jar", 10, 90, out batchId, out godownId);

            int linesBefore = -1, linesAfter = -1;
            Ui.Run(() =>
            {
                Ui.OpenTabWindow();
                var form = (frmPOSSales)WindowManager.OpenWindow(WindowManager.WindowInstances.POSSales, true);
                var control = Ui.Field<ctlPOSSales>(form, "salesPOSControl");
                Ui.WaitFor(() => !Ui.Field<System.ComponentModel.BackgroundWorker>(control, "backgroundWorkerDefaultValues").IsBusy);
                Application.DoEvents();
                var code = Ui.Field<Control>(control, "txtProductCode");
                var lines = Ui.Field<ListView>(control, "gistListViewSelectedProducts");
                code.Text = "Pos New Sale Honey";
                // One line on the bill before New Sale is pressed.
                Ui.Press(code, Keys.Enter);
                linesBefore = lines.Items.Count;

                // New Sale is a toolbar button; DoEvents lets its clearing run before the list is
                // counted again.
                Ui.Field<ToolStripButton>(form, "btnNewSale").PerformClick();
                Application.DoEvents();
                linesAfter = lines.Items.Count;
                UIGlobalVariables.Window.Close();
            });

            Assert.Equal(1, linesBefore);
            Assert.Equal(0, linesAfter);
        }

        [Fact]
        public void ABillLeftUnpaidIsListedAtTheCounterAndCollected()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("Pos Counter Biscuit Tin", 10, 50, out batchId, out godownId);
            Guid customer = StockTests.AddParty("Pos Counter Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            Guid counterId = CounterOfThisMachine();
            // Two at 100 each, so 200, which the pending row shows.
            SalesSaveEntity bill = StockTests.SaleOf(customer, productId, batchId, godownId, 2, 100);
            // Dated to the business date, so the counter list filtered to that date includes it.
            bill.invoiceDate = Dated;
            // Saved through the BAL rather than a screen, so the bill starts out unpaid.
            Guid salesId = new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddSales(bill);
            // Finds this test's bill by the SalesId kept in each row's Tag; it returns null when
            // the bill is not listed, which the check after collection relies on.
            Func<ListView, ListViewItem> billRow = list => list.Items.Cast<ListViewItem>().SingleOrDefault(i => ((CounterPendingSalesEntity)i.Tag).SalesId == salesId);

            string[] pending = null, paid = null;
            string refusal = null, unpaidTotal = null;
            bool listedAfterCollection = true;
            Ui.Run(() =>
            {
                Ui.OpenTabWindow();
                var form = (frmCounterPendingSales)WindowManager.OpenWindow(WindowManager.WindowInstances.SalesCounterPendingBillList, true);
                var control = Ui.Field<ctlCounterPendingSales>(form, "counterPendingSalesControl");
                var bills = Ui.Field<ListView>(control, "lvBills");
                // The list is read straight after the date is set, so the picker's value change is
                // what fills it.
                Ui.Field<DateTimePicker>(control, "dtpInvoiceDate").Value = Dated;
                ListViewItem row = billRow(bills);
                // The columns are invoice number, customer, an empty column, amount and status.
                pending = row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
                unpaidTotal = Ui.Field<Control>(control, "lblTotal").Text;

                // Nothing ticked: nothing is collected.
                Ui.Field<Button>(control, "btnMarkPaid").PerformClick();
                refusal = Ui.MessageShown(form);

                // Ticking the row and collecting removes it from the unpaid list.
                row.Checked = true;
                Ui.Field<Button>(control, "btnMarkPaid").PerformClick();
                listedAfterCollection = billRow(bills) != null;
                // Showing paid bills brings the row back with its new status.
                Ui.Field<CheckBox>(control, "chkShowPaid").Checked = true;
                paid = billRow(bills).SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
                UIGlobalVariables.Window.Close();
            });

            string number = new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetSale(salesId).InvoiceNumber;
            // The invoice number is read from the saved sale, because the counter list shows the
            // generated number.
            Assert.Equal(new[] { number, "Pos Counter Customer", string.Empty, "200.00", "Unpaid" }, pending);
            Assert.StartsWith("Unpaid: ", unpaidTotal);
            // Substring(8) skips "Unpaid: "; the check uses at least 200 because other unpaid
            // bills on the same date are counted too.
            Assert.True(decimal.Parse(unpaidTotal.Substring(8)) >= 200m);
            Assert.Equal("Tick the bills paid.", refusal);
            Assert.False(listedAfterCollection);
            Assert.Equal("Paid", paid[4]);
        }

        [Fact]
        public void ATableOrderShowsOnTheKitchenDisplayAndIsSentForBilling()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("Pos Paneer Tikka Plate", 20, 90, out batchId, out godownId);
            // The tables made in the table master; the screen opens on the second table.
            var tables = new OrderSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId);
            // Two tables are created through the table master; the order is expected on the
            // second.
            tables.AddRestaurantTableMaster(new RestaurentTableEntity { TableName = "Pos Table 1" });
            tables.AddRestaurantTableMaster(new RestaurentTableEntity { TableName = "Pos Table 2" });

            object orderId = null;
            string orderTotal = null, kitchenTitle = null;
            string[] kitchenLine = null;
            bool salesWindowOpened = false;
            Ui.Run(() =>
            {
                // The pointer is parked in the corner: under Mono a hot-tracked list refilled under
                // the pointer throws on the next mouse move, and the unhandled error exits the
                // windows.
                Cursor.Position = new System.Drawing.Point(0, 0);
                // The tab window is opened before the restaurant screen, which is hosted in it.
                Ui.OpenTabWindow();
                var form = (frmRestaurant)WindowManager.OpenWindow(WindowManager.WindowInstances.RestaurantEntry, true);
                var tablesControl = Ui.Field<ctlRestaurantTables>(form, "restaurantTablesControl");
                // The first product group's dishes listed (the group the dish was made in).
                Ui.WaitFor(() => Ui.Field<ctlSearchRestaurantProduct>(tablesControl, "searchRestaurantProduct") != null
                    && Ui.Field<ListView>(Ui.Field<ctlSearchRestaurantProduct>(tablesControl, "searchRestaurantProduct"), "gistListView1").Items.Count > 0);
                var order = Ui.Field<ctlRestaurantOrders>(tablesControl, "restaurantTableOrder");
                var search = Ui.Field<ctlSearchRestaurantProduct>(tablesControl, "searchRestaurantProduct").SearchBox();

                // The dish typed and picked; its batch, two plates and a remark for the kitchen.
                search.Text = "Pos Paneer Tikka";
                // Enter picks the dish and opens the batch and quantity control.
                Ui.Press(search, Keys.Enter);
                var batchQuantity = Ui.Field<ctlSelectBatchQty>(tablesControl, "selectBatchQtyControl");
                var quantity = Ui.Field<ctlGistTextBox>(batchQuantity, "txtQuantity");
                quantity.Text = "2";
                // Enter moves from quantity to remarks; Enter on remarks adds the line to the
                // table's order.
                Ui.Press(quantity, Keys.Enter);
                var remarks = Ui.Field<ctlGistTextBox>(batchQuantity, "txtRemarks");
                remarks.Text = "less spicy";
                Ui.Press(remarks, Keys.Enter);
                // The order's id is read from the order control after the line is added.
                orderId = order.Id;
                orderTotal = Ui.Field<Control>(order, "lblOrderTotal").Text;

                // The kitchen display lists the day's table orders; the order picked shows its items.
                var kitchen = (frmKitchenOrderDisplay)WindowManager.OpenWindow(WindowManager.WindowInstances.KitchenOrderDisplay, true);
                var orders = Ui.Field<ListView>(Ui.Field<ctlRestaurantOrderList>(kitchen, "orderListControl"), "listViewOrders");
                // Matched by string, since orderId is an untyped object; Single fails if the order
                // is listed twice or not at all.
                ListViewItem listed = orders.Items.Cast<ListViewItem>().Single(i => ((SalesOrderEntity)i.Tag).OrderId.ToString() == orderId.ToString());
                // Selection is cleared first, so Enter acts on this order alone.
                orders.SelectedItems.Clear();
                listed.Selected = true;
                Ui.Press(orders, Keys.Enter);
                kitchenTitle = Ui.Field<Control>(kitchen, "lblOrder").Text;
                kitchenLine = Ui.Field<ListView>(kitchen, "listViewItems").Items.Cast<ListViewItem>().Single()
                    .SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();

                // Back on the restaurant's tab, Generate Bill on the table saves the order and opens
                // the sales window for the bill.
                WindowManager.OpenWindow(WindowManager.WindowInstances.RestaurantEntry, true);
                Ui.Field<Button>(order, "saveButton1").PerformClick();
                // The bill is opened as a frmSales tab in the tab window.
                salesWindowOpened = UIGlobalVariables.Window.Tabs.Any(t => t.Content is frmSales);
                UIGlobalVariables.Window.Close();
            });

            Assert.NotNull(orderId);
            SalesOrderEntity saved = new SalesOrderOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).Get(Guid.Parse(orderId.ToString()));
            Assert.Equal("Pos Table 2", saved.TableName);
            // The order number is the table name followed by "-1".
            Assert.Equal("Pos Table 2-1", saved.OrderNumber);
            // The order is stamped with the machine's date, not the logged-in business date.
            Assert.Equal(DateTime.Today, saved.OrderDate.Date);
            // Two plates give 360.
            Assert.Equal(360m, saved.NetAmount);
            SalesOrderLineItemEntity line = Assert.Single(saved.SalesOrderLineItems);
            Assert.Equal(productId, line.ProductId);
            Assert.Equal(batchId, line.BatchId);
            Assert.Equal(2m, line.Quantity);
            Assert.Equal("less spicy", line.Narration);
            Assert.Equal("Order Net Value: 360.00", orderTotal);

            // StartsWith, because the title goes on past the order number.
            Assert.StartsWith("Pos Table 2  -  Order Pos Table 2-1", kitchenTitle);
            // The kitchen line shows dish, quantity, remark and status.
            Assert.Equal(new[] { "Pos Paneer Tikka Plate", "2", "less spicy", "Pending" }, kitchenLine);
            Assert.True(salesWindowOpened);
        }
    }
}
