/*
 * Drives the payment, journal, purchase order, purchase and bulk tax-number screens as a user
 * would, then reads the saved records back through the business classes. Grid cells are filled by
 * Enter and EnterLine, which open a cell's editor, pick a drop-down entry by exact text or type
 * the text, and commit the cell. The purchase test keys text into its own grid and answers the
 * missing-tax question. The bulk update test posts raw keyboard messages with Post. Ids and
 * messages are captured inside Ui.Run and asserted after it, and settings a test changes are put
 * back in finally.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using InventoryControls.Purchase;
using InventoryControls.TaxControls;
using RenneLia.AccountControls;
using RenneLia.AccountForms;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.OrderVouchers;
using RenneLia.BAL.SystemBAL;
using RenneLia.BusinessLayer.FinancialManagement.Vouchers;
using RenneLia.Common;
using RenneLia.CommonEntities;
using RenneLia.CoreControls.MsgBox;
using RenneLia.CustomControls;
using RenneLia.Forms.AccountForms;
using RenneLia.Forms.InventoryForms.OrderForms;
using RenneLia.InventoryForms.Purchase;
using RenneLia.Menu;
using RenneLia.Order.OrderEntities;
using RenneLia.Vouchers.AccountEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The entry screens whose grid lines take an account or a product from a drop-down cell,
    /// filled as a user does: the cell's drop-down opened and an entry picked by its name; and the
    /// tax-create question the purchase grid asks for a tax rate with no tax account.
    /// </summary>
    [Collection("program database")]
    public class VoucherEntryScreenTests
    {
        /// <summary>
        /// One fixed date for the login, so every screen dates its documents the same way.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 8, 20);

        public VoucherEntryScreenTests(ProgramDatabase database)
        {
            database.LogIn(Dated);
        }

        /// <summary>
        /// Opens the cell's editing control in the grid's last (new) row or in the given row, picks
        /// the entry shown as text (drop-down) or types text, and leaves the cell.
        /// </summary>
        private static DataGridViewRow Enter(DataGridView grid, DataGridViewRow row, DataGridViewColumn column, string text)
        {
            Control editor = null;
            // The editing control exists only once BeginEdit shows it; the handler is attached
            // just around that call so it captures this cell's editor and nothing later.
            DataGridViewEditingControlShowingEventHandler showing = (s, e) => editor = e.Control;
            grid.EditingControlShowing += showing;
            // A null row means the grid's new row; EnterLine passes the returned row back, so
            // later columns land on the same line even after it stops being the new row.
            row = row ?? grid.Rows[grid.NewRowIndex];
            grid.CurrentCell = row.Cells[column.Index];
            // BeginEdit(true) selects the cell's existing text, so typed text replaces it.
            grid.BeginEdit(true);
            grid.EditingControlShowing -= showing;
            var box = editor as ComboBox;
            if (box != null)
                box.SelectedIndex = box.FindStringExact(text);
            else
                editor.Text = text;
            // EndEdit commits the value; DoEvents lets queued messages run before the next cell is
            // entered.
            grid.EndEdit();
            Application.DoEvents();
            return row;
        }

        private static DataGridViewRow EnterLine(Control owner, DataGridView grid, params string[] columnsAndTexts)
        {
            DataGridViewRow row = null;
            // Arguments come in pairs of column field name and text: ("colAccount", "X",
            // "colAmount", "640.00") makes two Enter calls on one row.
            for (int index = 0; index < columnsAndTexts.Length; index += 2)
                row = Enter(grid, row, Ui.Field<DataGridViewColumn>(owner, columnsAndTexts[index]), columnsAndTexts[index + 1]);
            return row;
        }

        private static VoucherCustomEntity SavedVoucher(object id)
        {
            // The id arrives as an object and is parsed from its string form, so a Guid or a
            // string both work.
            return new VoucherOperationsBAL(Enums.EstimateTypeEnum.AccountVouchers, GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetVoucher(Guid.Parse(id.ToString()));
        }

        [Fact]
        public void APaymentWithItsAccountPickedInTheGridIsSaved()
        {
            Guid supplier = StockTests.AddParty("Screen Payment Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);
            object id = null;
            string shown = null;
            Ui.Run(() =>
            {
                var form = new frmVoucher(Enums.VoucherTypeEnum.Payment, WindowManager.WindowInstances.Payment);
                form.Show();
                var control = Ui.Field<ctlVoucher>(form, "ctlVoucher1");
                var cashBank = Ui.Field<ComboBox>(control, "cboCashBank");
                cashBank.SelectedIndex = cashBank.FindStringExact("Cash");
                EnterLine(control, Ui.Field<DataGridView>(control, "gridLines"), "colAccount", "Screen Payment Supplier", "colAmount", "640.00");
                Ui.Field<Button>(control, "btnSave").PerformClick();
                // form.Id stays null when the save is refused; the screen's message is kept as the
                // failure text.
                id = form.Id != null ? form.Id.Id : null;
                shown = Ui.MessageShown(form);
                form.Close();
            });

            // A failed save reports the screen's own message.
            Assert.True(id != null, shown);
            VoucherCustomEntity voucher = SavedVoucher(id);
            // A payment debits the supplier; DrCr is stored as the enum's name.
            Assert.Contains(voucher.VoucherLineItems, l => l.AccountId == supplier && l.Amount == 640m && l.DrCr == Enums.AmountTypeEnum.Debit.ToString());
            // Exactly two lines: the supplier's and one more.
            Assert.Equal(2, voucher.VoucherLineItems.Count);
        }

        [Fact]
        public void AJournalWhoseSidesDifferIsRefusedAndSavedOnceTheyAgree()
        {
            Guid debit = StockTests.AddParty("Screen Journal Debtor", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            Guid credit = StockTests.AddParty("Screen Journal Creditor", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);
            object refusedId = null, id = null;
            string refusal = null, shown = null;
            Ui.Run(() =>
            {
                var form = new frmVoucher(Enums.VoucherTypeEnum.Journal, WindowManager.WindowInstances.Journal);
                form.Show();
                var control = Ui.Field<ctlVoucher>(form, "ctlVoucher1");
                var grid = Ui.Field<DataGridView>(control, "gridLines");
                EnterLine(control, grid, "colDrCr", Enums.AmountTypeEnum.Debit.ToString(), "colAccount", "Screen Journal Debtor", "colAmount", "500.00");
                // Debit 500 against credit 400: the sides differ by 100, so the first save must be
                // refused.
                DataGridViewRow creditRow = EnterLine(control, grid, "colDrCr", Enums.AmountTypeEnum.Credit.ToString(), "colAccount", "Screen Journal Creditor", "colAmount", "400.00");
                Ui.Field<Button>(control, "btnSave").PerformClick();
                // form.Id itself is kept and must stay null after the refusal.
                refusedId = form.Id;
                refusal = Ui.MessageShown(form);

                // The credit row is edited in place to 500, so the sides agree without adding a
                // line.
                Enter(grid, creditRow, Ui.Field<DataGridViewColumn>(control, "colAmount"), "500.00");
                Ui.Field<Button>(control, "btnSave").PerformClick();
                id = form.Id != null ? form.Id.Id : null;
                shown = Ui.MessageShown(form);
                form.Close();
            });

            Assert.Null(refusedId);
            Assert.False(string.IsNullOrEmpty(refusal));
            Assert.True(id != null, shown);
            VoucherCustomEntity voucher = SavedVoucher(id);
            Assert.Contains(voucher.VoucherLineItems, l => l.AccountId == debit && l.Amount == 500m && l.DrCr == Enums.AmountTypeEnum.Debit.ToString());
            Assert.Contains(voucher.VoucherLineItems, l => l.AccountId == credit && l.Amount == 500m && l.DrCr == Enums.AmountTypeEnum.Credit.ToString());
        }

        [Fact]
        public void APurchaseOrderWithTwoProductsPickedInTheGridIsSaved()
        {
            Guid batchId, godownId;
            Guid bolt = StockTests.AddProduct("Screen Order Hex Bolt", 0, 8, out batchId, out godownId);
            Guid nut = StockTests.AddProduct("Screen Order Hex Nut", 0, 3, out batchId, out godownId);
            Guid supplier = StockTests.AddParty("Screen Order Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);
            object id = null;
            string shown = null;
            Ui.Run(() =>
            {
                var form = new frmPurchaseOrder();
                form.Show();
                // The supplier is chosen by its Guid through SelectedValue, not by name.
                Ui.Field<ComboBox>(form, "cboSupplier").SelectedValue = supplier;
                var grid = Ui.Field<DataGridView>(form, "gridItems");
                EnterLine(form, grid, "colProduct", "Screen Order Hex Bolt", "colQuantity", "100", "colRate", "8");
                EnterLine(form, grid, "colProduct", "Screen Order Hex Nut", "colQuantity", "100", "colRate", "3");
                Ui.Field<SaveButton>(form, "btnSave").PerformClick();
                id = form.Id != null ? form.Id.Id : null;
                shown = Ui.MessageShown(form);
                form.Close();
            });

            Assert.True(id != null, shown);
            PurchaseOrderEntity order = new PurchaseOrderOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).Get(Guid.Parse(id.ToString()));
            // 100 × 8 + 100 × 3 = 800 + 300 = 1100.
            Assert.Equal(1100m, order.OrderValue);
            // Ordered by SequenceNumber, the lines keep the grid's order: bolt, then nut.
            Assert.Equal(new[] { bolt, nut }, order.PurchaseOrderLineItems.OrderBy(l => l.SequenceNumber).Select(l => l.ProductId));
        }

        /// <summary>
        /// The purchase voucher type given a tax type as its configuration screen saves it; gives back the one it had.
        /// </summary>
        private static short? SetPurchaseTaxType(short? taxTypeId)
        {
            var system = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            VoucherTypeEntity type = system.GetVoucherType((short)Enums.VoucherTypeEnum.Purchase);
            // Every field is passed back as loaded except the tax type, with false and nulls for
            // the remaining parameters.
            system.SaveVoucherType(type.VoucherTypeId, type.ParentVoucherTypeId, type.VoucherTypeName, type.Prefix, type.Sufix, (int)type.StartNumber,
                type.IsTaxInvoice, taxTypeId, false, null, null, null, type.IsPOS);
            // The previous TaxTypeId is returned so finally can put it back.
            return type.TaxTypeId;
        }

        [Fact]
        public void ATaxRateWithNoTaxAccountOnThePurchaseGridIsCreatedOnYes()
        {
            Guid batchId, godownId;
            StockTests.AddProduct("Screen Tax Copper Wire", 0, 50, out batchId, out godownId);
            // The rate typed into the grid and later looked up for its tax account.
            const decimal rate = 13.5m;
            bool asked = false, popupShown = false;
            Guid created;
            // Purchase is set to GST for the test; the old tax type is kept.
            short? taxType = SetPurchaseTaxType((short)Enums.DutyTaxTypeEnum.GST);
            // The question is asked by a company that keeps a tax account per rate, not one whose GST
            // goes to its separate IGST, CGST and SGST accounts.
            var businessTax = RenneLia.Common.Settings.SettingVariables.Business.BusinessTax;
            bool separateAccounts = businessTax.SeperateGSTAccounts;
            // Kept and forced to false, then restored in finally.
            businessTax.SeperateGSTAccounts = false;
            try
            {
                Ui.Run(() =>
                {
                    var form = new frmPurchase();
                    form.Show();
                    var control = Ui.Field<ctlPurchase>(form, "purchaseControl");
                    GridRow row = Ui.Field<GistGrid>(control, "grid").Rows[0];
                    var product = row.Cells["Product"].CellObject;
                    var tax = row.Cells["Tax%"].CellObject;
                    product.Focus();
                    Ui.TypeInto(product, "Screen Tax Copper");
                    Ui.Press(product, Keys.Enter);
                    tax.Focus();
                    // Cleared first so the typed rate becomes the cell's whole text.
                    tax.Text = string.Empty;
                    Ui.TypeInto(tax, rate.ToString("0.00"));
                    // Leaving the cell asks whether to create the missing tax; Yes opens the
                    // tax-create pop-up on the cell's rate, whose Create adds the tax account.
                    Ui.Press(tax, Keys.Enter);
                    // Only a visible box counts; if none was shown, asked stays false.
                    var question = form.Controls.OfType<ctlMessageYesNo>().SingleOrDefault(c => c.Visible);
                    asked = question != null;
                    Ui.Field<Button>(question, "btnYes").PerformClick();
                    Application.DoEvents();
                    var popup = Ui.Field<ctlTaxCreatePopupControl>(control, "taxCreatePopupControl");
                    popupShown = popup != null && popup.Visible;
                    Ui.Field<Button>(popup, "btnCreate").PerformClick();
                    Application.DoEvents();
                    form.DonotConfirmForClose = true;
                    form.Close();
                });
                // Looked up while still inside try, so the settings are restored only after the
                // check; Guid.Empty means no tax account was found.
                created = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).IsPurchaseTaxAccountExist(rate, Enums.VoucherTypeEnum.Purchase);
            }
            finally
            {
                // Both settings are put back even when the screen work throws.
                SetPurchaseTaxType(taxType);
                businessTax.SeperateGSTAccounts = separateAccounts;
            }

            Assert.True(asked);
            Assert.True(popupShown);
            Assert.NotEqual(Guid.Empty, created);
        }

        /// <summary>
        /// Keyboard input as the window system hands it in: a character message per character, then
        /// a key down and up, posted to the focused control's window and taken from the queue.
        /// </summary>
        private static void Post(Control focused, string text, Keys key)
        {
            Type xplat = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
            Type msg = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
            MethodInfo post = xplat.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null,
                new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
            // PostMessage only queues the message at the focused control's handle, with lParam
            // zero.
            Action<int, int> send = (message, wParam) => post.Invoke(null, new object[] { focused.Handle, Enum.ToObject(msg, message), (IntPtr)wParam, IntPtr.Zero });
            // "Punja" followed by Enter posts five character messages, then a key down and a key
            // up; Keys values match the virtual-key codes those messages carry.
            foreach (char c in text)
                send(0x0102, c);
            send(0x0100, (int)key);
            send(0x0101, (int)key);
            // DoEvents drains the queue, so the keys are handled before Post returns.
            Application.DoEvents();
        }

        [Fact]
        public void AStatePickedWithEnterOnTheBulkTaxNumberGridIsSaved()
        {
            StockTests.AddParty("Screen Bulk State Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            // Finds the customer's row by its displayed name; Single fails if there is no such row
            // or more than one.
            Func<DataGridView, DataGridViewRow> customerRow = view => view.Rows.Cast<DataGridViewRow>()
                .Single(r => Convert.ToString(r.Cells["AccountName"].FormattedValue) == "Screen Bulk State Customer");
            string reopened = null;
            Ui.Run(() =>
            {
                // As Program.Main sets it: the grid's text editors are the program's text boxes.
                SourceGrid.Cells.Editors.TextBox.ControlFactory = () => new ctlGistTextBox();
                using (var form = new frmBulkUpdateTaxNumber())
                {
                    form.Show();
                    var control = Ui.Field<ctlBulkTaxNumberUpdate>(form, "bulkTaxNumberUpdateControl");
                    var grid = Ui.Field<SourceGrid.DataGrid>(control, "gridAccounts");
                    DataGridView view = grid.Controls.OfType<DataGridView>().Single();
                    // The grid is used only once its progress bar is hidden and rows have loaded.
                    Ui.WaitFor(() => !Ui.Field<NormalProgressBar>(control, "normalProgressBar1").Visible && view.Rows.Count > 0);
                    // The state typed opens the state list on the matching state; Enter picks it.
                    view.Focus();
                    view.CurrentCell = customerRow(view).Cells["StateName"];
                    // The cast to ctlGistTextBox holds only because of the factory set above.
                    var editor = (ctlGistTextBox)((SourceGrid.Cells.Editors.TextBox)grid.Columns[2].Editor).Control;
                    // Setting CurrentCell opens the editor; typing waits until it is shown and
                    // holds focus.
                    Ui.WaitFor(() => editor.Visible && editor.ContainsFocus);
                    editor.Text = string.Empty;
                    Post(editor, "Punja", Keys.Enter);
                }
                // A fresh form reloads from the database, so the value it shows was saved, not
                // just displayed.
                using (var form = new frmBulkUpdateTaxNumber())
                {
                    form.Show();
                    var control = Ui.Field<ctlBulkTaxNumberUpdate>(form, "bulkTaxNumberUpdateControl");
                    DataGridView view = Ui.Field<SourceGrid.DataGrid>(control, "gridAccounts").Controls.OfType<DataGridView>().Single();
                    Ui.WaitFor(() => !Ui.Field<NormalProgressBar>(control, "normalProgressBar1").Visible && view.Rows.Count > 0);
                    reopened = Convert.ToString(customerRow(view).Cells["StateName"].FormattedValue);
                }
            });

            // The full name "Punjab" shows that the partial text picked the matching state.
            Assert.Equal("Punjab", reopened);
        }
    }
}
