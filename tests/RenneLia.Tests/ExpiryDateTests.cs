/*
 * Tests that expiry dates typed in the product window's opening-stock grid and in the batch window
 * are saved with the right day, and that the batch picker hands back a batch's expiry and
 * manufacturing dates. Each test drives real forms through the Ui helpers on a tab window or UI
 * run, then reads the result back through the business-layer classes rather than the screen. The
 * tests change the static SettingVariables and use the GlobalVariables that log-in fills, so every
 * test relies on the constructor's log-in having run first.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using InventoryControls;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CommonUserControls;
using RenneLia.CustomControls;
using RenneLia.InventoryForms;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Reports.OnScreen.BAL.ProductReports;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// Expiry dates typed on the product screen's opening-stock grid and on the batch screen (the
    /// product screen's Manage Batch, or Masters > Product Batch).
    /// </summary>
    [Collection("program database")]
    public class ExpiryDateTests
    {
        /// <summary>
        /// Log-in date for every test; the first test's expiry of 30-11-2026 is 20 days after it,
        /// so it falls inside the 30-day look-ahead that test asks the expiring report for.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 11, 10);

        /// <summary>
        /// xUnit builds a new instance for each test, so the log-in runs again before every test
        /// against the shared collection database.
        /// </summary>
        public ExpiryDateTests(ProgramDatabase database)
        {
            database.LogIn(Dated);
        }

        /// <summary>
        /// Focus comes first so the typed keys reach this box, and Enter then ends the entry as a
        /// user would.
        /// </summary>
        private static void TypeAndEnter(ctlGistTextBox box, string text)
        {
            box.Focus();
            Ui.TypeInto(box, text);
            Ui.Press(box, Keys.Enter);
        }

        [Fact]
        public void AnExpiryDateTypedInTheOpeningStockGridListsTheBatchAsExpiring()
        {
            // The business keeps batches with expiry dates (the next log-in reads the settings back).
            SettingVariables.Product.IsBatchAllowed = true;
            // Both settings are set before the product window opens, so the window is built with
            // its batch and expiry columns.
            SettingVariables.Product.IsExpiryDateAllowed = true;
            string name = "Expiry Grid Cough Syrup";
            // Any existing group will do; the unit is added new so its id is known for SelectData
            // below.
            ProductGroupEntity group = new ProductGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List().First();
            Guid unit = new UnitOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).Add(new UnitEntity { UnitName = "Expiry Bottle" });
            object id = null;
            string message = null;
            Ui.InTabWindow(() =>
            {
                var form = (frmProduct)WindowManager.OpenWindow(WindowManager.WindowInstances.Product, true, false);
                var control = Ui.Field<ctlProduct>(form, "ctlproduct");
                // Lets the control finish loading before its fields are filled.
                Application.DoEvents();
                Ui.Field<ctlGistTextBox>(control, "txtProductName").Text = name;
                Ui.Field<ctlGistTextBox>(control, "txtGroupName").SelectData(group.GroupId, group.GroupName);
                Ui.Field<ctlGistTextBox>(control, "txtUnit").SelectData(unit, "Expiry Bottle");
                // Each tax-type box gets its text and its id, since SelectedId is what a saved
                // choice carries.
                foreach (string box in new[] { "txtPurTaxType", "txtSalesTaxType" })
                {
                    Ui.Field<ctlGistTextBox>(control, box).Text = "Taxable";
                    Ui.Field<ctlGistTextBox>(control, box).SelectedId = (short)1;
                }
                // Cells are filled left to right in the first grid row; the dates are typed as
                // day-month-year, so 30-11-2026 is 30 November.
                GridRow row = Ui.Field<GistGrid>(control, "batchGrid").Rows[0];
                TypeAndEnter(row.Cells["Batch"].CellObject, "EXG1");
                TypeAndEnter(row.Cells["Exp.Dt."].CellObject, "30-11-2026");
                TypeAndEnter(row.Cells["Opening Stock"].CellObject, "6");
                TypeAndEnter(row.Cells["Pur. Rate"].CellObject, "40");
                TypeAndEnter(row.Cells["Sales Rate"].CellObject, "60");
                TypeAndEnter(row.Cells["Opening Date"].CellObject, "15-04-2026");
                // The handler is attached before Save so the new product's id is caught; if the
                // save fails, id stays null.
                control.SaveAccountEvent += (s, e) => id = e.Id;
                Ui.Field<Button>(control, "btnSave").PerformClick();
                Application.DoEvents();
                // The message left on the form becomes the failure text of the assertion below.
                message = Ui.MessageShown(form);
                // Stops the form from asking to confirm the close.
                form.DonotConfirmForClose = true;
                form.Close();
            });
            Assert.True(id != null, message);
            // Lists batches expiring up to 30 days after the current date; Assert.Single then
            // requires exactly one row for the new product.
            var expiring = new ProductListReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetExpiredProductList(GlobalVariables.CurrentDate.AddDays(30));
            var batch = Assert.Single(expiring, r => r.ProductId == Guid.Parse(id.ToString()));
            Assert.Equal("EXG1", batch.BatchNumber);
            Assert.Equal(new DateTime(2026, 11, 30), batch.ExpDate);
            Assert.Equal(6m, batch.Stock);
            // The opening date typed beside it keeps its day.
            Assert.Equal(new DateTime(2026, 4, 15), new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetProductBatchOpening(batch.ProductId).Single().OpeningDate);
        }

        [Fact]
        public void AMonthAndYearTypedOnTheBatchScreenIsThatMonth()
        {
            string name = "Expiry Batch Eye Drops";
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct(name, 0, 30, out batchId, out godownId);
            Ui.InTabWindow(() =>
            {
                var form = (frmProductBatch)WindowManager.OpenWindow(WindowManager.WindowInstances.ProductBatch, true, false);
                var control = Ui.Field<ctlBatchMaster>(form, "batchControl");
                Application.DoEvents();
                Ui.Field<ctlGistTextBox>(control, "txtProductName").SelectData(productId, name);
                Ui.Field<ctlGistTextBox>(control, "txtBatchNumber").Text = "EXB-1";
                // A month and year alone; the assertion expects it stored as the first day of that
                // month, 1 November 2026.
                Ui.Field<ctlGistTextBox>(control, "txtExpDate").Text = "11/26";
                Ui.Field<Button>(control, "btnSave").PerformClick();
                Application.DoEvents();
                form.DonotConfirmForClose = true;
                form.Close();
            });
            // Single fails if the save wrote no batch or more than one batch under this number.
            ProductBatchEntity batch = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetProductAllBatches(productId).Single(b => b.BatchNumber == "EXB-1");
            Assert.Equal(new DateTime(2026, 11, 1), batch.ExpDate);
        }

        [Fact]
        public void ABatchPickedWithItsMfgDateShownKeepsItsExpiryDate()
        {
            // The business keeps batches with expiry dates and shows their manufacturing dates.
            SettingVariables.Product.IsBatchAllowed = true;
            SettingVariables.Product.IsExpiryDateAllowed = true;
            // With ShowMfd on, the picker has the manufacturing date to show beside the expiry.
            SettingVariables.Product.ShowMfd = true;
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("Expiry Pick Tonic", 5, 30, out batchId, out godownId);
            var products = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // Gives the batch an expiry of 31 March 2027 and a manufacturing date of 1 March 2026
            // before the picker loads it.
            products.AddUpdateBatch(productId, batchId, "EXP-1", new DateTime(2027, 3, 31), new DateTime(2026, 3, 1), null, null, 30, 60, 30, 60, null, null, 0, 0, string.Empty, true, true);
            ProductEntity product = products.GetProduct(productId);
            // These options are set only on the entity handed to the picker, not saved.
            product.ProductOption.MaintainBatch = true;
            product.ProductOption.ShowExpiry = true;
            SelectedBatchAddionalInfo picked = null;
            Ui.Run(() =>
            {
                var form = new BaseWindow();
                var control = new ctlBatchSelect();
                form.Controls.Add(control);
                form.Show();
                control.LoadBatch(product, 0, new SelectedBatchAddionalInfo(), false);
                // Subscribed before Done is pressed, so the picked batch's additional info is
                // caught.
                control.SelectBatchEvent += (s, e) => picked = (SelectedBatchAddionalInfo)e.AdditionalInfo;
                // Selecting the first row stands for the user's pick of the only batch shown.
                Ui.Field<ListView>(control, "customListView1").Items[0].Selected = true;
                Ui.Field<Button>(control, "btnDone").PerformClick();
                form.DonotConfirmForClose = true;
                form.Close();
            });
            // Both dates must come through the pick unchanged.
            Assert.Equal(new DateTime(2027, 3, 31), picked.ExpDate);
            Assert.Equal(new DateTime(2026, 3, 1), picked.MfgDate);
        }
    }
}
