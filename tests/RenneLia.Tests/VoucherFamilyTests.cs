using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.SqlHelper;
using RenneLia.BAL.UserBAL;
using RenneLia.Common;
using RenneLia.InventoryForms.ChallanForms;
using RenneLia.Menu;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// A delivery challan entered in frmDeliveryChallan and saved as its Save button saves it, read
    /// back with its stock going out of the godown; a challan with no product is refused.
    /// </summary>
    [Collection("program database")]
    public class VoucherFamilyTests
    {
        private static readonly DateTime Dated = new DateTime(2026, 10, 20);

        public VoucherFamilyTests(ProgramDatabase database)
        {
            database.LogIn(Dated);
        }

        /// <summary>
        /// Fills the challan window (customer, its own challan number, then one grid line per product,
        /// quantity and rate), clicks Save and gives back the id the window keeps and the message it showed.
        /// </summary>
        private static object SaveOnChallanWindow(Guid customerId, string number, out string message, params object[][] lines)
        {
            object id = null;
            string shownMessage = null;
            Ui.Run(() =>
            {
                var form = new frmDeliveryChallan();
                form.Show();
                Ui.Field<ComboBox>(form, "cboCustomer").SelectedValue = customerId;
                // The window proposes the same number after every challan (see the report), so each test types its own.
                Ui.Field<TextBox>(form, "txtChallanNumber").Text = number;
                var grid = Ui.Field<DataGridView>(form, "gridItems");
                foreach (object[] line in lines)
                {
                    DataGridViewRow row = grid.Rows[grid.Rows.Add()];
                    row.Cells[Ui.Field<DataGridViewColumn>(form, "colProduct").Index].Value = line[0];
                    row.Cells[Ui.Field<DataGridViewColumn>(form, "colQuantity").Index].Value = line[1];
                    row.Cells[Ui.Field<DataGridViewColumn>(form, "colRate").Index].Value = line[2];
                }
                Ui.Field<RenneLia.CustomControls.SaveButton>(form, "btnSave").PerformClick();
                id = form.Id != null ? form.Id.Id : null;
                shownMessage = Ui.MessageShown(form);
                form.Close();
            });
            message = shownMessage;
            return id;
        }

        [Fact]
        public void ADeliveryChallanIsSavedWithItsLineAndTakesTheStockOut()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("Challan Copper Wire 90m", 12, 800, out batchId, out godownId);
            Guid customer = StockTests.AddParty("Challan Electricals", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);

            string number = "DC-WIRE-" + Guid.NewGuid().ToString("N").Substring(0, 6), message;
            object id = SaveOnChallanWindow(customer, number, out message, new object[] { productId, "5", "1000" });

            Assert.True(id != null, message);
            DeliveryChallanEntity challan = new DeliveryChallanOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .Get(Guid.Parse(id.ToString()));
            Assert.Equal(customer, challan.AccountId);
            Assert.Equal(number, challan.ChallanNumber);
            Assert.Equal(Dated, challan.ChallanDate.Date);
            Assert.Equal(5000m, challan.GrandTotal);
            DeliveryChallanLineItemEntity line = Assert.Single(challan.DeliveryChallanLineItems);
            Assert.Equal(batchId, line.BatchId);
            Assert.Equal(5m, line.Quantity);
            Assert.Equal(7m, StockTests.BatchStock(batchId, godownId));
        }

        [Fact]
        public void AChallanWithNoProductIsRefusedAndNothingIsSaved()
        {
            Guid customer = StockTests.AddParty("Challan Empty Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);

            string message;
            object id = SaveOnChallanWindow(customer, "DC-EMPTY-" + Guid.NewGuid().ToString("N").Substring(0, 6), out message);

            Assert.Null(id);
            Assert.Equal("Enter at least one product.", message);
            Assert.DoesNotContain(new DeliveryChallanOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .List((short)Enums.VoucherTypeEnum.DeliveryChallan), c => c.AccountId == customer);
        }
    }
}
