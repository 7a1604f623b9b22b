/*
 * Drives master and entry screens the way a user would, against the shared "program database"
 * collection, and checks the results through the BAL classes afterwards. Each test either builds a
 * form directly inside Ui.Run or opens it through WindowManager inside Ui.InTabWindow. It then
 * fills controls that Ui.Field finds by their private field names, presses buttons, and copies
 * what it needs into locals so the assertions run after the UI delegate returns. Unique gives
 * every saved record a fresh name or number, so repeated runs on the same database don't collide.
 * Some tests save records through the BAL first and then check what a reopened screen or list
 * shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using InventoryControls;
using InventoryControls.MasterControls;
using InventoryControls.Purchase;
using RenneLia.AccountControls;
using RenneLia.AccountForms;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.OrderVouchers;
using RenneLia.BAL.SystemBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.Forms.InventoryForms.MasterForms;
using RenneLia.Forms.InventoryForms.OrderForms;
using RenneLia.InventoryForms;
using RenneLia.InventoryForms.Purchase;
using RenneLia.InventoryForms.SalesForm;
using RenneLia.Master.Account.Entities;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.OrderControls;
using RenneLia.Order.OrderEntities;
using RenneLia.ReportForms;
using RenneLia.ReportForms.Lists;
using RenneLia.Reports.Entities.ListReportEntity;
using RenneLia.SalesUserControls;
using RenneLia.UI;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// Masters and entries as a new user meets them: the account list, a bank account, a product's
    /// unit and manufacturer, a bill of materials, a batch from the menu, a purchase reopened from
    /// its list, a second bill after "New Sales" and a reopened sales order.
    /// </summary>
    [Collection("program database")]
    public class MasterAndEntryFaultTests
    {
        /// <summary>
        /// The date every test logs in on; the purchase in APurchaseOpensFromThePurchaseList is
        /// also dated on it.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 11, 20);

        /// <summary>
        /// xUnit builds a new instance for each test, so this login runs before every test against
        /// the collection's shared database.
        /// </summary>
        public MasterAndEntryFaultTests(ProgramDatabase database)
        {
            database.LogIn(Dated);
        }

        /// <summary>
        /// Appends the first six of the 32 hex digits of a new Guid in "N" format, for example
        /// "List Debtor " followed by six hex digits. Assertions therefore look records up by id,
        /// by Contains or by StartsWith rather than by the bare prefix.
        /// </summary>
        private static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        /// <summary>
        /// Focus comes first so the typed keys reach this box; Enter after the text lets the box's
        /// list accept the match for what was typed.
        /// </summary>
        private static void Pick(ctlGistTextBox box, string text)
        {
            box.Focus();
            Ui.TypeInto(box, text);
            Ui.Press(box, Keys.Enter);
        }

        [Fact]
        public void TheAccountListOfADebtorScreenListsItsAccounts()
        {
            // The debtor is saved through StockTests before the screen opens, so the list has at
            // least this one account to show.
            string name = Unique("List Debtor ");
            StockTests.AddParty(name, Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            List<string> names = null;
            Ui.InTabWindow(() =>
            {
                // F4 on the debtor screen opens the account list of its type.
                var account = (frmAccount)WindowManager.OpenWindow(WindowManager.WindowInstances.Sundry_Debtors, true);
                // List is non-public, so it is invoked by reflection in place of the F4 key.
                typeof(frmAccount).GetMethod("List", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(account, null);
                // The list opens as a tab of the main window; Single also fails if none or more
                // than one such tab is open.
                var list = UIGlobalVariables.Window.Tabs.Select(t => t.Content).OfType<frmAccountList>().Single();
                // The list fills after the tab opens, so the test waits until at least one item
                // shows, passing 60 to Ui.WaitFor.
                Ui.WaitFor(() => list.ListViewObject.Items.Count > 0, 60);
                // Only each item's Text, its first column, is kept for the assertion outside the
                // UI run.
                names = list.ListViewObject.Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
            });
            Assert.Contains(name, names);
        }

        [Fact]
        public void MultipleAccountLoadsTheDebtorsForUpdate()
        {
            string name = Unique("Multi Debtor ");
            StockTests.AddParty(name, Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            List<string> names = null;
            Ui.Run(() =>
            {
                var form = new frmMultipleAccount();
                form.Show();
                var control = Ui.Field<ctlMultipleAccountUpdate>(form, "ctlMultipleAccount1");
                // The radio button is set before Load so that the load fills lstAccounts with
                // debtors.
                Ui.Field<RadioButton>(control, "rbDebtors").Checked = true;
                Ui.Field<Button>(control, "btnLoad").PerformClick();
                names = Ui.Field<List<MultipleAccountEntity>>(control, "lstAccounts").Select(a => a.AccountName).ToList();
                // Set before Close so the form closes without asking for confirmation.
                form.DonotConfirmForClose = true;
                form.Close();
            });
            Assert.Contains(name, names);
        }

        [Fact]
        public void ABankAccountIsSavedWithItsDealerTypePickedAndNoGstin()
        {
            string name = Unique("Bank Current ");
            // The group is found by its system id, so its name and id match this database whatever
            // the group is called there.
            AccountGroupEntity group = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetAccountGroupBySystemDefinedId(Enums.AccountGroupSystemIdEnum.BankAccounts);
            object id = null, dealerType = null;
            string message = null;
            Ui.Run(() =>
            {
                var form = new frmAccount(Enums.AccountTypeEnum.BankAccount);
                form.Show();
                var control = Ui.Field<ctlAccount>(form, "ctlAccount1");
                // The screen's lists are bound once its load completes.
                var currency = Ui.Field<ctlGistTextBox>(control, "txtCurrency");
                // Setting fields before the lookup lists are bound could be undone by the load, so
                // the test waits for the currency box's list first.
                Ui.WaitFor(() => currency.ListviewControl != null);
                Ui.Field<ctlGistTextBox>(control, "txtAccountName").Text = name;
                var groupBox = Ui.Field<ctlGistTextBox>(control, "txtGroupName");
                groupBox.Text = group.GroupName;
                // SelectedId is set along with Text because the saved value comes from the id, not
                // from the typed name.
                groupBox.SelectedId = group.GroupId;
                Ui.Field<ctlGistTextBox>(control, "txtAddress1").Text = "2 Bank Street";
                Ui.Field<ctlGistTextBox>(control, "txtPhone1").Text = "020 5550 1234";
                Ui.Field<ctlGistTextBox>(control, "txtOpeningBalance").Text = "0";
                Ui.Field<ctlGistTextBox>(control, "txtBankName").Text = "Deccan Cooperative Bank";
                // The currency and the dealer type are chosen through their lists, with a partial
                // name and Enter, so each box's SelectedId comes from its list.
                Pick(currency, "Indian");
                // The dealer type offers its list; no GSTIN is typed.
                var dealer = Ui.Field<ctlGistTextBox>(control, "txtDealerType");
                Pick(dealer, "Unregis");
                // Read before saving, because what the box holds after a save is not checked.
                dealerType = dealer.SelectedId;
                Ui.Field<Button>(control, "btnSave").PerformClick();
                // Lets pending window messages from the save run before the form's Id and message
                // are read.
                Application.DoEvents();
                // Id stays null when the save does not go through; the screen's message is then
                // passed to the assertion so a failure shows it.
                id = form.Id != null ? form.Id.Id : null;
                message = Ui.MessageShown(form);
                form.DonotConfirmForClose = true;
                form.Close();
            });
            Assert.True(id != null, message);
            // Read back among the accounts of type Bank; Single also fails if the saved id is
            // missing or repeated there.
            AccountListReportEntity account = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetAllAccountByAccountType((short)Enums.AccountTypeEnum.Bank).Single(a => a.AccountId == Guid.Parse(id.ToString()));
            // The final true compares the names ignoring case.
            Assert.Equal(name, account.AccountName, true);
            // SelectedId is an object, so Convert.ToString compares it as text whatever numeric
            // type the list stored.
            Assert.Equal("2", Convert.ToString(dealerType));
        }

        [Fact]
        public void AProductKeepsItsUnitAndManufacturer()
        {
            string name = Unique("Unit Mfd Bulb ");
            // The unit and the manufacturer are created through their BALs so their ids are known
            // for the assertions; the group is the first one the BAL lists.
            Guid unit = new UnitOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).Add(new UnitEntity { UnitName = Unique("Crt") });
            Guid maker = new ManufacturerOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).Add(new ManufacturerEntity { MFDName = Unique("Lumen Works ") });
            ProductGroupEntity group = new ProductGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List().First();
            object id = null;
            string message = null;
            Ui.Run(() =>
            {
                var form = new frmProduct();
                form.Show();
                var control = Ui.Field<ctlProduct>(form, "ctlproduct");
                // Leaving the typed name loads the screen's lists.
                var nameBox = Ui.Field<ctlGistTextBox>(control, "txtProductName");
                // Typing the name and then moving focus to the group box is what starts the screen
                // loading its lists.
                nameBox.Focus();
                Ui.TypeInto(nameBox, name);
                var groupBox = Ui.Field<ctlGistTextBox>(control, "txtGroupName");
                groupBox.Focus();
                // Waits until lstMfd is loaded, then a further second by the clock, before setting
                // any field.
                Ui.WaitFor(() => Ui.Field<object>(control, "lstMfd") != null);
                DateTime bound = DateTime.Now.AddSeconds(1);
                Ui.WaitFor(() => DateTime.Now > bound);
                groupBox.Text = group.GroupName;
                groupBox.SelectedId = group.GroupId;
                foreach (string box in new[] { "txtUnit", "txtBulkUnit" })
                {
                    // The boxes show "Crate" while the unit's own name is Unique("Crt"); only
                    // SelectedId is compared with the unit after saving.
                    Ui.Field<ctlGistTextBox>(control, box).Text = "Crate";
                    Ui.Field<ctlGistTextBox>(control, box).SelectedId = unit;
                }
                foreach (string box in new[] { "txtPurTaxType", "txtSalesTaxType" })
                {
                    Ui.Field<ctlGistTextBox>(control, box).Text = "Taxable";
                    // The id is boxed as short, as the tax type list holds it.
                    Ui.Field<ctlGistTextBox>(control, box).SelectedId = (short)1;
                }
                Ui.Field<ctlGistTextBox>(control, "txtManufacturer").Text = "Lumen Works";
                Ui.Field<ctlGistTextBox>(control, "txtManufacturer").SelectedId = maker;
                // The opening row's rates, which the screen requires.
                GridRow row = Ui.Field<GistGrid>(control, "batchGrid").Rows[0];
                row.Cells["Pur. Rate"].CellObject.Text = "20";
                row.Cells["Sales Rate"].CellObject.Text = "30";
                // Subscribed before the click, so the id saved by btnSave is captured here.
                control.SaveAccountEvent += (s, e) => id = e.Id;
                Ui.Field<Button>(control, "btnSave").PerformClick();
                Application.DoEvents();
                message = Ui.MessageShown(form);
                form.DonotConfirmForClose = true;
                form.Close();
            });
            Assert.True(id != null, message);
            ProductEntity product = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetProduct(Guid.Parse(id.ToString()));
            Assert.Equal(maker, product.ManufacturerId);
            Assert.Equal(unit, product.PurchaseUnitId);
            Assert.Equal(unit, product.SalesUnitId);
        }

        [Fact]
        public void ABillOfMaterialsSavesItsOneLineAndShowsItsTotal()
        {
            Guid batchId, godownId;
            // Both products come from StockTests, and their names get unique suffixes; the grid
            // below is given their ids directly, so its typed texts only need to be readable.
            Guid finished = StockTests.AddProduct(Unique("Bom Stool "), 0, 900, out batchId, out godownId);
            Guid raw = StockTests.AddProduct(Unique("Bom Plank "), 20, 150, out batchId, out godownId);
            string total = null;
            object id = null;
            Ui.InTabWindow(() =>
            {
                var form = (frmBOMMaster)WindowManager.OpenWindow(WindowManager.WindowInstances.BOMMaster, true, false);
                var control = Ui.Field<ctlBOM>(form, "ctlBOMControl");
                // The control must be visible and its messages handled before its fields are
                // filled.
                Ui.WaitFor(() => control.Visible);
                Application.DoEvents();
                Ui.Field<ctlGistTextBox>(control, "txtBOMName").Text = Unique("Stool recipe ");
                var finishedBox = Ui.Field<ctlGistTextBox>(control, "txtFinishedProduct");
                finishedBox.Text = "Bom Stool";
                finishedBox.SelectedId = finished;
                GridRow row = Ui.Field<GistGrid>(control, "rawMaterialGrid").Rows[0];
                var product = row.Cells["Raw Product"].CellObject;
                product.Text = "Bom Plank";
                product.SelectedId = raw;
                row.Cells["Godown"].CellObject.Text = "Main";
                row.Cells["Godown"].CellObject.SelectedId = godownId;
                var quantity = row.Cells["Quantity"].CellObject;
                // Quantity and rate are typed and confirmed with Enter, as a user would, so the
                // screen recalculates its total: 4 x 150 = 600.
                quantity.Focus();
                Ui.TypeInto(quantity, "4");
                Ui.Press(quantity, Keys.Enter);
                var rate = row.Cells["Rate"].CellObject;
                Ui.TypeInto(rate, "150");
                Ui.Press(rate, Keys.Enter);
                // The total is read before saving, because a confirmed save clears the screen for
                // the next recipe.
                total = Ui.Field<Label>(control, "lblTotalAmount").Text;
                control.SaveEvent += (s, e) => id = e.Id;
                Ui.Field<Button>(control, "btnSave").PerformClick();
                form.DonotConfirmForClose = true;
                form.Close();
            });
            // The label prefixes "Total: " to the amount formatted with the business's
            // AmountFormat, so the expected text uses the same format.
            Assert.Equal("Total: " + 600m.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat), total);
            Assert.NotNull(id);
            BOMMasterEntity bom = new BOMOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).Get(Guid.Parse(id.ToString()));
            // Single checks that exactly one line was saved for the one filled row.
            BOMProductEntity line = Assert.Single(bom.BOMProducts);
            Assert.Equal(raw, line.ProductId);
            Assert.Equal(4m, line.Quantity);
        }

        [Fact]
        public void AReloadedBillOfMaterialsKeepsItsLineUnit()
        {
            Guid batchId, godownId;
            Guid finished = StockTests.AddProduct(Unique("Bom Shelf "), 0, 700, out batchId, out godownId);
            Guid raw = StockTests.AddProduct(Unique("Bom Screw "), 100, 2, out batchId, out godownId);
            string unitName = Unique("Box ");
            // A unit with a unique name, so the reloaded line's UnitName can only have come from
            // this unit.
            Guid box = new UnitOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).Add(new UnitEntity { UnitName = unitName });
            var boms = new BOMOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // Saved through the BAL with one line carrying UnitId, then read back with Get to
            // check that both the unit id and its name survive.
            Guid id = boms.Add(new BOMMasterEntity
            {
                BOMName = Unique("Shelf recipe "), FinishProductId = finished, GodownId = godownId, IsActive = true, Quantity = 1,
                BOMProducts = new List<BOMProductEntity> { new BOMProductEntity { ProductId = raw, GodownId = godownId, Quantity = 2, UnitId = box } }
            });
            BOMProductEntity line = Assert.Single(boms.Get(id).BOMProducts);
            Assert.Equal(box, line.UnitId);
            Assert.Equal(unitName, line.UnitName);
        }

        [Fact]
        public void AReopenedRecipeSavesItsByProductLineUnderItsIdAndLeavesAByProductRowToEnter()
        {
            Guid batchId, godownId;
            Guid finished = StockTests.AddProduct(Unique("Bom Juice "), 0, 50, out batchId, out godownId);
            Guid raw = StockTests.AddProduct(Unique("Bom Orange "), 100, 5, out batchId, out godownId);
            Guid pulp = StockTests.AddProduct(Unique("Bom Pulp "), 0, 1, out batchId, out godownId);
            var boms = new BOMOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // A recipe with one raw line and one line marked IsByProduct, saved through the BAL so
            // it can be reopened on the screen.
            Guid id = boms.Add(new BOMMasterEntity
            {
                BOMName = Unique("Juice recipe "), FinishProductId = finished, GodownId = godownId, IsActive = true, Quantity = 1,
                BOMProducts = new List<BOMProductEntity>
                {
                    new BOMProductEntity { ProductId = raw, GodownId = godownId, Quantity = 4 },
                    new BOMProductEntity { ProductId = pulp, GodownId = godownId, Quantity = 1, IsByProduct = true }
                }
            });
            // The by-product line's id is noted before the screen saves the recipe again.
            Guid byProductLineId = boms.Get(id).BOMProducts.Single(l => l.IsByProduct).Id;
            int byProductRows = -1;
            Ui.InTabWindow(() =>
            {
                var form = (frmBOMMaster)WindowManager.OpenWindow(WindowManager.WindowInstances.BOMMaster, true, false);
                var control = Ui.Field<ctlBOM>(form, "ctlBOMControl");
                Ui.WaitFor(() => control.Visible);
                Application.DoEvents();
                // LoadBOM fills the screen with the saved recipe; the save that follows updates
                // it.
                form.LoadBOM(id);
                // A confirmed save clears the screen for the next recipe.
                Ui.Field<Button>(control, "btnSave").PerformClick();
                // Rows marked deleted are left out, so only rows still on the screen are counted.
                byProductRows = Ui.Field<GistGrid>(control, "byProductGrid").Rows.Count(r => !r.IsDeleted);
                form.DonotConfirmForClose = true;
                form.Close();
            });
            // An unchanged id shows that the save updated the existing by-product line rather than
            // adding a new one.
            Assert.Equal(byProductLineId, boms.Get(id).BOMProducts.Single(l => l.IsByProduct).Id);
            // After the save clears the screen, exactly one by-product row remains, ready for
            // entry.
            Assert.Equal(1, byProductRows);
        }

        [Fact]
        public void ABatchEnteredFromTheMenuIsSavedForItsProduct()
        {
            string name = Unique("Batch Syrup ");
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct(name, 0, 40, out batchId, out godownId);
            // "B" plus six hex digits, so this batch can be told apart from the product's opening
            // batch.
            string number = Unique("B");
            Ui.InTabWindow(() =>
            {
                var form = (frmProductBatch)WindowManager.OpenWindow(WindowManager.WindowInstances.ProductBatch, true, false);
                var control = Ui.Field<ctlBatchMaster>(form, "batchControl");
                Application.DoEvents();
                // The product is chosen from the box's list by its full unique name, giving the
                // batch its product id.
                Pick(Ui.Field<ctlGistTextBox>(control, "txtProductName"), name);
                Ui.Field<ctlGistTextBox>(control, "txtBatchNumber").Text = number;
                Ui.Field<ctlGistTextBox>(control, "txtPurchaseRate").Text = "42";
                Ui.Field<Button>(control, "btnSave").PerformClick();
                Application.DoEvents();
                form.DonotConfirmForClose = true;
                form.Close();
            });
            // Contains with a predicate passes if any of the product's batches carries this
            // number.
            Assert.Contains(new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetProductAllBatches(productId), b => b.BatchNumber == number);
        }

        [Fact]
        public void APurchaseOpensFromThePurchaseList()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct(Unique("Reopen Heater "), 2, 900, out batchId, out godownId);
            Guid supplier = StockTests.AddParty(Unique("Reopen Heater Supplier "), Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);
            string number = Unique("PB-RE-");
            // Saved with the arguments ctlPurchase.Save hands the BAL, its formula the one the screen proposes.
            var line = new PurchaseLineItemEntity
            {
                PurLineItemId = Guid.NewGuid(), SerialNumber = 1, ProductId = productId, BatchId = batchId, GodownId = godownId,
                Quantity = 3, PurchaseRate = 950, Amount = 2850, TotalAmount = 2850, TaxableValue = 2850, Discount1 = 0, Tax = 0
            };
            // The first purchase formula the system lists is used, along with the first purchase
            // voucher type.
            var system = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            short formula = system.GetAllPurchaseFormula()[0].FormulaId;
            // Guid.Empty as the first argument saves a new purchase: 3 x 950 = 2850 is the line
            // amount, the taxable value and the bill total passed here, with no tax or discount.
            Guid purchaseId = new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddUpdatePurchase(
                Guid.Empty, system.GetVoucherTypes(Enums.VoucherTypeEnum.Purchase)[0].VoucherTypeId, formula, Dated, number, null, string.Empty, supplier, string.Empty,
                SettingVariables.Purchase.DefaultPurchaseAccountId, SettingVariables.Purchase.DefaultDiscountAccountId, 0, 0,
                SettingVariables.Purchase.DefaultRoundOffAccountId, 2850, 0, 0, string.Empty, false, false, 2850, 0, 0, 0, null, null,
                false, null, null, 0, 0, SettingVariables.Purchase.ItemChargePerQtyAccountId, SettingVariables.Purchase.ItemChargeFixAmountAccountId,
                false, null, new List<PurchaseLineItemEntity> { line }, new List<PurchaseSalesExpenceEntity>(), 0, 0, 0, 0, 0,
                new Dictionary<Guid, decimal>(), new Dictionary<Guid, decimal>(), new Dictionary<Guid, decimal>(), null, null);
            string shownNumber = null, shownSupplier = null;
            int lines = 0;
            Ui.InTabWindow(() =>
            {
                var list = (frmPurchaseList)WindowManager.OpenWindow(WindowManager.WindowInstances.Purchase_Inventory_List, true, false);
                ObjectListView view = Ui.Field<ctlCustomObjectListViewControl>(list, "listControl").OLVListControl;
                // The list loads after it opens, so the test waits until the saved purchase
                // appears among its rows.
                Ui.WaitFor(() => view.Items.OfType<OLVListItem>().Any(i => ((PurchaseListEntity)i.RowObject).PurchaseId == purchaseId));
                view.SelectedItem = view.Items.OfType<OLVListItem>().First(i => ((PurchaseListEntity)i.RowObject).PurchaseId == purchaseId);
                // OnDoubleClick is protected, so it is invoked by reflection to raise the list's
                // DoubleClick for the selected row.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { EventArgs.Empty });
                // The reopened purchase opens as a tab of the main window, and Single requires
                // exactly one.
                var form = UIGlobalVariables.Window.Tabs.Select(t => t.Content).OfType<frmPurchase>().Single();
                var control = Ui.Field<ctlPurchase>(form, "purchaseControl");
                shownNumber = Ui.Field<ctlGistTextBox>(control, "txtInvoiceNumber").Text;
                shownSupplier = Ui.Field<ctlGistTextBox>(control, "txtSupplier").Text;
                // Only rows with a selected product are counted, which leaves out any empty row
                // kept for the next entry.
                lines = Ui.Field<GistGrid>(control, "grid").Rows.Count(r => r.Cells["Product"].CellObject.SelectedId != null);
            });
            Assert.Equal(number, shownNumber);
            Assert.StartsWith("Reopen Heater Supplier", shownSupplier);
            Assert.Equal(1, lines);
        }
        [Fact]
        public void AReopenedSalesOrderShowsItsLinesInTheirOrder()
        {
            Guid batchId, godownId;
            // Four products, each named with its position 1 to 4 before the unique suffix, so the
            // expected order is the order of names.
            var names = Enumerable.Range(1, 4).Select(n => Unique("Order Lamp " + n + " ")).ToList();
            // batchId and godownId are overwritten on every call; only the product ids are kept.
            var products = names.Select(n => StockTests.AddProduct(n, 5, 100, out batchId, out godownId)).ToList();
            Guid customer = StockTests.AddParty(Unique("Order Lamp Customer "), Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            // Saved as ctlSalesOrder saves an order: its lines numbered in the grid's order.
            Guid orderId = new SalesOrderOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddUpdate(
                new SalesOrderEntity { OrderDate = Dated, OrderNumber = Unique("SO-"), StatusId = (short)Enums.OrderStatusEnum.Pending, CustomerId = customer, OrderValue = 400 },
                products.Select((p, i) => new SalesOrderLineItemEntity { ProductId = p, SequenceNumber = i + 1, Quantity = 1, Rate = 100, Amount = 100 }).ToList());
            List<string> shown = null;
            Ui.Run(() =>
            {
                var form = new frmSalesOrder();
                form.Show();
                form.LoadOrder(orderId);
                // Rows whose product text is empty are left out, so only the order's lines are
                // compared.
                shown = Ui.Field<GistGrid>(Ui.Field<ctlSalesOrder>(form, "SalesOrderControl"), "grid").Rows
                    .Select(r => r.Cells["Product"].CellObject.Text).Where(t => t.Length > 0).ToList();
                form.DonotConfirmForClose = true;
                form.Close();
            });
            // Assert.Equal on two lists compares them item by item, so lines shown out of their
            // sequence fail here.
            Assert.Equal(names, shown);
        }
    }
}
