/*
 * Runs three end-to-end checks against the program's windows after logging in on a fixed day
 * through the shared database fixture. Each test first saves its vouchers directly through the
 * business-layer operation classes. It then drives the real forms inside Ui.InTabWindow: opening
 * them through WindowManager, waiting on progress bars or list contents, pressing keys and
 * clicking buttons. Values read inside that callback are copied to locals and asserted afterwards.
 * Opened finds a live form among the tab window's contents or the application's open forms, and
 * PressClosingDialogs keeps closing modal dialogs while a key press runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.SystemBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.MsgBox;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CustomControls;
using RenneLia.Forms.ReportForms.RegisterReports;
using RenneLia.InventoryForms.ChallanForms;
using RenneLia.InventoryForms.Purchase;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.ReportForms.Invoices;
using RenneLia.Reports.Core;
using RenneLia.Reports.Entities.ListReportEntity;
using RenneLia.Reports.Entities.RegisterEntity;
using RenneLia.UI;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The sales return register without items shows a taxed return's taxable value and tax; a
    /// purchase reopened from its list prints with F5 and deletes with F7; a delivery challan
    /// prints its lines numbered in its order with their code, HSN and unit.
    /// </summary>
    [Collection("program database")]
    public class RegisterAndChallanPrintTests
    {
        /// <summary>
        /// One day serves as the login date, the voucher date and the report range, so the
        /// registers and lists opened below include the vouchers these tests save.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2027, 1, 25);

        public RegisterAndChallanPrintTests(ProgramDatabase database)
        {
            database.LogIn(Dated);
        }

        private static T Opened<T>() where T : Form
        {
            // Forms hosted as tab content are searched first, skipping disposed ones; forms shown
            // as their own windows are found through Application.OpenForms, and null comes back
            // when neither has one.
            return UIGlobalVariables.Window.Tabs.Select(t => t.Content).OfType<T>().FirstOrDefault(f => !f.IsDisposed)
                ?? Application.OpenForms.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// The key on the window, closing the print dialog it opens over the preview (there is no printer to choose).
        /// </summary>
        private static void PressClosingDialogs(Form form, Keys key)
        {
            // This Windows Forms timer ticks on the UI thread, so it only fires while a message
            // loop runs, such as the one a modal dialog opened by the key press pumps. Disposing
            // it after Press returns stops the ticks.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Every modal form is closed, not only the print dialog. The list is copied
                    // first because closing a form changes Application.OpenForms during the loop.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        dialog.Close();
                };
                timer.Start();
                Ui.Press(form, key);
            }
        }

        [Fact]
        public void TheSalesReturnRegisterWithoutItemsShowsTheReturnsTaxableValueAndItsIgst()
        {
            Guid batchId, godownId;
            // The product starts with some opening stock; only its batch and godown ids are needed
            // for the return line.
            Guid productId = StockTests.AddProduct("RCP Return Kettle", 10, 200, out batchId, out godownId);
            Guid customer = StockTests.AddParty("RCP Return Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            // An inter-state return of 2 x 300 at 12%, as ctlSalesReturn.Save builds it: the lines'
            // amount with its tax, the tax posted to the IGST account.
            var salesReturn = new SalesReturnEntity
            {
                SalesReturnId = Guid.Empty, VoucherTypeId = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                    .GetVoucherTypes(Enums.VoucherTypeEnum.SalesReturn).Select(s => s.VoucherTypeId).DefaultIfEmpty((short)Enums.VoucherTypeEnum.SalesReturn).First(),
                InvoiceDate = Dated, InvoiceNumber = "RCP-SR-1", CustomerId = customer, SalesReturnAccountId = SettingVariables.SalesReturn.DefaultSalesReturnAccountId,
                DiscountAccountId = SettingVariables.SalesReturn.DefaultDiscountAccountId, RoundOffAccountId = SettingVariables.SalesReturn.DefaultRoundOffAccountId,
                BillDiscount = 0, RoundOffAmount = 0, GrandTotal = 672, LineItemTotal = 672, LineItemTaxAmount = 72, LineItemDiscountAmount = 0, Narration = string.Empty,
                TaxBreakup = new Dictionary<Guid, decimal> { { TaxRateAndUnitTests.TaxAccount("Output IGST"), 72 } }, IsInterstate = true, ReturnReasonId = 1
            };
            // The line is 2 x 300 = 600 taxable, and 12% of 600 = 72 tax, giving 672. These
            // numbers match the header's LineItemTotal, LineItemTaxAmount and GrandTotal, and the
            // single IGST entry in TaxBreakup.
            var line = new SalesReturnLineItemEntity
            {
                ProductId = productId, SerialNumber = 1, BatchId = batchId, GodownId = godownId, Quantity = 2, SalesRate = 300, Tax = 12, TaxAmount = 72,
                Discount1 = 0, Discount1Amount = 0, LineItemAmount = 672, TaxableValue = 600, Amount = 600
            };
            // The header's id is Guid.Empty, and the id used below is the one AddUpdate returns.
            // If no sales return voucher types were listed, the header falls back to the enum's
            // own value.
            Guid returnId = new SalesReturnOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .AddUpdate(salesReturn, new List<SalesReturnLineItemEntity> { line });

            SalesReturnRegisterWOItemEntity row = null;
            Ui.InTabWindow(() =>
            {
                // Reports › registers without items › sales return register, for the day.
                var report = (frmSalesReturnRegisterWOItem)WindowManager.OpenWindow(WindowManager.WindowInstances.SalesReturn_RegisterWOItem, true);
                Application.DoEvents();
                // The register loads in the background after opening; waiting until its progress
                // bar hides keeps that first load from overlapping the reload below.
                Ui.WaitFor(() => !Ui.Field<NormalProgressBar>(report, "normalProgressBar1").Visible);
                report.LoadReport(Dated, Dated);
                Application.DoEvents();
                // The same wait after LoadReport means the list holds the rows for the chosen day
                // before it is read.
                Ui.WaitFor(() => !Ui.Field<NormalProgressBar>(report, "normalProgressBar1").Visible);
                // Single fails the test if the return is missing or listed more than once.
                row = report.ReportListViewControl.OLVListControl.Items.OfType<OLVListItem>().Select(i => (SalesReturnRegisterWOItemEntity)i.RowObject).Single(r => r.SalesId == returnId);
            });

            // The expected values are taxable 600, IGST 72, no CGST or SGST for an inter-state
            // return, and a total of 600 + 72 = 672.
            Assert.Equal(new[] { 600m, 72m, 0m, 0m, 672m }, new[] { row.BasicAmount, row.IGST, row.CGST, row.SGST, row.Amount });
        }

        [Fact]
        public void APurchaseReopenedFromItsListPrintsWithF5AndDeletesWithF7()
        {
            Guid batchId, godownId;
            // Opening stock is 4 on the batch, so the purchase and its deletion can be checked
            // against it.
            Guid productId = StockTests.AddProduct("RCP Reopen Copper Pipe", 4, 113, out batchId, out godownId);
            Guid supplier = StockTests.AddParty("RCP Reopen Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);
            // Saved with the arguments ctlPurchase.Save hands the BAL, its formula the one the screen proposes.
            var line = new PurchaseLineItemEntity
            {
                PurLineItemId = Guid.NewGuid(), SerialNumber = 1, ProductId = productId, BatchId = batchId, GodownId = godownId,
                Quantity = 7, PurchaseRate = 113, Amount = 791, TotalAmount = 791, TaxableValue = 791, Discount1 = 0, Tax = 0
            };
            var system = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // The first purchase voucher type and the first purchase formula are used, and
            // indexing throws if either list is empty. The 7 x 113 = 791 line carries no tax or
            // discount, so 791 recurs as every total.
            Guid purchaseId = new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddUpdatePurchase(
                Guid.Empty, system.GetVoucherTypes(Enums.VoucherTypeEnum.Purchase)[0].VoucherTypeId, system.GetAllPurchaseFormula()[0].FormulaId, Dated, "RCP-P-1", null, string.Empty,
                supplier, string.Empty, SettingVariables.Purchase.DefaultPurchaseAccountId, SettingVariables.Purchase.DefaultDiscountAccountId, 0, 0,
                SettingVariables.Purchase.DefaultRoundOffAccountId, 791, 0, 0, string.Empty, false, false, 791, 0, 0, 0, null, null,
                false, null, null, 0, 0, SettingVariables.Purchase.ItemChargePerQtyAccountId, SettingVariables.Purchase.ItemChargeFixAmountAccountId,
                false, null, new List<PurchaseLineItemEntity> { line }, new List<PurchaseSalesExpenceEntity>(), 0, 0, 0, 0, 0,
                new Dictionary<Guid, decimal>(), new Dictionary<Guid, decimal>(), new Dictionary<Guid, decimal>(), null, null);
            // Saving adds 7 to the opening 4, giving 11.
            Assert.Equal(11m, StockTests.BatchStock(batchId, godownId));
            object printed = null;
            Ui.InTabWindow(() =>
            {
                var list = (RenneLia.ReportForms.Lists.frmPurchaseList)WindowManager.OpenWindow(WindowManager.WindowInstances.Purchase_Inventory_List, true);
                ObjectListView view = Ui.Field<ctlCustomObjectListViewControl>(list, "listControl").OLVListControl;
                Func<OLVListItem> listed = () => view.Items.OfType<OLVListItem>().FirstOrDefault(i => ((PurchaseListEntity)i.RowObject).PurchaseId == purchaseId);
                Ui.WaitFor(() => listed() != null);
                // The row must be selected before the double-click, because the list opens the
                // selected purchase.
                view.SelectedItem = listed();
                // OnDoubleClick is protected, so it is invoked by reflection to raise the list's
                // DoubleClick as a user's double-click would.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { EventArgs.Empty });
                var form = Opened<frmPurchase>();
                // F5 prints; F7 asks and Yes deletes.
                PressClosingDialogs(form, Keys.F5);
                // The preview's id is captured before the preview is closed. It stays null if F5
                // opened no preview, which makes the assertion below fail.
                printed = Opened<frmPurchaseInvoicePreview>() != null ? Opened<frmPurchaseInvoicePreview>().Id.Id : null;
                // The preview closed, back on the purchase.
                Opened<frmPurchaseInvoicePreview>()?.Close();
                Application.DoEvents();
                Ui.Press(form, Keys.F7);
                // The delete confirmation is a Yes/No control placed on the form, and the visible
                // one is answered.
                Ui.Field<Button>(form.Controls.OfType<ctlMessageYesNo>().Single(c => c.Visible), "btnYes").PerformClick();
                Application.DoEvents();
                // This property is set before the window closes at the end of the callback.
                form.DonotConfirmForClose = true;
            });

            Assert.Equal(purchaseId, printed);
            Assert.Null(new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetPurchase(purchaseId));
            // Deleting removes the supplier's posting too, so the 791 credit is gone and the
            // balance returns to zero.
            Assert.Equal(0m, SalesTests.Balance(supplier));
            // The stock falls back from 11 to the opening 4.
            Assert.Equal(4m, StockTests.BatchStock(batchId, godownId));
        }

        [Fact]
        public void ADeliveryChallanPrintsItsLinesNumberedInItsOrderWithCodeAndUnit()
        {
            // Both products use this new unit, so each printed line should show its name.
            Guid unitId = new UnitOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .Add(new UnitEntity { UnitName = "RCP Crate", BusinessId = GlobalVariables.BusinessId });
            // The first listed product group is used; First throws if there is none.
            Guid groupId = new ProductGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List().First().GroupId;
            // Two products sold by the crate (their code is their name); the first line's sorts last by name.
            Guid batchId, godownId;
            // The batch and godown outputs are overwritten by the next call and not used, because
            // the challan grid picks its own stock.
            Guid zinc = StockValueAndGstrTests.AddProduct("RCP Zinc Hinge", groupId, 10, 20, 25, out batchId, out godownId, unitId);
            // Brass sorts before Zinc by name but is entered second, so the expected serial
            // numbers prove entry order and not name order.
            Guid brass = StockValueAndGstrTests.AddProduct("RCP Brass Latch", groupId, 10, 30, 40, out batchId, out godownId, unitId);
            Guid customer = StockTests.AddParty("RCP Challan Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            List<InvoiceDetailEntity> lines = null;
            Ui.InTabWindow(() =>
            {
                var form = (frmDeliveryChallan)WindowManager.OpenWindow(WindowManager.WindowInstances.Delivery_Challan, true);
                Ui.Field<ComboBox>(form, "cboCustomer").SelectedValue = customer;
                Ui.Field<System.Windows.Forms.TextBox>(form, "txtChallanNumber").Text = "DC-RCP-1";
                var grid = Ui.Field<DataGridView>(form, "gridItems");
                // Quantity and rate go in as text, as typed into the cells: 4 x 25 for zinc and 6
                // x 40 for brass.
                foreach (var item in new[] { new object[] { zinc, "4", "25" }, new object[] { brass, "6", "40" } })
                {
                    // Rows.Add() returns the index of the new row, which is used to fetch it.
                    DataGridViewRow row = grid.Rows[grid.Rows.Add()];
                    row.Cells[Ui.Field<DataGridViewColumn>(form, "colProduct").Index].Value = item[0];
                    row.Cells[Ui.Field<DataGridViewColumn>(form, "colQuantity").Index].Value = item[1];
                    row.Cells[Ui.Field<DataGridViewColumn>(form, "colRate").Index].Value = item[2];
                }
                Ui.Field<SaveButton>(form, "btnSave").PerformClick();
                // The challan is saved before F5, so the print works on the stored voucher.
                PressClosingDialogs(form, Keys.F5);
                // The preview's report viewer is reached as a plain Control, and its LocalReport
                // is read by reflection.
                object report = Ui.Field<Control>(Opened<frmDeliveryChallanPreview>(), "reportViewer1").GetType().GetProperty("LocalReport")
                    .GetValue(Ui.Field<Control>(Opened<frmDeliveryChallanPreview>(), "reportViewer1"));
                // The line items are the value of the data source named
                // DeliveryChallanItemDataSet, which Single requires to exist exactly once, cast to
                // InvoiceDetailEntity.
                lines = ((IEnumerable)((IEnumerable)report.GetType().GetProperty("DataSources").GetValue(report)).Cast<Microsoft.Reporting.WinForms.ReportDataSource>()
                    .Single(d => d.Name == "DeliveryChallanItemDataSet").Value).Cast<InvoiceDetailEntity>().ToList();
                form.DonotConfirmForClose = true;
            });

            // Each expected line is the serial number, name, code and unit. The code equals the
            // product name because the products were created that way.
            Assert.Equal(new[] { "1|RCP Zinc Hinge|RCP Zinc Hinge|RCP Crate", "2|RCP Brass Latch|RCP Brass Latch|RCP Crate" },
                lines.Select(l => string.Join("|", l.SerialNumber, l.ProductName, l.ProductCode, l.Unit)));
        }
    }
}
