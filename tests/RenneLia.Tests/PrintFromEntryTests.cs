/*
 * Checks that vouchers saved on their entry screens reach report previews, and that several sales
 * invoices print together to one PDF. The previews' bound report data is read back through
 * reflection on the viewer, rather than from any rendered output. Helpers type into boxes and grid
 * cells with Enter after each entry, find a preview either as a standalone form or as tab content,
 * and flatten every data-source row into one string for Contains checks. Modal dialogs block the
 * call that opens them, so a WinForms timer cancels or fills them while they are open. The last
 * test reads the print-confirmation cache directly, with no window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BrightIdeasSoftware;
using InventoryControls.Purchase;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.OrderVouchers;
using RenneLia.BAL.SystemBAL;
using RenneLia.BusinessEntities;
using RenneLia.Common;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.InventoryForms.Purchase;
using RenneLia.InventoryForms.SalesForm;
using RenneLia.Order.OrderEntities;
using RenneLia.ReportForms.Invoices;
using RenneLia.ReportForms.MultiPrintInvoice;
using RenneLia.SalesUserControls;
using RenneLia.UI;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// A voucher saved on its entry screen reaches its preview: after the print question (Yes) and
    /// with F5; ticked sales invoices print to one PDF; a sales order's preview has the state and unit.
    /// </summary>
    [Collection("program database")]
    public class PrintFromEntryTests
    {
        /// <summary>
        /// Business date given to LogIn and used as the purchase date.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 9, 18);

        /// <summary>
        /// xUnit builds a new instance per test, so LogIn runs before every test.
        /// </summary>
        public PrintFromEntryTests(ProgramDatabase database)
        {
            database.LogIn(Dated);
        }

        private static void Pick(ctlGistTextBox box, string text)
        {
            // Focus comes first so that the typed keys reach this box; Enter then accepts the
            // match.
            box.Focus();
            Ui.TypeInto(box, text);
            Ui.Press(box, Keys.Enter);
        }

        /// <summary>
        /// The rate column name differs by screen, for example "Sales Rate" on sales and "Pur.
        /// Rate" on purchases.
        /// </summary>
        private static void Line(GridRow row, string product, string rateColumn, decimal quantity, decimal rate)
        {
            // The product is entered first, so quantity and rate are typed into a row whose
            // product is already picked; each Enter moves the grid on.
            var cell = row.Cells["Product"].CellObject;
            cell.Focus();
            Ui.TypeInto(cell, product);
            Ui.Press(cell, Keys.Enter);
            Ui.TypeInto(row.Cells["Quantity"].CellObject, quantity.ToString());
            Ui.Press(row.Cells["Quantity"].CellObject, Keys.Enter);
            Ui.TypeInto(row.Cells[rateColumn].CellObject, rate.ToString());
            Ui.Press(row.Cells[rateColumn].CellObject, Keys.Enter);
        }

        /// <summary>
        /// The preview window of the given kind the window manager opened, in the tab window or alone.
        /// </summary>
        private static T Opened<T>() where T : Form
        {
            // Returns null when neither a standalone form nor a tab holds the preview, which
            // WaitFor polls on.
            return Application.OpenForms.OfType<T>().FirstOrDefault()
                ?? UIGlobalVariables.Window.Tabs.Select(t => t.Content).OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Every value of every row of the preview's data sources, as the stand-in viewer shows them.
        /// </summary>
        private static string Shown(Form preview)
        {
            // The viewer and its LocalReport are reached through reflection, so this helper names
            // no viewer type.
            object report = Ui.Field<Control>(preview, "reportViewer1").GetType().GetProperty("LocalReport").GetValue(Ui.Field<Control>(preview, "reportViewer1"));
            var text = new StringBuilder();
            // For each data source, each row and each public non-indexed property, the value is
            // appended followed by '|'; a sale row might give "Print Sale Customer|...|900|..."
            // for the Contains checks.
            foreach (object source in (IEnumerable)report.GetType().GetProperty("DataSources").GetValue(report))
                foreach (object row in (IEnumerable)source.GetType().GetProperty("Value").GetValue(source))
                    foreach (var property in row.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0))
                        text.Append(property.GetValue(row)).Append('|');
            return text.ToString();
        }

        /// <summary>
        /// Closes the print dialog Print opens over the preview (there is no printer to choose).
        /// </summary>
        private static Timer CancelPrintDialogs()
        {
            // The WinForms timer ticks on the UI thread, so it keeps firing while a modal dialog
            // runs its own message loop.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The list is copied first because closing a form changes Application.OpenForms
                // during the loop.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    dialog.DialogResult = DialogResult.Cancel;
                    dialog.Close();
                }
            };
            // The timer is returned so that the caller's using block disposes it, which stops the
            // ticks once the preview is open.
            timer.Start();
            return timer;
        }

        [Fact]
        public void ASaleSavedAndAnsweredYesOpensItsInvoicePreview()
        {
            Guid batchId, godownId;
            StockTests.AddProduct("Print Sale Brass Lamp", 10, 300, out batchId, out godownId);
            StockTests.AddParty("Print Sale Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            string shown = null;
            Ui.InTabWindow(() =>
            {
                var form = (frmSales)WindowManager.OpenWindow(WindowManager.WindowInstances.Sales, true);
                var control = Ui.Field<ctlSales>(form, "ctlSales1");
                var customers = Ui.Field<GistListViewWithActionBar>(control, "listViewBuyer");
                // Waits until the customer list has loaded the party added above.
                Ui.WaitFor(() => customers.Items.Cast<ListViewItem>().Any(i => i.Text.StartsWith("Print Sale Customer")));
                // Enter on the screen's active control moves on to the voucher entry.
                Ui.Press(((BaseWindow)form).GetActiveControl(), Keys.Enter);
                var voucherType = Ui.Field<ctlGistTextBox>(control, "txtVoucherType");
                // The voucher type is picked only when the box is open to choice.
                if (voucherType.Enabled)
                    Pick(voucherType, "Sales");
                Line(Ui.Field<GistGrid>(control, "grid").Rows[0], "Print Sale Brass", "Sales Rate", 2, 450);
                Pick(Ui.Field<ctlGistTextBox>(control, "txtCustomer"), "Print Sale Customer");
                // The balance label appears once the customer is loaded, so saving waits for it.
                Ui.WaitFor(() => Ui.Field<Control>(control, "lblBalance").Visible);
                Ui.Field<Button>(control, "btnSave").PerformClick();
                // "Do you want to print this voucher?" is answered Yes.
                Ui.WaitFor(() => Opened<frmSalesInvoicePreview>() != null);
                shown = Shown(Opened<frmSalesInvoicePreview>());
                // Lets the tab window close without asking to keep the entry.
                form.DonotConfirmForClose = true;
            });
            Assert.Contains("Print Sale Customer", shown);
            Assert.Contains("Print Sale Brass Lamp", shown);
            // 2 × 450 = 900.
            Assert.Contains("900", shown);
        }

        [Fact]
        public void F5OnASavedPurchaseOpensItsInvoicePreview()
        {
            Guid batchId, godownId;
            StockTests.AddProduct("Print Purchase Copper Wire", 0, 80, out batchId, out godownId);
            Guid supplier = StockTests.AddParty("Print Purchase Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);
            string shown = null;
            Ui.InTabWindow(() =>
            {
                var form = (frmPurchase)WindowManager.OpenWindow(WindowManager.WindowInstances.Purchase, true);
                var control = Ui.Field<ctlPurchase>(form, "purchaseControl");
                // The shared purchase helper fills supplier, date, invoice number and supplier
                // search text.
                GstPostingTests.FillPurchaseHead(control, supplier, Dated, "PRN-P-1", "Print Purchase Sup");
                Line(Ui.Field<GistGrid>(control, "grid").Rows[0], "Print Purchase Copper", "Pur. Rate", 5, 80);
                // Print dialogs raised by the save or by F5 are cancelled until the preview has
                // opened.
                using (CancelPrintDialogs())
                {
                    Ui.Field<Button>(control, "btnSave").PerformClick();
                    // F5 is pressed only after the save has given the form an Id.
                    Ui.WaitFor(() => form.Id != null);
                    Ui.Press(form, Keys.F5);
                    Ui.WaitFor(() => Opened<frmPurchaseInvoicePreview>() != null);
                }
                shown = Shown(Opened<frmPurchaseInvoicePreview>());
                form.DonotConfirmForClose = true;
            });
            Assert.Contains("Print Purchase Supplier", shown);
            Assert.Contains("Print Purchase Copper Wire", shown);
            // 5 × 80 = 400.
            Assert.Contains("400", shown);
        }

        [Fact]
        public void TwoTickedSalesInvoicesPrintToOnePdf()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("Print Many Tea Cup", 10, 40, out batchId, out godownId);
            Guid customer = StockTests.AddParty("Print Many Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            // Two sales, of 1 and 2 units, whose voucher ids decide which rows get ticked.
            var sales = new[] { StockTests.Sell(customer, productId, batchId, godownId, 1, 60), StockTests.Sell(customer, productId, batchId, godownId, 2, 60) };
            // A unique name in the test database folder, so runs do not find each other's PDF.
            string file = System.IO.Path.Combine(TestDatabase.Folder, "many-" + Guid.NewGuid().ToString("N") + ".pdf");
            Ui.InTabWindow(() =>
            {
                // As the sales list's multi-print button opens it.
                var form = (frmMultiPrintVoucherSelect)WindowManager.OpenWindow(WindowManager.WindowInstances.MultiPrintVoucher_Select, true, false);
                var list = Ui.Field<ctlCustomObjectListViewControl>(form, "voucherListListviewControl").OLVListControl;
                // Waits until the list shows checkboxes and holds at least the two new sales.
                Ui.WaitFor(() => list.CheckBoxes && list.Items.Count >= 2);
                foreach (OLVListItem item in list.Items)
                    item.Checked = sales.Contains(((RenneLia.Vouchers.InventoryEntities.MultiVoucherPrintEntity)item.RowObject).VoucherId);
                // The save dialog is given the file name and its Save button clicked.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // Acts on the first modal form; ticks with no dialog open do nothing.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (dialog == null)
                        return;
                    var controls = new List<Control>();
                    Action<Control> walk = null;
                    // Gathers the dialog's controls recursively, because the file box and the
                    // button sit inside nested containers.
                    walk = c => { controls.Add(c); foreach (Control child in c.Controls) walk(child); };
                    walk(dialog);
                    // The file name is typed into the first visible editable drop-down.
                    controls.OfType<ComboBox>().First(c => c.Visible && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                    // The ampersand of the mnemonic is removed before the caption is compared with
                    // "Save".
                    controls.OfType<Button>().First(b => b.Text.Replace("&", string.Empty) == "Save").PerformClick();
                };
                timer.Start();
                // The timer runs while the print button's work shows the save dialog; it is
                // disposed right after the click returns.
                Ui.Field<ToolStripItem>(form, "tsbPrintSelected").PerformClick();
                timer.Dispose();
            });
            Assert.True(System.IO.File.Exists(file));
            // At least one page for each of the two invoices.
            Assert.True(PdfSharp.Pdf.IO.PdfReader.Open(file, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).PageCount >= 2);
        }

        [Fact]
        public void ASalesOrderPreviewCarriesTheCustomersStateAndTheUnit()
        {
            // A product sold by the bag, as the unit and product windows save them.
            Guid unitId = new RenneLia.BAL.Master.InventoryMastersBAL.UnitOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .Add(new RenneLia.Master.InventoryMasterEntities.UnitEntity { UnitName = "Bag", BusinessId = GlobalVariables.BusinessId });
            // The product goes into the first product group listed.
            Guid productGroup = new RenneLia.BAL.Master.ProductBAL.ProductGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List().First().GroupId;
            // Bag is both units of the product, so the order line's unit can only be Bag.
            Guid productId = new RenneLia.BAL.Master.ProductBAL.ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddUpdateProduct(Guid.NewGuid(), "Print Order Jute Bag", "Print Order Jute Bag", null, unitId, unitId, null, productGroup, string.Empty, string.Empty, 0, 0, true, true, null, null, null,
                0, 0, 0, 0, false, false, false, false, false, 1, null, null, 0, true, true, 0, null, 0, 0, 0, string.Empty, false, 0,
                null, GlobalVariables.YearStartDate, new List<RenneLia.Master.InventoryMasterEntities.ProductAliasEntity>());
            Guid groupId = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetAccountGroupBySystemDefinedId(Enums.AccountGroupSystemIdEnum.SundryDebtors).GroupId;
            // A customer in Pune, Maharashtra (state 27), as ctlAccount saves one.
            Guid customer = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddDebtorsCreditors(
                groupId, "Print Order Customer", "Print Order Customer", (short)Enums.AccountTypeEnum.Debtor, (short)Enums.DivisionStatusTypeEnum.Active, (short)Enums.CurrenciesEnum.INR,
                0, GlobalVariables.YearStartDate, Enums.AmountTypeEnum.Dr, 0, Enums.AmountTypeEnum.Dr, "1 Mill Road", string.Empty, "Pune", 27,
                (short)Enums.CountryIdEnum.India, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false, 0, 0, 0, true,
                string.Empty, false, string.Empty, string.Empty, string.Empty, false, string.Empty, null, string.Empty, string.Empty, string.Empty, string.Empty,
                string.Empty, string.Empty, null, false, string.Empty, string.Empty, false);
            // Three at 40 gives the order's value of 120.
            Guid orderId = new SalesOrderOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddUpdate(
                new SalesOrderEntity { OrderDate = Dated, OrderNumber = "PRN-SO-1", StatusId = (short)Enums.OrderStatusEnum.Pending, CustomerId = customer, OrderValue = 120 },
                new List<SalesOrderLineItemEntity> { new SalesOrderLineItemEntity { ProductId = productId, SequenceNumber = 1, Quantity = 3, Rate = 40, Amount = 120 } });
            // The state name is read from the state master, so the assertion does not depend on
            // how it is spelled.
            string state = new RenneLia.BAL.SystemBAL.StateMasterBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetState(27).StateName;
            string cityState = null, shownUnit = null;
            Ui.InTabWindow(() =>
            {
                // As the sales order screen opens its preview after a save.
                var preview = (frmSalesOrderPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.SalesOrderPreview, true);
                // Fills the preview for the order without going through the order screen.
                preview.PrintInvoice(orderId);
                object report = Ui.Field<Control>(preview, "reportViewer1").GetType().GetProperty("LocalReport").GetValue(Ui.Field<Control>(preview, "reportViewer1"));
                var sources = ((IEnumerable)report.GetType().GetProperty("DataSources").GetValue(report)).Cast<Microsoft.Reporting.WinForms.ReportDataSource>().ToList();
                // The order data set has a single row whose CityState is checked.
                cityState = ((IEnumerable)sources.Single(d => d.Name == "SalesOrderDataSet").Value).Cast<RenneLia.Reports.OrderInvoice.SalesOrderPrintEntity>().Single().CityState;
                shownUnit = ((IEnumerable)sources.Single(d => d.Name == "SalesOrderLineItemDataSet").Value).Cast<RenneLia.Reports.OrderInvoice.SalesOrderPrintLineItemEntity>().Single().Unit;
            });
            // StartsWith, because CityState may go on after the state name.
            Assert.StartsWith("Pune, " + state, cityState);
            Assert.Equal("Bag", shownUnit);
        }

        [Fact]
        public void F5OnASavedPurchaseOrderOpensItsPreviewAgain()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("Print Order Steel Pipe", 0, 45, out batchId, out godownId);
            Guid supplier = StockTests.AddParty("Print Order Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);
            string shown = null;
            Ui.InTabWindow(() =>
            {
                // Disposed previews are skipped, so a closed preview still held by a tab is not
                // taken as open.
                Func<frmPurchaseOrderPreview> preview = () => Application.OpenForms.OfType<frmPurchaseOrderPreview>()
                    .Concat(UIGlobalVariables.Window.Tabs.Select(t => t.Content).OfType<frmPurchaseOrderPreview>()).FirstOrDefault(f => !f.IsDisposed);
                var form = (RenneLia.Forms.InventoryForms.OrderForms.frmPurchaseOrder)WindowManager.OpenWindow(WindowManager.WindowInstances.PurchaseOrder, true);
                Ui.Field<ComboBox>(form, "cboSupplier").SelectedValue = supplier;
                var grid = Ui.Field<DataGridView>(form, "gridItems");
                // Rows.Add returns the new row's index.
                DataGridViewRow row = grid.Rows[grid.Rows.Add()];
                row.Cells[Ui.Field<DataGridViewColumn>(form, "colProduct").Index].Value = productId;
                row.Cells[Ui.Field<DataGridViewColumn>(form, "colQuantity").Index].Value = "10";
                row.Cells[Ui.Field<DataGridViewColumn>(form, "colRate").Index].Value = "45";
                // Saving opens the order's preview.
                Ui.Field<SaveButton>(form, "btnSave").PerformClick();
                // The saved order opens in its preview; that one is closed and F5 opens it again.
                Ui.WaitFor(() => preview() != null);
                preview().Close();
                // Waits for the first preview to be gone, so the one found after F5 is new.
                Ui.WaitFor(() => preview() == null);
                Ui.Press(form, Keys.F5);
                Ui.WaitFor(() => preview() != null);
                shown = Shown(preview());
                form.DonotConfirmForClose = true;
            });
            Assert.Contains("Print Order Supplier", shown);
            Assert.Contains("Print Order Steel Pipe", shown);
            // 10 × 45 = 450.
            Assert.Contains("450", shown);
        }

        [Fact]
        public void AVoucherTypeKeepsItsParentsPrintPromptAfterASiblingWithNoLayoutWasRead()
        {
            var system = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // Two stock journal types are saved under the stock journal parent; only the second
            // gets a layout below.
            system.SaveVoucherType(0, (short)Enums.VoucherTypeEnum.Stock_Journal, "Print Cache Journal Plain", "PCP", string.Empty, 1, false, null, false, null, null, null, false);
            system.SaveVoucherType(0, (short)Enums.VoucherTypeEnum.Stock_Journal, "Print Cache Journal Laid Out", "PCL", string.Empty, 1, false, null, false, null, null, null, false);
            var types = system.GetVoucherTypes(Enums.VoucherTypeEnum.Stock_Journal);
            short plain = types.Single(t => t.VoucherTypeName == "Print Cache Journal Plain").VoucherTypeId;
            short laidOut = types.Single(t => t.VoucherTypeName == "Print Cache Journal Laid Out").VoucherTypeId;
            // The stock journals ask before printing; only the second type has a layout of its own.
            new PrintConfigurationOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddUpdatePrintConfiguration(
                new PrintConfigurationEntity { ParentVoucherTypeId = (short)Enums.VoucherTypeEnum.Stock_Journal, PrintConfirmationType = 2 },
                new PrintVoucherConfigurationEntity { VoucherTypeId = laidOut, BodyLines = 30, HeaderExtraNote = "Laid out journal" }, false, false);
            // Cleared so that reads from earlier tests cannot satisfy the lookups below.
            clsVoucherPrintConfirmation.ClearCache();

            // The type with no layout is read first, then the laid-out type twice, so the last
            // read can come from the cache.
            clsVoucherPrintConfirmation.GetVoucherPrintConfiguration(Enums.VoucherTypeEnum.Stock_Journal, plain);
            clsVoucherPrintConfirmation.GetVoucherPrintConfiguration(Enums.VoucherTypeEnum.Stock_Journal, laidOut);
            var again = clsVoucherPrintConfirmation.GetVoucherPrintConfiguration(Enums.VoucherTypeEnum.Stock_Journal, laidOut);

            // Item1 holds the parent's settings, with the prompt type saved above; Item2 holds the
            // laid-out type's own layout.
            Assert.Equal(2, again.Item1.PrintConfirmationType);
            Assert.Equal("Laid out journal", again.Item2.HeaderExtraNote);
        }
    }
}
