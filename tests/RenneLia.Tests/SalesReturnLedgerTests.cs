/*
 * Enters returns and purchases through the real forms and checks what they post and what they
 * warn. The first test sells through StockTests and returns one jar through
 * PurchaseReturnGstTests.ReturnOne. It returns two more on the sales return screen by typing and
 * pressing Enter, then loads the product's inventory day book and reads its rows. It also reads
 * the ledger rows straight from the data entity to check their unit. The second test opens the
 * purchase screen once per supplier, accepts the supplier's details and records any message the
 * form showed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using InventoryControls.Purchase;
using InventoryControls.SalesReturnControls;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SystemBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.Forms.ReportForms.ProductReports;
using RenneLia.InventoryForms.Purchase;
using RenneLia.InventoryForms.SalesForms;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Reports.Entities.InventoryReportEntity;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// A sales or purchase return entered on its screen posts its product ledger rows with the line
    /// amount and the product's unit, as a sale does, and a purchase from a supplier of another state warns only when the supplier
    /// is unregistered.
    /// </summary>
    [Collection("program database")]
    public class SalesReturnLedgerTests
    {
        /// <summary>
        /// The login date for every test in this class.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 10, 21);

        public SalesReturnLedgerTests(ProgramDatabase database)
        {
            database.LogIn(Dated);
        }

        [Fact]
        public void SalesAndPurchaseReturnsEnteredOnTheirScreensShowTheirAmountsInTheInventoryDayBookAsTheSaleDoes()
        {
            // A unit of its own, so a matching UnitId on the ledger rows can only have come from
            // this product.
            Guid unitId = new UnitOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .Add(new UnitEntity { UnitName = "Return Ledger Jar", BusinessId = GlobalVariables.BusinessId });
            Guid batchId, godownId;
            // The product goes into the first product group, with its own batch, its own godown
            // and the new unit.
            Guid productId = StockValueAndGstrTests.AddProduct("Return Ledger Honey Jar", new ProductGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List().First().GroupId,
                10, 300, 500, out batchId, out godownId, unitId);
            Guid customer = StockTests.AddParty("Return Ledger Honey Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            // 3 sold at 500, which gives an outward row of 1500.
            StockTests.Sell(customer, productId, batchId, godownId, 3, 500);
            // One jar sent back to its supplier on the purchase return screen, at its purchase rate.
            StockTests.AddParty("Return Ledger Honey Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);
            // A random suffix keeps the return number from repeating between runs.
            PurchaseReturnGstTests.ReturnOne("PRL-" + Guid.NewGuid().ToString("N").Substring(0, 6), "Return Ledger Honey Sup", "Return Ledger Honey", "HJ-1", Dated);

            List<InventoryDayBookEntity> rows = null;
            Ui.InTabWindow(() =>
            {
                // Two jars returned on the sales return screen: customer and product picked from
                // their lists, the quantity typed, then Save.
                var form = new frmSalesReturn();
                form.Show();
                var control = Ui.Field<ctlSalesReturn>(form, "salesReturnControl");
                var buyers = Ui.Field<GistListViewWithActionBar>(control, "listViewBuyer");
                // Waits for the buyer list to hold the customer before typing. Each item's Tag
                // carries the party id.
                Ui.WaitFor(() => buyers.Items.Cast<ListViewItem>().Any(i => i.Tag != null && i.Tag.ToString() == customer.ToString()));
                var txtBuyer = Ui.Field<ctlGistTextBox>(control, "txtBuyer");
                // The return gets a unique number of its own.
                Ui.Field<ctlGistTextBox>(control, "txtInvoiceNumber").Text = "SRL-" + Guid.NewGuid().ToString("N").Substring(0, 6);
                txtBuyer.Focus();
                Ui.TypeInto(txtBuyer, "Return Ledger Honey Cus");
                // Enter accepts the match. The balance label turning visible shows the customer
                // has been loaded.
                Ui.Press(txtBuyer, Keys.Enter);
                var balance = Ui.Field<Control>(control, "lblBalance");
                Ui.WaitFor(() => balance.Visible);
                // The first grid row's Product and Quantity cells are filled through their cell
                // controls, as a user would type them.
                GridRow row = Ui.Field<GistGrid>(control, "grid").Rows[0];
                var product = row.Cells["Product"].CellObject;
                var quantity = row.Cells["Quantity"].CellObject;
                product.Focus();
                Ui.TypeInto(product, "Return Ledger Honey");
                Ui.Press(product, Keys.Enter);
                Ui.TypeInto(quantity, "2");
                Ui.Press(quantity, Keys.Enter);
                // Saves. The form's Id being set marks the return as stored.
                Ui.Field<Button>(control, "btnSave").PerformClick();
                Ui.WaitFor(() => form.Id != null);
                form.DonotConfirmForClose = true;
                form.Close();

                // The inventory day book of the product, as Reports opens it.
                var dayBook = (frmInventoryDayBook)WindowManager.OpenWindow(WindowManager.WindowInstances.InventoryDayBook, true, false, false, true);
                dayBook.LoadInventoryDayBook(productId, "Return Ledger Honey Jar", GlobalVariables.YearStartDate, Dated);
                // Lets the load begin. The progress bar hiding marks the rows as loaded.
                Application.DoEvents();
                Ui.WaitFor(() => !Ui.Field<NormalProgressBar>(dayBook, "normalProgressBar1").Visible);
                // The list view's row objects are the day book entries.
                rows = dayBook.ReportListViewControl.OLVListControl.Items.OfType<OLVListItem>().Select(i => i.RowObject).OfType<InventoryDayBookEntity>().ToList();
            });

            // The sale's row carries its 3 x 500, the sales return's its 2 x 500, the purchase return's its 1 x 300.
            Assert.Equal(1500m, rows.Single(r => r.OutwardQuantity == 3).Amount);
            // Each row is picked by its quantity, so the three quantities must stay distinct or
            // Single throws. The sales return's row is 2 x 500 = 1000.
            Assert.Equal(1000m, rows.Single(r => r.InwardQuantity == 2).Amount);
            // 1 x 300 = 300: the purchase return is valued at its purchase rate, not the sale
            // rate.
            Assert.Equal(300m, rows.Single(r => r.OutwardQuantity == 1).Amount);
            // The returns' ledger rows have the product's unit, as the sale's has.
            var returns = new SalesReturnOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // The data entity is opened for the reads of ProductLedgers and disposed after them.
            using (returns.InitDataEntity())
            {
                // Inward 2 is the sales return's ledger row and outward 1 is the purchase
                // return's; both must carry the new unit.
                Assert.Equal(unitId, returns.DataEntity.ProductLedgers.Single(w => w.ProductId == productId && w.InwardQuantity == 2).UnitId);
                Assert.Equal(unitId, returns.DataEntity.ProductLedgers.Single(w => w.ProductId == productId && w.OutwardQuantity == 1).UnitId);
            }
        }

        [Fact]
        public void APurchaseFromASupplierInAnotherStateWarnsOnlyWhenTheSupplierIsUnregistered()
        {
            // The first Indian state other than the business's own, so a purchase from either
            // supplier is interstate.
            int otherState = new StateMasterBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetStates((short)Enums.CountryIdEnum.India)
                .First(s => s.StateId != SettingVariables.Business.StateId).StateId;
            // Both suppliers have an empty GSTIN and differ only in dealer type, so any difference
            // in the warning comes from the dealer type.
            Guid registered = StockTests.AddParty("Return Ledger Registered Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor, otherState, string.Empty, Enums.DealerTaxTypeEnum.RegisteredDealer);
            Guid unregistered = StockTests.AddParty("Return Ledger Unregistered Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor, otherState, string.Empty, Enums.DealerTaxTypeEnum.UnregisteredDealer);

            var shown = new List<string>();
            Ui.Run(() =>
            {
                // Registered first, unregistered second, so shown[0] and shown[1] follow this
                // order.
                foreach (Guid supplier in new[] { registered, unregistered })
                {
                    // The supplier picked from the purchase screen's list and its address accepted.
                    var form = new frmPurchase();
                    form.Show();
                    var control = Ui.Field<ctlPurchase>(form, "purchaseControl");
                    // Waits until the supplier list includes this supplier, matched by the id in
                    // each item's Tag.
                    Ui.WaitFor(() => control.ListViewCtl.Items.Cast<ListViewItem>().Any(i => i.Tag != null && i.Tag.ToString() == supplier.ToString()));
                    var txtSupplier = Ui.Field<ctlGistTextBox>(control, "txtSupplier");
                    txtSupplier.Focus();
                    // The typed text tells the two suppliers apart; neither text is a prefix of
                    // the other.
                    Ui.TypeInto(txtSupplier, supplier == registered ? "Return Ledger Registered" : "Return Ledger Unregistered");
                    Ui.Press(txtSupplier, Keys.Enter);
                    var balance = Ui.Field<Control>(control, "lblBalance");
                    // A label starting with Balance shows the supplier has been loaded.
                    Ui.WaitFor(() => balance.Text.StartsWith("Balance"));
                    // Done on the supplier details panel. DoEvents then lets any message it raises
                    // appear before the message is read.
                    Ui.Field<Button>(Ui.Field<Control>(control, "supplierDetailsControl"), "btnDone").PerformClick();
                    Application.DoEvents();
                    // Records the form's message, which may be none for the registered supplier.
                    shown.Add(Ui.MessageShown(form));
                    form.DonotConfirmForClose = true;
                    form.Close();
                }
            });

            // The registered supplier may show no message or some other one, but none starting
            // with INVALID. The message itself is the failure text.
            Assert.False(shown[0] != null && shown[0].StartsWith("INVALID"), shown[0]);
            Assert.Equal("INVALID !! Interstate purchase from un-registered supplier.", shown[1]);
        }

    }
}
