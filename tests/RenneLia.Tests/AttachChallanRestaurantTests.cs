/*
 * Exercises three program flows on the shared program database, each test starting logged in on
 * the fixed date. The first copies the empty database template and configures it through the
 * database window. It adds a business to the copy, restores the main connection, attaches the copy
 * and logs in to each business from the login window, restoring the stored connection in a finally
 * block before asserting. The second saves a delivery challan, reopens it by double-clicking its
 * list row, edits one quantity and saves again. The third takes a restaurant order, generates its
 * bill on the sales screen and checks the saved sale and the closed order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.OrderVouchers;
using RenneLia.BAL.SqlHelper;
using RenneLia.BusinessEntities;
using RenneLia.BusinessLayer;
using RenneLia.Common;
using RenneLia.Configurations;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CustomControls;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.Forms.ConfigurationForms;
using RenneLia.Forms.InventoryForms.Restaurant;
using RenneLia.InventoryForms.ChallanForms;
using RenneLia.InventoryForms.SalesForm;
using RenneLia.Login;
using RenneLia.Order.OrderEntities;
using RenneLia.Reports.Entities.ListReportEntity;
using RenneLia.RestaurantControls;
using RenneLia.SalesUserControls;
using RenneLia.UI;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// A database file attached from the login window beside the main one; a delivery challan reopened
    /// from its list and saved again; a restaurant table's order billed through Generate Bill.
    /// </summary>
    [Collection("program database")]
    public class AttachChallanRestaurantTests
    {
        /// <summary>
        /// Working date for the constructor's login and for the login again after the attach test.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 10, 22);
        /// <summary>
        /// Kept so the attach test can log back in to the main database after switching files.
        /// </summary>
        private readonly ProgramDatabase database;

        public AttachChallanRestaurantTests(ProgramDatabase database)
        {
            this.database = database;
            database.LogIn(Dated);
        }

        /// <summary>
        /// Chooses the company on the login window (as a click or Enter on it does) and logs the admin in.
        /// </summary>
        private static void LogInTo(frmLogin login, string company)
        {
            // Selecting the item and pressing Enter picks the company the way a user does. The
            // credentials are the fixture's admin login.
            var companies = Ui.Field<ListView>(login, "listViewCompany");
            companies.Items.Cast<ListViewItem>().Single(i => i.Text == company).Selected = true;
            Ui.Press(companies, Keys.Enter);
            Ui.Field<ctlGistTextBox>(login, "txtLoginName").Text = ProgramDatabase.AdminLogin;
            Ui.Field<ctlGistTextBox>(login, "txtPassword").Text = ProgramDatabase.AdminPassword;
            Ui.Field<Button>(login, "btnLogin").PerformClick();
            // The login starts a background worker that loads configuration. The wait ends only
            // when the window is closed and the worker is idle, so callers see a complete login.
            var loading = Ui.Field<System.ComponentModel.BackgroundWorker>(login, "backgroundWorkerLoadConfig");
            Ui.WaitFor(() => login.IsDisposed && !loading.IsBusy);
        }

        /// <summary>
        /// The connection the program's start reads from the stored settings.
        /// </summary>
        private static void StartWithStoredConnection()
        {
            // Rebuilds the in-memory connection from the registry; after a registry write, the
            // program keeps its old connection until this runs.
            BaseClass.ConnectionStringInfo = new ConnectionInfo { DatabaseProvider = (short)RegistryOperations.GetConnectionFromRegistry().DatabaseProvider, ConnectionString = RegistryOperations.GetConnectionString() };
        }

        private static string[] Listed(frmLogin login)
        {
            // Each entry is the company text and its second column joined with a bar, so a
            // business listed as External reads as its name followed by |External.
            return Ui.Field<ListView>(login, "listViewCompany").Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[1].Text).ToArray();
        }

        [Fact]
        public void AnAttachedCopyIsListedBesideTheMainDatabaseAndEachLogsInOnItsOwnFile()
        {
            // The copy: a database made on another installation the program's way, holding "Copy Traders".
            DatabaseConnection main = RegistryOperations.GetConnectionFromRegistry();
            // The copy starts as the empty template file beside the test binaries, copied to a new
            // test file so the template is never changed.
            string copy = TestDatabase.NewFile("copy");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlCEDB", "GistCEEmpty.sdf"), copy);
            Ui.Run(() =>
            {
                var form = new frmDatabaseConfigurations();
                form.Show();
                Ui.Field<ctlGistTextBox>(form, "txtDatabaseName").Text = copy;
                Ui.Field<ctlGistTextBox>(form, "txtPassword").Text = GlobalVariables.DefaultSqlCEDbPassword;
                Ui.Field<SaveButton>(form, "btnSave").PerformClick();
                // Saving may close the window by itself. Otherwise the wait ends once the form
                // reports a connection string, and the form is closed here.
                Ui.WaitFor(() => form.IsDisposed || form.IsConnectionStringFound);
                if (!form.IsDisposed)
                    form.Close();
            });
            // The window ends the program when a database was configured before; it starts again on the new one.
            StartWithStoredConnection();
            // With the stored connection now on the copy, this business is written into the copy's
            // file and not into the main database.
            Guid copyId = new BusinessOperationsBAL().AddNewBusinessDetails(new BusinessConfigAddUpdateEntity
            {
                BusinessType = (short)Enums.BusinessTypeEnum.General, BusinessName = "Copy Traders", Address1 = "1 Copy Road", City = "Pune",
                CountryId = (short)Enums.CountryIdEnum.India, YearStart = new DateTime(2026, 4, 1), YearEnd = new DateTime(2027, 3, 31),
                BookStart = new DateTime(2026, 4, 1), MantainInventory = true, DateFormat = "dd-MM-yyyy", AmountDecimalPlaces = 2,
                BusinessTaxType = (short)Enums.BusinessTaxTypeEnum.GST, LoginId = ProgramDatabase.AdminLogin, Password = ProgramDatabase.AdminPassword
            });
            // The registry goes back to the main database before attaching, so the attach must add
            // the copy without switching the stored connection.
            RegistryOperations.WriteConnectionToRegistry(main);
            StartWithStoredConnection();

            // Results are collected inside the UI runs and asserted only after the finally block,
            // so a failing assertion never leaves the program connected to the copy.
            string storedAfterAttach = null, onCopy = null, onMain = null;
            string[] listed = null, listedAfterRestart = null;
            Guid copyLoggedIn = Guid.Empty;
            try
            {
                Ui.InTabWindow(() =>
                {
                    var attach = (frmAttachDatabase)WindowManager.OpenWindow(WindowManager.WindowInstances.Attach_Database, true);
                    Ui.Field<System.Windows.Forms.TextBox>(attach, "txtDatabasePath").Text = copy;
                    // The click is posted to the form's message queue instead of being called
                    // directly. This code then reaches WaitFor, which keeps pumping messages until
                    // the window is disposed.
                    attach.BeginInvoke(new Action(() => Ui.Field<Button>(attach, "btnAttach").PerformClick()));
                    Ui.WaitFor(() => attach.IsDisposed);
                    // Read right after attaching; it must still name the main database.
                    storedAfterAttach = RegistryOperations.GetConnectionFromRegistry().DatabaseName;
                    // Attaching leaves a login window open in one of the tabs. Single fails if
                    // there is none or more than one.
                    var login = UIGlobalVariables.Window.Tabs.Select(t => t.Content).OfType<frmLogin>().Single();
                    listed = Listed(login);
                    LogInTo(login, "Copy Traders");
                    // Logging in to the copy switches the stored connection to the copy's file
                    // path.
                    onCopy = RegistryOperations.GetConnectionFromRegistry().DatabaseName;
                    copyLoggedIn = GlobalVariables.BusinessId;
                });
                // The program started again: its login lists both and logs in to the main one on its file.
                Ui.Run(() =>
                {
                    // A new login window stands for a restart of the program; it must still list
                    // both businesses.
                    var login = new frmLogin();
                    login.Show();
                    listedAfterRestart = Listed(login);
                    LogInTo(login, "Shree Traders");
                    onMain = RegistryOperations.GetConnectionFromRegistry().DatabaseName;
                });
            }
            finally
            {
                // Restores the main connection in the registry and in memory, and deletes the
                // attached-database record so later tests list one business. It then logs in again
                // as the constructor did.
                RegistryOperations.WriteConnectionToRegistry(main);
                StartWithStoredConnection();
                File.Delete(new Common.Settings.SystemSettings().AttachedDatabaseConfigPath);
                database.LogIn(Dated);
            }

            // Attaching alone leaves the stored connection on the main database.
            Assert.Equal(main.DatabaseName, storedAfterAttach);
            Assert.Contains("Shree Traders|General", listed);
            Assert.Contains("Copy Traders|External", listed);
            Assert.Equal(copy, onCopy);
            // The business logged in on the copy is the one added to it above.
            Assert.Equal(copyId, copyLoggedIn);
            // After the restart both names must be listed; the second column is not checked here.
            Assert.Contains(listedAfterRestart, i => i.StartsWith("Shree Traders|"));
            Assert.Contains(listedAfterRestart, i => i.StartsWith("Copy Traders|"));
            Assert.Equal(main.DatabaseName, onMain);
        }

        [Fact]
        public void AChallanReopenedFromItsListShowsItsProductsAndSavesAnEdit()
        {
            Guid batchId, godownId;
            // Two products for the challan lines; their ids are compared with what the reopened
            // grid shows.
            Guid cable = StockTests.AddProduct("Reopen Challan Cable", 20, 50, out batchId, out godownId);
            Guid plug = StockTests.AddProduct("Reopen Challan Plug", 20, 10, out batchId, out godownId);
            Guid customer = StockTests.AddParty("Reopen Challan Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            object id = null;
            object[] products = null, quantities = null;
            string message = null;
            Ui.InTabWindow(() =>
            {
                var form = (frmDeliveryChallan)WindowManager.OpenWindow(WindowManager.WindowInstances.Delivery_Challan, true);
                Ui.Field<ComboBox>(form, "cboCustomer").SelectedValue = customer;
                Ui.Field<System.Windows.Forms.TextBox>(form, "txtChallanNumber").Text = "DC-RE-" + Guid.NewGuid().ToString("N").Substring(0, 6);
                var grid = Ui.Field<DataGridView>(form, "gridItems");
                // Column indexes come from the form's own column fields, so the test does not
                // depend on column order.
                int product = Ui.Field<DataGridViewColumn>(form, "colProduct").Index, quantity = Ui.Field<DataGridViewColumn>(form, "colQuantity").Index;
                // Cable 4 at 100 and plug 6 at 20 make 400 + 120 = 520 before the edit.
                foreach (var line in new[] { new object[] { cable, "4", "100" }, new object[] { plug, "6", "20" } })
                {
                    // Rows.Add returns the new row's index, which selects that row.
                    DataGridViewRow row = grid.Rows[grid.Rows.Add()];
                    row.Cells[product].Value = line[0];
                    row.Cells[quantity].Value = line[1];
                    row.Cells[Ui.Field<DataGridViewColumn>(form, "colRate").Index].Value = line[2];
                }
                Ui.Field<SaveButton>(form, "btnSave").PerformClick();
                // The list row is later matched on this saved challan id.
                id = form.Id.Id;

                // F4 opens the list; the challan double-clicked opens in the challan window.
                var list = (RenneLia.ReportForms.Lists.frmDeliveryChallanList)WindowManager.OpenWindow(WindowManager.WindowInstances.Delivery_Challan_List, true);
                ObjectListView view = Ui.Field<ctlCustomObjectListViewControl>(list, "listControl").OLVListControl;
                // Finds the row whose ChallanId equals the saved id. It is called again on each
                // check, because the list fills after it opens.
                Func<OLVListItem> listed = () => view.Items.OfType<OLVListItem>().FirstOrDefault(i => ((DeliveryChallanListEntity)i.RowObject).ChallanId.Equals(id));
                Ui.WaitFor(() => listed() != null);
                // The selection is set first, because the double-click opens the selected challan.
                view.SelectedItem = listed();
                // OnDoubleClick is protected on Control, so reflection raises it the way a user's
                // double-click would.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { EventArgs.Empty });
                // The challan window opened from the list, found among the tabs. Single fails if
                // more than one challan tab is open.
                form = UIGlobalVariables.Window.Tabs.Select(t => t.Content).OfType<frmDeliveryChallan>().Single();
                grid = Ui.Field<DataGridView>(form, "gridItems");
                // The grid's new row is skipped; what remains are the product ids and quantities
                // loaded back from the saved challan.
                products = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[product].Value).ToArray();
                quantities = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[quantity].Value).ToArray();
                // The plug line goes from 6 to 8, so 4 x 100 + 8 x 20 = 560, the expected grand
                // total.
                grid.Rows[1].Cells[quantity].Value = "8";
                Ui.Field<SaveButton>(form, "btnSave").PerformClick();
                // Records any message the second save shows; null means it saved without one.
                message = Ui.MessageShown(form);
                form.DonotConfirmForClose = true;
            });

            Assert.Equal(new object[] { cable, plug }, products);
            // Quantities load back as the strings they were typed as.
            Assert.Equal(new object[] { "4", "6" }, quantities);
            Assert.Null(message);
            DeliveryChallanEntity saved = new DeliveryChallanOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).Get((Guid)id);
            // Stored quantities are decimals, and the edit is kept on the second line.
            Assert.Equal(new[] { 4m, 8m }, saved.DeliveryChallanLineItems.Select(l => l.Quantity).ToArray());
            Assert.Equal(560m, saved.GrandTotal);
        }

        [Fact]
        public void GenerateBillOpensTheSalesScreenWithTheOrderAndTheSavedBillClosesTheOrder()
        {
            Guid batchId, godownId;
            Guid dal = StockTests.AddProduct("Bill Table Dal Makhani", 20, 60, out batchId, out godownId);
            Guid naan = StockTests.AddProduct("Bill Table Butter Naan", 40, 15, out batchId, out godownId);
            var tables = new OrderSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId);
            // The restaurant screen needs at least one table; one is added only when the table
            // master is empty.
            if (tables.GetRestaurantTableMaster().Count == 0)
                tables.AddRestaurantTableMaster(new RestaurentTableEntity { TableName = "Bill Table 1" });

            decimal orderTotal = 0;
            string[] billLines = null;
            object saleId = null, orderId = null;
            string tableName = null, orderNumber = null;
            Ui.InTabWindow(() =>
            {
                Cursor.Position = new System.Drawing.Point(0, 0);
                var form = (frmRestaurant)WindowManager.OpenWindow(WindowManager.WindowInstances.RestaurantEntry, true);
                var tablesControl = Ui.Field<ctlRestaurantTables>(form, "restaurantTablesControl");
                // The search control and its product list appear after the window opens. The wait
                // holds until the list has items.
                Ui.WaitFor(() => Ui.Field<ctlSearchRestaurantProduct>(tablesControl, "searchRestaurantProduct") != null
                    && Ui.Field<ListView>(Ui.Field<ctlSearchRestaurantProduct>(tablesControl, "searchRestaurantProduct"), "gistListView1").Items.Count > 0);
                var order = Ui.Field<ctlRestaurantOrders>(tablesControl, "restaurantTableOrder");
                // Dal with quantity 2 and naan with quantity 4, each searched by a name prefix.
                foreach (var dish in new[] { new[] { "Bill Table Dal", "2" }, new[] { "Bill Table Butter", "4" } })
                {
                    // For each dish: type the search text and press Enter to pick it, enter the
                    // quantity and press Enter, then press Enter on remarks to add the line.
                    var search = Ui.Field<ctlSearchRestaurantProduct>(tablesControl, "searchRestaurantProduct").SearchBox();
                    search.Text = dish[0];
                    Ui.Press(search, Keys.Enter);
                    var batchQuantity = Ui.Field<ctlSelectBatchQty>(tablesControl, "selectBatchQtyControl");
                    Ui.Field<ctlGistTextBox>(batchQuantity, "txtQuantity").Text = dish[1];
                    Ui.Press(Ui.Field<ctlGistTextBox>(batchQuantity, "txtQuantity"), Keys.Enter);
                    Ui.Press(Ui.Field<ctlGistTextBox>(batchQuantity, "txtRemarks"), Keys.Enter);
                }

                // Generate Bill: the order saved and billed on the sales screen.
                Ui.Field<Button>(order, "saveButton1").PerformClick();
                // Read right after Generate Bill, so the total, id, table and number are those of
                // the order the sales screen now bills.
                orderTotal = order.SalesOrderEntity.NetAmount;
                orderId = order.Id;
                tableName = order.SalesOrderEntity.TableName;
                orderNumber = order.SalesOrderEntity.OrderNumber;
                // Generate Bill opened a sales tab. Single fails if there is none or several.
                var sales = UIGlobalVariables.Window.Tabs.Select(t => t.Content).OfType<frmSales>().Single();
                var control = Ui.Field<ctlSales>(sales, "ctlSales1");
                // Only rows with a selected product are kept, each written as the product text x
                // the quantity.
                billLines = Ui.Field<GistGrid>(control, "grid").Rows.Where(r => r.Cells["Product"].CellObject.SelectedId != null)
                    .Select(r => r.Cells["Product"].CellObject.Text + " x " + r.Cells["Quantity"].CellObject.Text).ToArray();
                Ui.Field<Button>(control, "btnSave").PerformClick();
                // The sale is saved once Id is set.
                Ui.WaitFor(() => sales.Id != null);
                saleId = sales.Id.Id;
                sales.DonotConfirmForClose = true;
                // The billed order back on its table: the tables' timer ticks and the order is saved as a draft.
                typeof(ctlRestaurantTables).GetMethod("timerCheckTime_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tablesControl, new object[] { null, EventArgs.Empty });
                // The tables' private timer handler was invoked through reflection in place of a
                // tick. Saving the order again afterwards must still leave it closed, as the
                // checks below require.
                order.SaveOrder();
            });

            // The table may hold an earlier test's open order; this order's dishes come last.
            Assert.Equal(new[] { "Bill Table Dal Makhani x 2", "Bill Table Butter Naan x 4" }, billLines.Skip(billLines.Length - 2));
            // saleId was read from the form as an object; parsing its text gives the Guid the
            // sales lookup needs.
            SaleEntity sale = new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetSale(Guid.Parse(saleId.ToString()));
            // The bill's total must equal the order's net amount.
            Assert.Equal(orderTotal, sale.GrandTotal);
            // The bill's lines keep their batches' purchase rates, which the balance sheet's closing stock averages.
            Assert.Equal(new[] { 60m, 15m }, new[] { dal, naan }.Select(p => sale.SalesLineItems.Single(l => l.ProductId == p).PurchaseRate));
            // And their taxable values, the order's amounts before tax (2 x 120, 4 x 30), which GSTR-1 counts.
            Assert.Equal(new[] { 240m, 120m }, new[] { dal, naan }.Select(p => sale.SalesLineItems.Single(l => l.ProductId == p).TaxableValue));
            // The saved bill closes the order with its sale and frees the table.
            var orders = new SalesOrderOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // The order, looked up by id, must now show Bill_Generated, hold the sale's id and
            // keep its number.
            SalesOrderEntity billed = orders.Get(Guid.Parse(orderId.ToString()));
            Assert.Equal((short)Enums.RestaurantTableStatus.Bill_Generated, billed.RestaurantStatus);
            Assert.Equal(Guid.Parse(saleId.ToString()), billed.SalesId);
            Assert.Equal(orderNumber, billed.OrderNumber);
            // No incomplete order remains on the table, which is what freeing it means here.
            Assert.Null(orders.GetRestaurantIncompleteTableOrder(tableName));
        }
    }
}
