/*
 * These tests drive the purchase order, sales order, delivery challan, payment voucher and bank
 * reconcile windows the way a user would, then read the results back through the business classes.
 * Controls are reached by their private field names with Ui.Field, and buttons are clicked with
 * PerformClick. All window work runs inside Ui.Run, so values read there are copied into locals
 * declared outside the lambda. Every test depends on the session that the constructor logs in, on
 * the GlobalVariables user, business and year ids, and on one database shared by the "program
 * database" collection, which is why order and cheque numbers get unique suffixes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using InventoryControls.PurchaseControls;
using RenneLia.AccountControls;
using RenneLia.AccountForms;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.OrderVouchers;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CustomControls;
using RenneLia.Forms.InventoryForms.OrderForms;
using RenneLia.InventoryForms.ChallanForms;
using RenneLia.Menu;
using RenneLia.Order.OrderEntities;
using RenneLia.OrderControls;
using RenneLia.SalesUserControls;
using RenneLia.UI;
using RenneLia.Vouchers.AccountEntities;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// Purchase and sales orders entered on their screens and read back as the purchase and sales
    /// screens' order pop-ups read them; the next delivery challan number the challan window offers;
    /// a bank payment reconciled on the bank reconcile screen.
    /// </summary>
    [Collection("program database")]
    public class OrderAndBankTests
    {
        /// <summary>
        /// This is the login date. The order-date assertions expect the windows to stamp new orders
        /// with it, and the payment's cheque date and the bank dates are worked out from it.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 11, 12);

        /// <summary>
        /// xUnit builds a new instance for every test, so LogIn runs before each test. The
        /// ProgramDatabase fixture itself is shared by every class in the collection.
        /// </summary>
        public OrderAndBankTests(ProgramDatabase database)
        {
            database.LogIn(Dated);
        }

        /// <summary>
        /// Takes the first six characters of a GUID in "N" format, which is 32 hex digits with no
        /// hyphens. For example, "PO-" might become "PO-3f9a1c". Because the database is shared, a
        /// fixed number could repeat across tests and trip the windows' duplicate checks or the
        /// Single lookups.
        /// </summary>
        private static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        /// <summary>
        /// Fills frmPurchaseOrder (supplier, number, one grid line per product, quantity and rate),
        /// clicks Save and gives back the id the window keeps and the message it showed.
        /// </summary>
        private static object SaveOnPurchaseOrderWindow(Guid? supplierId, string number, out string message, params object[][] lines)
        {
            // An out parameter cannot be assigned inside a lambda, so the message is caught in
            // shownMessage and copied to message after Ui.Run returns.
            object id = null;
            string shownMessage = null;
            Ui.Run(() =>
            {
                var form = new frmPurchaseOrder();
                form.Show();
                // A null supplierId leaves the supplier combo unselected. The refusal test uses
                // this to get the "Select the supplier." message.
                if (supplierId.HasValue)
                    Ui.Field<ComboBox>(form, "cboSupplier").SelectedValue = supplierId.Value;
                Ui.Field<System.Windows.Forms.TextBox>(form, "txtOrderNumber").Text = number;
                var grid = Ui.Field<DataGridView>(form, "gridItems");
                foreach (object[] line in lines)
                {
                    // Rows.Add() returns the new row's index, and the row is then fetched by that
                    // index.
                    DataGridViewRow row = grid.Rows[grid.Rows.Add()];
                    // Column positions come from the form's own column fields, not fixed numbers.
                    // Each line is { product Guid, quantity text, rate text }, typed as a user
                    // would type them.
                    row.Cells[Ui.Field<DataGridViewColumn>(form, "colProduct").Index].Value = line[0];
                    row.Cells[Ui.Field<DataGridViewColumn>(form, "colQuantity").Index].Value = line[1];
                    row.Cells[Ui.Field<DataGridViewColumn>(form, "colRate").Index].Value = line[2];
                }
                Ui.Field<SaveButton>(form, "btnSave").PerformClick();
                // The form's Id stays null when the save is refused, so a refused save returns
                // null. The refusal test asserts on exactly that.
                id = form.Id != null ? form.Id.Id : null;
                // The message is read before Close so the form is still there to report what it
                // showed.
                shownMessage = Ui.MessageShown(form);
                form.Close();
            });
            message = shownMessage;
            return id;
        }

        [Fact]
        public void APurchaseOrderIsSavedWithItsLinesAndOfferedPendingToItsSupplierPurchase()
        {
            Guid batchId, godownId;
            // The batch and godown ids are not used here. The second call overwrites them without
            // harm.
            Guid cable = StockTests.AddProduct("Order Cable Tray 2m", 0, 300, out batchId, out godownId);
            Guid switches = StockTests.AddProduct("Order Switch Board", 0, 120, out batchId, out godownId);
            Guid supplier = StockTests.AddParty("Order Tray Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);
            string number = Unique("PO-"), message;

            object id = SaveOnPurchaseOrderWindow(supplier, number, out message,
                new object[] { cable, "4", "310" }, new object[] { switches, "10", "125.50" });

            // The window's message is used as the failure text, so a refused save reports why it
            // was refused.
            Assert.True(id != null, message);
            PurchaseOrderEntity order = new PurchaseOrderOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).Get(Guid.Parse(id.ToString()));
            Assert.Equal(supplier, order.SupplierId);
            Assert.Equal(number, order.OrderNumber);
            Assert.Equal(Dated, order.OrderDate.Date);
            // 4 × 310 = 1240, plus 10 × 125.50 = 1255, gives 2495.
            Assert.Equal(2495m, order.OrderValue);
            Assert.Equal((short)Enums.OrderStatusEnum.Pending, order.StatusId);
            Assert.Equal(2, order.PurchaseOrderLineItems.Count);
            Assert.Contains(order.PurchaseOrderLineItems, l => l.ProductId == cable && l.Quantity == 4m && l.Rate == 310m && l.Amount == 1240m);
            Assert.Contains(order.PurchaseOrderLineItems, l => l.ProductId == switches && l.Quantity == 10m && l.Amount == 1255m);
            // The lines keep the order they were entered in (the window reloads them by sequence).
            Assert.True(order.PurchaseOrderLineItems.Single(l => l.ProductId == cable).SequenceNumber
                < order.PurchaseOrderLineItems.Single(l => l.ProductId == switches).SequenceNumber);

            // The purchase screen's pop-up lists the supplier's order and hands its lines over.
            List<PurchaseOrderItemEntity> handed = null;
            string status = null;
            Ui.Run(() =>
            {
                // The pop-up is a control, not a window, so it is put on a bare host form and
                // shown there.
                var host = new Form();
                var popup = new ctlSupplierPurchaseOrders();
                host.Controls.Add(popup);
                host.Show();
                popup.BindPurchaseOrders(supplier, "Order Tray Supplier");
                // Only one order is expected in this supplier's list, and its number is the item's
                // main text.
                ListViewItem item = Assert.Single(Ui.Field<ListView>(popup, "lvOrders").Items.Cast<ListViewItem>());
                Assert.Equal(number, item.Text);
                // Sub-item 4 holds the status text, which the test compares with the enum member's
                // name.
                status = item.SubItems[4].Text;
                item.Checked = true;
                // The handler is attached before Done is clicked, because Done raises SaveEvent
                // and passes the checked order's lines in AdditionalInfo.
                popup.SaveEvent += (s, e) => handed = (List<PurchaseOrderItemEntity>)e.AdditionalInfo;
                Ui.Field<Button>(popup, "btnDone").PerformClick();
                host.Close();
            });
            Assert.Equal(Enums.OrderStatusEnum.Pending.ToString(), status);
            // Comparing names in order also checks that the lines are handed over in the sequence
            // they were entered.
            Assert.Equal(new[] { "Order Cable Tray 2m", "Order Switch Board" }, handed.Select(s => s.ProductName));
            Assert.Equal(new[] { 4m, 10m }, handed.Select(s => s.Quantity));
        }

        [Fact]
        public void AnAlteredPurchaseOrderKeepsItsIdAndReplacesItsLines()
        {
            Guid batchId, godownId;
            Guid pipe = StockTests.AddProduct("Order Altered Pipe 1in", 0, 90, out batchId, out godownId);
            Guid elbow = StockTests.AddProduct("Order Altered Elbow", 0, 12, out batchId, out godownId);
            Guid valve = StockTests.AddProduct("Order Altered Valve", 0, 240, out batchId, out godownId);
            Guid supplier = StockTests.AddParty("Order Altered Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);
            string number = Unique("PO-ALT-"), message;
            // The first save has 20 × 90 = 1800 and 40 × 12 = 480.
            object id = SaveOnPurchaseOrderWindow(supplier, number, out message, new object[] { pipe, "20", "90" }, new object[] { elbow, "40", "12" });
            Assert.True(id != null, message);

            // Loaded from the order list into the window: the pipe's quantity changed, the elbow
            // line removed and a valve line added.
            object alteredId = null;
            Ui.Run(() =>
            {
                var form = new frmPurchaseOrder();
                form.Show();
                // LoadOrder fills the grid from the stored order. Rows are then matched by the
                // product Guid in their product cell, because row positions are not relied on.
                form.LoadOrder(Guid.Parse(id.ToString()));
                var grid = Ui.Field<DataGridView>(form, "gridItems");
                int product = Ui.Field<DataGridViewColumn>(form, "colProduct").Index;
                int quantity = Ui.Field<DataGridViewColumn>(form, "colQuantity").Index;
                // The pipe line goes from 20 to 25.
                grid.Rows.Cast<DataGridViewRow>().Single(r => pipe.Equals(r.Cells[product].Value)).Cells[quantity].Value = "25";
                grid.Rows.Remove(grid.Rows.Cast<DataGridViewRow>().Single(r => elbow.Equals(r.Cells[product].Value)));
                DataGridViewRow row = grid.Rows[grid.Rows.Add()];
                row.Cells[product].Value = valve;
                row.Cells[quantity].Value = "2";
                row.Cells[Ui.Field<DataGridViewColumn>(form, "colRate").Index].Value = "240";
                Ui.Field<SaveButton>(form, "btnSave").PerformClick();
                alteredId = form.Id != null ? form.Id.Id : null;
                form.Close();
            });

            // An unchanged id shows the second save updated the existing order instead of
            // inserting a new one.
            Assert.Equal(id, alteredId);
            PurchaseOrderEntity order = new PurchaseOrderOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).Get(Guid.Parse(id.ToString()));
            Assert.Equal(number, order.OrderNumber);
            // 25 × 90 = 2250, plus 2 × 240 = 480, gives 2730. The elbow's 480 is gone because its
            // line was removed.
            Assert.Equal(2730m, order.OrderValue);
            Assert.Equal(2, order.PurchaseOrderLineItems.Count);
            Assert.Contains(order.PurchaseOrderLineItems, l => l.ProductId == pipe && l.Quantity == 25m && l.Amount == 2250m);
            Assert.Contains(order.PurchaseOrderLineItems, l => l.ProductId == valve && l.Quantity == 2m && l.Amount == 480m);
        }

        [Fact]
        public void APurchaseOrderWithNoLineOrNoSupplierIsRefusedAndNothingIsSaved()
        {
            Guid batchId, godownId;
            Guid product = StockTests.AddProduct("Order Refused Fuse 10A", 0, 15, out batchId, out godownId);
            Guid supplier = StockTests.AddParty("Order Refused Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);
            var bal = new PurchaseOrderOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            string message;

            // No lines are passed, so the params array is empty and the grid has no rows.
            Assert.Null(SaveOnPurchaseOrderWindow(supplier, Unique("PO-EMPTY-"), out message));
            Assert.Equal("Enter at least one product.", message);
            // The supplier's order list must stay empty after the refused save.
            Assert.Empty(bal.GetSupplierPurchaseOrderList(supplier));

            string number = Unique("PO-NOSUP-");
            // This call has a valid line but a null supplier, so only the supplier check can
            // refuse it.
            Assert.Null(SaveOnPurchaseOrderWindow(null, number, out message, new object[] { product, "3", "15" }));
            Assert.Equal("Select the supplier.", message);
            // There is no supplier to query by, so the full order list is searched for the unique
            // number.
            Assert.DoesNotContain(bal.List(0), o => o.OrderNumber == number);
        }

        [Fact]
        public void ASalesOrderIsSavedWithItsLinesAndOfferedPendingToItsCustomerSale()
        {
            Guid batchId, godownId;
            Guid product = StockTests.AddProduct("Order Ceiling Fan 48in", 10, 1400, out batchId, out godownId);
            Guid customer = StockTests.AddParty("Order Fan Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            string number = Unique("SO-");

            object id = null;
            Ui.Run(() =>
            {
                // The screen is opened in the tab window as the menu opens it: its save opens the
                // order's print preview beside it.
                Ui.OpenTabWindow();
                // The cast depends on OpenWindow returning the frmSalesOrder instance for this
                // window kind.
                var form = (frmSalesOrder)WindowManager.OpenWindow(WindowManager.WindowInstances.SalesOrder, true);
                var control = Ui.Field<ctlSalesOrder>(form, "SalesOrderControl");
                var customerBox = Ui.Field<ctlGistTextBox>(control, "txtCustomer");
                customerBox.Text = "Order Fan Customer";
                // The shown name and the selected id are set separately, as picking a customer
                // from the list would set them.
                customerBox.SelectedId = customer;
                Ui.Field<ctlGistTextBox>(control, "txtOrderNumber").Text = number;
                GridRow row = Ui.Field<GistGrid>(control, "grid").Rows[0];
                var productCell = row.Cells["Product"].CellObject;
                productCell.Text = "Order Ceiling Fan 48in";
                productCell.SelectedId = product;
                var quantityCell = row.Cells["Quantity"].CellObject;
                var rateCell = row.Cells["Rate"].CellObject;
                // Leaving the quantity and rate cells works out the line's amount and the order total.
                quantityCell.Focus();
                quantityCell.Text = "3";
                rateCell.Focus();
                rateCell.Text = "2250";
                row.Cells["Narration"].CellObject.Focus();
                // DoEvents processes the pending focus and leave messages, so the line amount and
                // total are worked out before Save is clicked.
                Application.DoEvents();
                Ui.Field<Button>(control, "btnSave").PerformClick();
                id = form.Id != null ? form.Id.Id : null;
                // Closing the tab window opened by Ui.OpenTabWindow also closes the order screen
                // and the print preview beside it.
                UIGlobalVariables.Window.Close();
            });

            Assert.NotNull(id);
            SalesOrderEntity order = new SalesOrderOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).Get(Guid.Parse(id.ToString()));
            Assert.Equal(customer, order.CustomerId);
            Assert.Equal(number, order.OrderNumber);
            Assert.Equal(Dated, order.OrderDate.Date);
            // 3 × 2250 = 6750.
            Assert.Equal(6750m, order.OrderValue);
            SalesOrderLineItemEntity line = Assert.Single(order.SalesOrderLineItems);
            Assert.Equal(product, line.ProductId);
            Assert.Equal(3m, line.Quantity);
            Assert.Equal(2250m, line.Rate);
            Assert.Equal(6750m, line.Amount);

            // The sales screen's pop-up lists the customer's order and hands its line over.
            List<SalesOrderChallanItemEntity> handed = null;
            string status = null;
            Ui.Run(() =>
            {
                var host = new Form();
                var popup = new ctlCustomerSalesOrderChallans();
                host.Controls.Add(popup);
                host.Show();
                popup.BindSalesOrders(customer, "Order Fan Customer");
                ListViewItem item = Assert.Single(Ui.Field<ListView>(popup, "lvOrders").Items.Cast<ListViewItem>());
                // Unlike the purchase pop-up, this list shows the order number in sub-item 1, not
                // in the item's text.
                Assert.Equal(number, item.SubItems[1].Text);
                status = item.SubItems[4].Text;
                item.Checked = true;
                popup.SaveEvent += (s, e) => handed = (List<SalesOrderChallanItemEntity>)e.AdditionalInfo;
                Ui.Field<Button>(popup, "btnDone").PerformClick();
                host.Close();
            });
            Assert.Equal(Enums.OrderStatusEnum.Pending.ToString(), status);
            SalesOrderChallanItemEntity handedLine = Assert.Single(handed);
            Assert.Equal(product, handedLine.ProductId);
            Assert.Equal(3m, handedLine.Quantity);
        }

        [Fact]
        public void ASalesOrderSaveHandsItsSubscribersTheIdOfTheStoredOrder()
        {
            Guid batchId, godownId;
            string name = Unique("Order Table Fan ");
            Guid product = StockTests.AddProduct(name, 10, 900, out batchId, out godownId);
            Guid customer = StockTests.AddParty(Unique("Order Table Fan Customer "), Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);

            object id = null, handed = null;
            Ui.Run(() =>
            {
                Ui.OpenTabWindow();
                var form = (frmSalesOrder)WindowManager.OpenWindow(WindowManager.WindowInstances.SalesOrder, true);
                var control = Ui.Field<ctlSalesOrder>(form, "SalesOrderControl");
                // The subscription must be in place before Save is clicked, because the id is only
                // received while the save runs.
                control.SaveOrderEvent += (s, e) => handed = e.Id;
                var customerBox = Ui.Field<ctlGistTextBox>(control, "txtCustomer");
                customerBox.Text = "Order Table Fan Customer";
                customerBox.SelectedId = customer;
                Ui.Field<ctlGistTextBox>(control, "txtOrderNumber").Text = Unique("SO-");
                GridRow row = Ui.Field<GistGrid>(control, "grid").Rows[0];
                row.Cells["Product"].CellObject.Text = name;
                row.Cells["Product"].CellObject.SelectedId = product;
                row.Cells["Quantity"].CellObject.Focus();
                row.Cells["Quantity"].CellObject.Text = "2";
                row.Cells["Rate"].CellObject.Focus();
                row.Cells["Rate"].CellObject.Text = "900";
                row.Cells["Narration"].CellObject.Focus();
                Application.DoEvents();
                Ui.Field<Button>(control, "btnSave").PerformClick();
                id = form.Id != null ? form.Id.Id : null;
                UIGlobalVariables.Window.Close();
            });

            Assert.NotNull(id);
            // Both sides are compared as strings because form.Id.Id and e.Id are read as plain
            // objects. A handler that never fired leaves handed null, and Convert.ToString turns
            // that into an empty string, so the test fails.
            Assert.Equal(id.ToString(), Convert.ToString(handed));
        }

        [Fact]
        public void AReopenedSalesOrderOfATypeShowingTaxShowsItsLinesTax()
        {
            Guid batchId, godownId;
            Guid product = StockTests.AddProduct(Unique("Order Heater "), 5, 100, out batchId, out godownId);
            Guid customer = StockTests.AddParty(Unique("Order Heater Customer "), Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            // AddUpdate returns the new order type's id as a short. ShowTax is the setting under
            // test.
            short type = new OrderConfigOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .AddUpdate(new OrderTypeEntity { TypeName = Unique("Taxed Order "), ShowTax = true, PrintLayoutType = 1 });
            // The order is stored directly through the business class, not the window. Two at 100
            // is 200, 12% tax adds 24, and 200 + 24 gives 224, matching TaxTotal and the line
            // Amount.
            Guid orderId = new SalesOrderOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddUpdate(
                new SalesOrderEntity { OrderDate = Dated, OrderNumber = Unique("SO-"), StatusId = (short)Enums.OrderStatusEnum.Pending, CustomerId = customer, OrderTypeId = type, OrderValue = 224, TaxTotal = 24 },
                new List<SalesOrderLineItemEntity> { new SalesOrderLineItemEntity { ProductId = product, SequenceNumber = 1, Quantity = 2, Rate = 100, Tax = 12, Amount = 224 } });

            string shownTax = null;
            Ui.Run(() =>
            {
                var form = new frmSalesOrder();
                form.Show();
                form.LoadOrder(orderId);
                GridRow row = Ui.Field<GistGrid>(Ui.Field<ctlSalesOrder>(form, "SalesOrderControl"), "grid").Rows[0];
                // ContainsKey makes a missing "Tax%" column give null, so the assertion fails
                // instead of throwing on the lookup.
                shownTax = row.Cells.ContainsKey("Tax%") ? row.Cells["Tax%"].CellObject.Text : null;
                form.DonotConfirmForClose = true;
                form.Close();
            });
            // The expected text is 12 formatted with the business's amount format, because that is
            // how the cell displays it.
            Assert.Equal(12m.ToString(SettingVariables.Business.AmountFormat), shownTax);
        }

        [Fact]
        public void AfterADeliveryChallanIsSavedTheWindowOffersTheNextNumber()
        {
            Guid batchId, godownId;
            Guid product = StockTests.AddProduct("Order Challan Bulb 9W", 50, 40, out batchId, out godownId);
            Guid customer = StockTests.AddParty("Order Challan Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);

            string offered = null, offeredNext = null;
            object id = null;
            Ui.Run(() =>
            {
                var form = new frmDeliveryChallan();
                form.Show();
                var number = Ui.Field<System.Windows.Forms.TextBox>(form, "txtChallanNumber");
                // This is the number the window offers before anything is typed. The test expects
                // the saved challan to keep it.
                offered = number.Text;
                Ui.Field<ComboBox>(form, "cboCustomer").SelectedValue = customer;
                var grid = Ui.Field<DataGridView>(form, "gridItems");
                DataGridViewRow row = grid.Rows[grid.Rows.Add()];
                row.Cells[Ui.Field<DataGridViewColumn>(form, "colProduct").Index].Value = product;
                row.Cells[Ui.Field<DataGridViewColumn>(form, "colQuantity").Index].Value = "2";
                row.Cells[Ui.Field<DataGridViewColumn>(form, "colRate").Index].Value = "60";
                Ui.Field<SaveButton>(form, "btnSave").PerformClick();
                // Reading Id right after the click gives the stored challan's id, even though the
                // window then clears itself for the next challan.
                id = form.Id != null ? form.Id.Id : null;
                // The window is cleared for the next challan and offers its number.
                offeredNext = number.Text;
                form.Close();
            });

            Assert.NotNull(id);
            var bal = new DeliveryChallanOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            DeliveryChallanEntity saved = bal.Get(Guid.Parse(id.ToString()));
            Assert.Equal(offered, saved.ChallanNumber);
            Assert.NotEqual(offered, offeredNext);
            // The next number is the offered one with its sequence number replaced by the next
            // one. For example, "DC-7" with SequenceNumber 7 becomes "DC-8". String.Replace
            // changes every occurrence of the digits.
            Assert.Equal(offered.Replace(saved.SequenceNumber.ToString(), (saved.SequenceNumber + 1).ToString()), offeredNext);
            // Guid.Empty stands for an unsaved challan, so this checks that no stored challan
            // already has the offered number.
            Assert.False(bal.IsDuplicate(Guid.Empty, offeredNext));
        }

        [Fact]
        public void ABankPaymentIsPendingUntilItsBankDateIsSavedOnTheReconcileScreen()
        {
            // The bank group is found by its system-defined id, so the test does not depend on the
            // group's name.
            Guid bankGroup = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetAccountGroupBySystemDefinedId(Enums.AccountGroupSystemIdEnum.BankAccounts).GroupId;
            // As ctlAccount saves a new bank account.
            Guid bank = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddBanks(bankGroup,
                "Order Reconcile Bank", "Order Reconcile Bank", (short)Enums.AccountTypeEnum.Banks, (short)Enums.DivisionStatusTypeEnum.Active, (short)Enums.CurrenciesEnum.INR,
                0, GlobalVariables.YearStartDate, Enums.AmountTypeEnum.Dr, 0, Enums.AmountTypeEnum.Dr, "2 Bank Street", string.Empty, "Pune", null,
                (short)Enums.CountryIdEnum.India, string.Empty, string.Empty, string.Empty, string.Empty, false, string.Empty, string.Empty, string.Empty, string.Empty, true);
            Guid supplier = StockTests.AddParty("Order Cheque Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);
            // A unique cheque number lets the reconcile grid row for this payment be found with
            // SingleOrDefault.
            string cheque = Unique("CHQ");

            object voucherId = null;
            Ui.Run(() =>
            {
                // The voucher window is opened as a payment.
                var form = new frmVoucher(Enums.VoucherTypeEnum.Payment, WindowManager.WindowInstances.Payment);
                form.Show();
                var control = Ui.Field<ctlVoucher>(form, "ctlVoucher1");
                // Choosing the new bank in the cash or bank combo makes this a bank payment, which
                // is what puts it on the reconcile screen.
                Ui.Field<ComboBox>(control, "cboCashBank").SelectedValue = bank;
                var grid = Ui.Field<DataGridView>(control, "gridLines");
                DataGridViewRow row = grid.Rows[grid.Rows.Add()];
                row.Cells[Ui.Field<DataGridViewColumn>(control, "colAccount").Index].Value = supplier;
                row.Cells[Ui.Field<DataGridViewColumn>(control, "colAmount").Index].Value = "1800.00";
                row.Cells[Ui.Field<DataGridViewColumn>(control, "colChequeNo").Index].Value = cheque;
                // The cheque date is typed in the business's date format as text. The reconcile
                // screen later compares the bank date against it.
                row.Cells[Ui.Field<DataGridViewColumn>(control, "colChequeDate").Index].Value = Dated.ToString(SettingVariables.Business.DateFormat);
                Ui.Field<Button>(control, "btnSave").PerformClick();
                voucherId = form.Id != null ? form.Id.Id : null;
                form.Close();
            });
            Assert.NotNull(voucherId);

            // The bank date is three days after the cheque date, so it is valid.
            DateTime bankDate = Dated.AddDays(3);
            // Each flag starts opposite to its expected value, so a check that never runs leaves
            // the test failing.
            bool pendingBefore = false;
            BankReconcileEntity reconciled = null;
            bool pendingAfter = true;
            string refusal = null;
            Ui.Run(() =>
            {
                var form = new frmBankReconcile();
                form.Show();
                var control = Ui.Field<ctlBankReconcile>(form, "bankReconcileControl");
                var grid = Ui.Field<DataGridView>(control, "gridEntries");
                // The row is looked up again on every call because saving and toggling the
                // checkbox rebuild the grid, and the old row objects are dropped. Each row carries
                // its entry in Tag.
                Func<DataGridViewRow> chequeRow = () => grid.Rows.Cast<DataGridViewRow>()
                    .SingleOrDefault(r => r.Tag is BankReconcileEntity && ((BankReconcileEntity)r.Tag).ChequeNo == cheque);
                // Before reconciling, the payment must be listed as pending.
                pendingBefore = chequeRow() != null;
                int bankDateColumn = Ui.Field<DataGridViewColumn>(control, "colReconcileDate").Index;
                // A bank date before the cheque date is refused and nothing is saved.
                chequeRow().Cells[bankDateColumn].Value = Dated.AddDays(-1).ToString(SettingVariables.Business.DateFormat);
                Ui.Field<Button>(control, "btnSave").PerformClick();
                refusal = Ui.MessageShown(form);
                // The same row is then given the valid bank date and saved again.
                chequeRow().Cells[bankDateColumn].Value = bankDate.ToString(SettingVariables.Business.DateFormat);
                Ui.Field<Button>(control, "btnSave").PerformClick();
                // After the save the screen lists the pending lines again.
                pendingAfter = chequeRow() != null;
                // Checking this reloads the grid with reconciled entries too, so the saved entry
                // can be read back from its Tag.
                Ui.Field<CheckBox>(control, "chkShowReconciled").Checked = true;
                DataGridViewRow row = chequeRow();
                reconciled = row != null ? (BankReconcileEntity)row.Tag : null;
                form.Close();
            });

            Assert.True(pendingBefore);
            Assert.Contains("before the cheque date", refusal);
            Assert.False(pendingAfter);
            Assert.NotNull(reconciled);
            // The reconciled entry must point back to the payment voucher saved above, for the
            // same 1800 amount.
            Assert.Equal(Guid.Parse(voucherId.ToString()), reconciled.VoucherId);
            Assert.Equal(1800m, reconciled.Amount);
            Assert.Equal(bankDate, reconciled.ReconcileDate);
        }
    }
}
