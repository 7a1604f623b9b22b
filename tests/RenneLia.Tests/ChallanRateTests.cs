/*
 * Checks that choosing a product in the delivery challan grid's new row fills its sales rate, and
 * that the challan saves that rate. The test works the grid through its editing controls as a user
 * would, letting queued events run with Application.DoEvents between steps. It then reads the rate
 * cell and the total label, and reloads the saved challan.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.Common;
using RenneLia.InventoryForms.ChallanForms;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// A product chosen on a new line of the delivery challan window brings its sales rate.
    /// </summary>
    [Collection("program database")]
    public class ChallanRateTests
    {
        public ChallanRateTests(ProgramDatabase database)
        {
            // Logs in on a fixed working date before each test.
            database.LogIn(new DateTime(2026, 10, 23));
        }

        [Fact]
        public void AProductChosenOnANewLineFillsItsSalesRateAndTheChallanSavesIt()
        {
            Guid batchId, godownId;
            StockTests.AddProduct("Rate Challan Soap", 20, 15, out batchId, out godownId);
            Guid customer = StockTests.AddParty("Rate Challan Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            object rate = null, id = null;
            string total = null;
            Ui.InTabWindow(() =>
            {
                var form = (frmDeliveryChallan)WindowManager.OpenWindow(WindowManager.WindowInstances.Delivery_Challan, true);
                Ui.Field<ComboBox>(form, "cboCustomer").SelectedValue = customer;
                Ui.Field<TextBox>(form, "txtChallanNumber").Text = "DC-RATE-" + Guid.NewGuid().ToString("N").Substring(0, 6);
                var grid = Ui.Field<DataGridView>(form, "gridItems");
                // The grid's empty new row, where a fresh line is entered.
                DataGridViewRow row = grid.Rows[grid.NewRowIndex];
                // The product picked in the new line's drop-down, then Tab to the quantity, typed in.
                grid.CurrentCell = row.Cells[Ui.Field<DataGridViewColumn>(form, "colProduct").Index];
                grid.BeginEdit(true);
                // In edit mode the product cell's editor is a ComboBox; selecting the item by its
                // exact text mimics a pick from the list.
                var box = (ComboBox)grid.EditingControl;
                box.SelectedIndex = box.FindStringExact("Rate Challan Soap");
                grid.CurrentCell = row.Cells[Ui.Field<DataGridViewColumn>(form, "colQuantity").Index];
                // Moving to the quantity cell ends the product edit, and DoEvents lets the grid
                // handle the change that fills the rate.
                Application.DoEvents();
                grid.BeginEdit(true);
                grid.EditingControl.Text = "3";
                // EndEdit commits the typed 3, and the second DoEvents lets the total update
                // before it is read.
                grid.EndEdit();
                Application.DoEvents();
                rate = row.Cells[Ui.Field<DataGridViewColumn>(form, "colRate").Index].Value;
                total = Ui.Field<Label>(form, "lblTotal").Text;
                Ui.Field<RenneLia.CustomControls.SaveButton>(form, "btnSave").PerformClick();
                id = form.Id != null ? form.Id.Id : null;
                form.DonotConfirmForClose = true;
            });

            // The product brought a rate of 30, so 3 x 30 = 90. That shows as the total with two
            // decimals and is stored as the grand total.
            Assert.Equal(30m, Convert.ToDecimal(rate));
            Assert.Equal("Total: 90.00", total);
            DeliveryChallanEntity saved = new DeliveryChallanOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).Get((Guid)id);
            Assert.Equal(30m, saved.DeliveryChallanLineItems.Single().SalesRate);
            Assert.Equal(90m, saved.GrandTotal);
        }
    }
}
