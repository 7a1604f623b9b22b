/*
 * Tests that enter sales and purchase bills through the grid of the entry control, the way a user
 * would. Each one types into cells and presses Enter with the `Ui` helpers inside `Ui.Run`,
 * keeping what it reads in locals that are asserted after the window closes. Saved bills are then
 * read back through the sales or purchase BAL, along with batch stock and party balances. The tax
 * test changes sales settings and restores them in a `finally` block. One test checks the deal
 * helper directly with no window.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using InventoryControls.Purchase;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.InventoryForms.Purchase;
using RenneLia.InventoryForms.SalesForm;
using RenneLia.SalesUserControls;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The sales entry control (ctlSales in frmSales) driven through its grid as a user enters a bill:
    /// the product typed into the grid's product cell and picked from the product list the control
    /// opens, quantity and rate typed and entered cell by cell, the customer typed and picked from
    /// its list, then the control's Save button; read back as the sales screen loads the bill, with
    /// the product's stock and the customer's ledger.
    /// </summary>
    [Collection("program database")]
    public class EntryGridTests
    {
        /// <summary>
        /// The bill date; saved invoice dates are compared with it.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 11, 3);

        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts freshly logged in to the
        /// fixture's company on `Dated`.
        /// </summary>
        public EntryGridTests(ProgramDatabase database)
        {
            database.LogIn(Dated);
        }

        [Fact]
        public void ASaleEnteredInTheGridIsRefusedWithoutItsCustomerThenSavedWithItsLine()
        {
            Guid batchId, godownId;
            // The lamp starts with 10 in stock, as the remaining 6 after selling 4 bears out.
            Guid productId = StockTests.AddProduct("Entry Grid Desk Lamp", 10, 200, out batchId, out godownId);
            Guid customer = StockTests.AddParty("Entry Grid Lamp Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);

            object refusedId = null, id = null;
            bool customerFocusedOnRefusal = false;
            string proposedRate = null, amount = null, number = null;
            Ui.Run(() =>
            {
                var form = new frmSales();
                form.Show();
                var control = Ui.Field<ctlSales>(form, "ctlSales1");
                var customers = Ui.Field<GistListViewWithActionBar>(control, "listViewBuyer");
                // The buyer list fills in after the window shows. Typing starts only once the list
                // holds the new customer, whose id is in the item's `Tag`.
                Ui.WaitFor(() => customers.Items.Cast<ListViewItem>().Any(i => i.Tag != null && i.Tag.ToString() == customer.ToString()));
                var txtCustomer = Ui.Field<ctlGistTextBox>(control, "txtCustomer");
                var grid = Ui.Field<GistGrid>(control, "grid");
                // Every bill here uses only the grid's first row.
                GridRow row = grid.Rows[0];
                var product = row.Cells["Product"].CellObject;
                var quantity = row.Cells["Quantity"].CellObject;
                var rate = row.Cells["Sales Rate"].CellObject;

                // From the invoice date the window opens on, Enter goes to the bill number, and a
                // click into the grid leaves it, which fills in the next number of the series.
                Ui.Press(((BaseWindow)form).GetActiveControl(), Keys.Enter);
                // Focusing the product cell leaves the bill number, which fills in the series'
                // next number before it is read.
                product.Focus();
                number = Ui.Field<ctlGistTextBox>(control, "txtInvoiceNumber").Text;

                // The product typed opens the product list on the matching product; Enter picks it,
                // fills its rate from the default batch and moves to the quantity.
                Ui.TypeInto(product, "Entry Grid Desk");
                Ui.Press(product, Keys.Enter);
                // Read right after the product is picked and before a rate is typed, so this is
                // the rate the window proposes.
                proposedRate = rate.Text;
                Ui.TypeInto(quantity, "4");
                Ui.Press(quantity, Keys.Enter);
                Ui.TypeInto(rate, "450");
                Ui.Press(rate, Keys.Enter);
                // 4 × 450 = 1800 in the Amount cell.
                amount = row.Cells["Amount"].CellObject.Text;

                // Saved with no customer: the window keeps the bill and sends the user to the customer.
                Ui.Field<Button>(control, "btnSave").PerformClick();
                // Lets pending messages run so the refusal's focus change has taken place before
                // `Focused` is read.
                Application.DoEvents();
                // `Id` is still null because the refused save stored nothing.
                refusedId = form.Id;
                customerFocusedOnRefusal = txtCustomer.Focused;

                Ui.TypeInto(txtCustomer, "Entry Grid Lamp Cus");
                Ui.Press(txtCustomer, Keys.Enter);
                var balance = Ui.Field<Control>(control, "lblBalance");
                // The balance label shows once the customer has been picked from its list.
                Ui.WaitFor(() => balance.Visible);
                Ui.Field<Button>(control, "btnSave").PerformClick();
                // `Id` is set once the save completes.
                Ui.WaitFor(() => form.Id != null);
                id = form.Id.Id;
                form.DonotConfirmForClose = true;
                form.Close();
            });

            Assert.Null(refusedId);
            Assert.True(customerFocusedOnRefusal);
            // The proposed rate is compared as 400 formatted with the business amount format,
            // since the cell holds text.
            Assert.Equal(400m.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat), proposedRate);
            Assert.Equal(1800m.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat), amount);
            Assert.False(string.IsNullOrEmpty(number));

            SaleEntity sale = new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetSale(Guid.Parse(id.ToString()));
            Assert.Equal(customer, sale.CustomerId);
            Assert.Equal(number, sale.InvoiceNumber);
            // Only the date part is compared.
            Assert.Equal(Dated, sale.InvoiceDate.Date);
            Assert.Equal(1800m, sale.GrandTotal);
            SalesLineItemEntity line = Assert.Single(sale.SalesLineItems);
            Assert.Equal(batchId, line.BatchId);
            Assert.Equal(4m, line.Quantity);
            Assert.Equal(450m, line.SalesRate);
            // 10 − 4 sold leaves 6.
            Assert.Equal(6m, StockTests.BatchStock(batchId, godownId));
            // The customer owes the bill total of 1800.
            Assert.Equal(1800m, SalesTests.Balance(customer));
        }

        [Fact]
        public void APurchaseEnteredInTheGridIsRefusedWithATypedSupplierThenSavedWithItsLine()
        {
            Guid batchId, godownId;
            StockTests.AddProduct("Entry Grid Steel Kettle", 3, 300, out batchId, out godownId);
            Guid supplier = StockTests.AddParty("Entry Grid Kettle Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);
            // A fresh supplier bill number each run, so the saved purchase can be told apart.
            string number = "PB-GRID-" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant();
            // A user who may enter stock vouchers but not delete them still saves a purchase.
            GlobalVariables.UserActionPermissions.DeleteInventory = false;

            object refusedId = null, id = null;
            bool supplierFocusedOnRefusal = false;
            string amount = null;
            Ui.Run(() =>
            {
                var form = new frmPurchase();
                form.Show();
                var control = Ui.Field<ctlPurchase>(form, "purchaseControl");
                // Waits until the supplier list holds the new supplier, found by its `Tag`.
                Ui.WaitFor(() => control.ListViewCtl.Items.Cast<ListViewItem>().Any(i => i.Tag != null && i.Tag.ToString() == supplier.ToString()));
                var txtSupplier = Ui.Field<ctlGistTextBox>(control, "txtSupplier");
                var txtInvoiceNumber = Ui.Field<ctlGistTextBox>(control, "txtInvoiceNumber");
                var txtInvoiceDate = Ui.Field<ctlGistTextBox>(control, "txtInvoiceDate");
                GridRow row = Ui.Field<GistGrid>(control, "grid").Rows[0];
                var product = row.Cells["Product"].CellObject;
                var quantity = row.Cells["Quantity"].CellObject;
                var rate = row.Cells["Pur. Rate"].CellObject;

                // The supplier's bill date and number, and the supplier's name typed but not picked
                // from its list.
                Ui.TypeInto(txtInvoiceDate, Dated.ToString("dd-MM-yyyy"));
                Ui.Press(txtInvoiceDate, Keys.Enter);
                Ui.TypeInto(txtInvoiceNumber, number);
                // The name is typed but not picked, so the supplier stays unchosen until the
                // refusal.
                txtSupplier.Focus();
                Ui.TypeInto(txtSupplier, "Entry Grid Kettle Sup");
                product.Focus();
                Ui.TypeInto(product, "Entry Grid Steel");
                Ui.Press(product, Keys.Enter);
                Ui.TypeInto(quantity, "6");
                Ui.Press(quantity, Keys.Enter);
                Ui.TypeInto(rate, "280");
                Ui.Press(rate, Keys.Enter);
                // 6 × 280 = 1680.
                amount = row.Cells["Amount"].CellObject.Text;

                // A supplier not picked from the list: the window keeps the bill and sends the user
                // back to the supplier, whose list is open on the typed name; Enter picks it.
                Ui.Field<Button>(control, "btnSave").PerformClick();
                // Lets pending messages run before focus and `Id` are read.
                Application.DoEvents();
                refusedId = form.Id;
                supplierFocusedOnRefusal = txtSupplier.Focused;
                // The supplier list is open on the typed name, so Enter picks the new supplier.
                Ui.Press(txtSupplier, Keys.Enter);
                var balance = Ui.Field<Control>(control, "lblBalance");
                // The balance text appears once the supplier is picked.
                Ui.WaitFor(() => balance.Text.StartsWith("Balance"));
                // The supplier's address as the window proposes it.
                Ui.Field<Button>(Ui.Field<Control>(control, "supplierDetailsControl"), "btnDone").PerformClick();
                // The second save, now with a picked supplier and the address confirmed.
                Ui.Field<Button>(control, "btnSave").PerformClick();
                Ui.WaitFor(() => form.Id != null);
                id = form.Id.Id;
                form.DonotConfirmForClose = true;
                form.Close();
            });

            Assert.Null(refusedId);
            Assert.True(supplierFocusedOnRefusal);
            // The line amount, formatted as the grid shows it.
            Assert.Equal(1680m.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat), amount);

            PurchaseEntity purchase = new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetPurchase(Guid.Parse(id.ToString()));
            Assert.Equal(supplier, purchase.SupplierId);
            Assert.Equal(number, purchase.InvoiceNumber);
            Assert.Equal(Dated, purchase.InvoiceDate.Date);
            Assert.Equal(1680m, purchase.GrandTotal);
            PurchaseLineItemEntity line = Assert.Single(purchase.PurchaseLineItems);
            Assert.Equal(batchId, line.BatchId);
            Assert.Equal(6m, line.Quantity);
            Assert.Equal(280m, line.PurchaseRate);
            // The kettle starts with 3 in stock, and the 6 bought raise it to 9.
            Assert.Equal(9m, StockTests.BatchStock(batchId, godownId));
            // The supplier is owed the bill: a credit of -1680.
            Assert.Equal(-1680m, SalesTests.Balance(supplier));
        }

        [Fact]
        public void WithTaxOnTheTotalBillALinesTaxIsCountedOnceInTheBillsTax()
        {
            Guid batchId, godownId;
            StockTests.AddProduct("Entry Grid Wall Clock", 10, 200, out batchId, out godownId);
            // The three settings as they stood, put back in the `finally` block.
            bool[] before = { SettingVariables.Sales.TaxDiscOnTotalBill, SettingVariables.Sales.ShowTaxColumn, SettingVariables.Sales.ShowDiscountColumn };
            decimal taxTotal = 0;
            string amount = null;
            try
            {
                // As the sales settings keep it: the bill's tax and discount hide the line columns.
                SettingVariables.Sales.TaxDiscOnTotalBill = true;
                // The chained assignment turns both line columns off.
                SettingVariables.Sales.ShowTaxColumn = SettingVariables.Sales.ShowDiscountColumn = false;
                Ui.Run(() =>
                {
                    var form = new frmSales();
                    form.Show();
                    var control = Ui.Field<ctlSales>(form, "ctlSales1");
                    GridRow row = Ui.Field<GistGrid>(control, "grid").Rows[0];
                    var product = row.Cells["Product"].CellObject;
                    product.Focus();
                    Ui.TypeInto(product, "Entry Grid Wall");
                    Ui.Press(product, Keys.Enter);
                    Ui.TypeInto(row.Cells["Quantity"].CellObject, "4");
                    Ui.Press(row.Cells["Quantity"].CellObject, Keys.Enter);
                    // 10% tax on the total bill, as its popup hands it back.
                    typeof(ctlSales).GetMethod("DiscTaxOnBillControl_SaveEvent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control,
                        new object[] { null, new RenneLia.EventArguments.SaveEventArgs { AdditionalInfo = new DiscTaxOnBillEntity { TaxPercentage = 10 } } });
                    amount = row.Cells["Amount"].CellObject.Text;
                    // A private field of the control, read by name, holding the tax counted for
                    // the bill's lines.
                    taxTotal = Ui.Field<decimal>(control, "lineItemTaxTotal");
                    form.DonotConfirmForClose = true;
                    form.Close();
                });
            }
            finally
            {
                // The settings are restored even when the window steps fail, so later tests see
                // them as they were.
                SettingVariables.Sales.TaxDiscOnTotalBill = before[0];
                SettingVariables.Sales.ShowTaxColumn = before[1];
                SettingVariables.Sales.ShowDiscountColumn = before[2];
            }

            // 4 at the batch's rate of 400, with 10% tax.
            Assert.Equal(1760m.ToString(SettingVariables.Business.AmountFormat), amount);
            // 10% of the 1600 line value is 160; counting the line's tax twice would give 320.
            Assert.Equal(160m, taxTotal);
        }

        [Fact]
        public void ADealOfTenPlusTwoBillsTenOfTwelve()
        {
            // As the purchase and return grids take the free units of a line's deal out of its quantity.
            Assert.Equal(10m, DataTypeConversion.QuantityWithoutDeal(12m, "10+2"));
        }

        [Fact]
        public void APurchaseWhoseLineQuantityIsLeftEmptyIsRefusedOnThatCellAndSavesOnceItIsTyped()
        {
            Guid batchId, godownId;
            // The product name holds a hyphen, parentheses, a slash and a full stop.
            StockTests.AddProduct("Entry Grid Glass Jar-Small (1/2 L.)", 2, 90, out batchId, out godownId);
            Guid supplier = StockTests.AddParty("Entry Grid Jar Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);
            string number = "PB-EMPTY-" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant();

            object refusedId = null;
            bool quantityFocused = false;
            string message = null;
            object id = null;
            Ui.Run(() =>
            {
                var form = new frmPurchase();
                form.Show();
                var control = Ui.Field<ctlPurchase>(form, "purchaseControl");
                GridRow row = Ui.Field<GistGrid>(control, "grid").Rows[0];
                var product = row.Cells["Product"].CellObject;

                GstPostingTests.FillPurchaseHead(control, supplier, Dated, number, "Entry Grid Jar Sup");
                product.Focus();
                Ui.TypeInto(product, "Entry Grid Glass");
                Ui.Press(product, Keys.Enter);
                // The quantity is emptied after the product is picked, so the line reaches the
                // save with none.
                row.Cells["Quantity"].CellObject.Text = string.Empty;

                // Saved with the line's quantity never entered: the window stops on that cell.
                Ui.Field<Button>(control, "btnSave").PerformClick();
                // Lets the refusal's focus change and message take effect before they are read.
                Application.DoEvents();
                refusedId = form.Id;
                quantityFocused = row.Cells["Quantity"].CellObject.Focused;
                message = Ui.MessageShown(form);
                // Nothing was stored under the bill number by the refused save.
                Assert.Empty(new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetVoucherEqualInvoiceNo(number));

                // The quantity typed: the line, whose product name holds punctuation, saves.
                Ui.TypeInto(row.Cells["Quantity"].CellObject, "2");
                Ui.Field<Button>(control, "btnSave").PerformClick();
                Ui.WaitFor(() => form.Id != null);
                id = form.Id.Id;
                form.DonotConfirmForClose = true;
                form.Close();
            });

            Assert.Null(refusedId);
            Assert.True(quantityFocused);
            // The refusal's message is checked word for word.
            Assert.Equal("Quantity is required.", message);
            // The saved line holds the quantity typed after the refusal.
            Assert.Equal(2m, new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetPurchase(Guid.Parse(id.ToString())).PurchaseLineItems.Single().Quantity);
        }

        [Fact]
        public void APurchaseLinePutIntoAPickedBatchAndGodownAddsItsStockThereAtTheBatchsRate()
        {
            // Batches on and several godowns (the next log-in reads the settings back); the towel
            // keeps batches: CTA from its opening, CTZ added as Manage Batch adds one.
            SettingVariables.Product.IsBatchAllowed = true;
            SettingVariables.Product.BatchCaption = "Batch";
            SettingVariables.Business.MultipleGodownAllowed = true;
            Guid cta, mainGodown;
            // The towel's batch CTA starts with 5 in the main godown, as the final stock of 8
            // after buying 3 bears out.
            Guid productId = StockAndMisReportTests.AddBatchProduct("Entry Grid Cotton Towel", 5, 0, "CTA", Dated.AddYears(1), out cta, out mainGodown);
            // CTZ is a second batch of the same product, whose rate of 14 the first line is
            // expected to take.
            Guid ctz = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .AddUpdateBatch(productId, null, "CTZ", null, null, null, null, 14, 25, 0, 0, null, null, 30, 0, string.Empty, true, true);
            // A second godown, named so the line popup can pick it.
            Guid shop = new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .AddUpdateGodown(Guid.Empty, "Entry Grid Shop", "3 Market Road", string.Empty, string.Empty, "Pune", string.Empty, string.Empty, true);
            Guid supplier = StockTests.AddParty("Entry Grid Towel Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);

            // Two lines of the towel: the first put into CTZ in the shop through the line's popup,
            // the second left in the popup's defaults.
            string[] rates = new string[2];
            object id = null;
            Ui.Run(() =>
            {
                var form = new frmPurchase();
                form.Show();
                var control = Ui.Field<ctlPurchase>(form, "purchaseControl");
                GstPostingTests.FillPurchaseHead(control, supplier, Dated, "PB-TOWEL-1", "Entry Grid Towel Sup");
                var popup = Ui.Field<Control>(control, "purchaseLineItemControl");
                GistGrid grid = Ui.Field<GistGrid>(control, "grid");
                // The first line moves to CTZ in the shop; the second keeps the popup's defaults.
                for (int line = 0; line < 2; line++)
                {
                    GstPostingTests.Pick(grid.Rows[line].Cells["Product"].CellObject, "Entry Grid Cotton");
                    if (line == 0)
                    {
                        GstPostingTests.Pick(Ui.Field<ctlGistTextBox>(popup, "txtBatch"), "CTZ");
                        GstPostingTests.Pick(Ui.Field<ctlGistTextBox>(popup, "txtGodown"), "Entry Grid Shop");
                    }
                    // Closing the popup with Done applies the batch and godown shown in it.
                    Ui.Field<Button>(popup, "btnDone").PerformClick();
                    var quantity = grid.Rows[line].Cells["Quantity"].CellObject;
                    Ui.TypeInto(quantity, line == 0 ? "10" : "3");
                    Ui.Press(quantity, Keys.Enter);
                    // The rate is read once the quantity is entered, giving the rate the window
                    // proposes for that batch.
                    rates[line] = grid.Rows[line].Cells["Pur. Rate"].CellObject.Text;
                }
                Ui.Field<Button>(control, "btnSave").PerformClick();
                Ui.WaitFor(() => form.Id != null);
                id = form.Id.Id;
                form.DonotConfirmForClose = true;
                form.Close();
            });

            Assert.NotNull(id);
            // The first line takes CTZ's rate of 14, the second the default batch's 10.
            Assert.Equal(new[] { 14m, 10m }.Select(r => r.ToString(SettingVariables.Business.AmountFormat)), rates);
            // The 10 units of the first line are in CTZ at the shop.
            Assert.Equal(10m, StockTests.BatchStock(ctz, shop));
            // CTA's opening 5 plus the second line's 3 gives 8 in the main godown.
            Assert.Equal(8m, StockTests.BatchStock(cta, mainGodown));
        }

        [Fact]
        public void APurchaseOfAProductKeptBySerialNumbersStoresTheSerialsTypedInTheLinePopupWithItsLine()
        {
            GstPostingTests.TaxedProduct("Entry Grid LED Bulb 9W", 18, true);
            Guid supplier = StockTests.AddParty("Entry Grid Bulb Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);

            object id = null;
            Ui.Run(() =>
            {
                var form = new frmPurchase();
                form.Show();
                var control = Ui.Field<ctlPurchase>(form, "purchaseControl");
                GstPostingTests.FillPurchaseHead(control, supplier, Dated, "PB-BULB-1", "Entry Grid Bulb Sup");
                var popup = Ui.Field<Control>(control, "purchaseLineItemControl");
                GistGrid grid = Ui.Field<GistGrid>(control, "grid");
                GstPostingTests.Pick(grid.Rows[0].Cells["Product"].CellObject, "Entry Grid LED");
                // Three serial numbers, one per line, typed into the popup's serial box.
                Ui.TypeInto(Ui.Field<System.Windows.Forms.TextBox>(Ui.Field<Control>(popup, "serialInput"), "txtSerialNumber"), "SN-501\nSN-502\nSN-503\n");
                Ui.Field<Button>(popup, "btnDone").PerformClick();
                var quantity = grid.Rows[0].Cells["Quantity"].CellObject;
                // The quantity of 3 matches the three serials typed.
                Ui.TypeInto(quantity, "3");
                Ui.Press(quantity, Keys.Enter);
                Ui.Field<Button>(control, "btnSave").PerformClick();
                Ui.WaitFor(() => form.Id != null);
                id = form.Id.Id;
                form.DonotConfirmForClose = true;
                form.Close();
            });

            Assert.NotNull(id);
            var line = new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetPurchase(Guid.Parse(id.ToString())).PurchaseLineItems.Single();
            // The serials stored for the saved line's batch.
            var serials = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetProductBatchSerialList(line.BatchId, false);
            // Sorted before comparing, so the stored order does not matter.
            Assert.Equal(new[] { "SN-501", "SN-502", "SN-503" }, serials.Select(s => s.SerialNumber).OrderBy(s => s));
            // Each serial is tied to the saved purchase line.
            Assert.All(serials, s => Assert.Equal(line.PurLineItemId, s.PurLineItemId));
        }
    }
}
