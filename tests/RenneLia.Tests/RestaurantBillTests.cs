using System;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.OrderVouchers;
using RenneLia.BAL.SqlHelper;
using RenneLia.Common;
using RenneLia.CustomControls;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.Forms.InventoryForms.Restaurant;
using RenneLia.InventoryForms.SalesForm;
using RenneLia.Order.OrderEntities;
using RenneLia.RestaurantControls;
using RenneLia.SalesUserControls;
using RenneLia.UI;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// A table's order billed through Generate Bill is closed by the saved bill.
    /// </summary>
    [Collection("program database")]
    public class RestaurantBillTests
    {
        public RestaurantBillTests(ProgramDatabase database)
        {
            database.LogIn(new DateTime(2026, 10, 22));
        }

        [Fact]
        public void TheSavedBillMarksTheOrderBilledWithItsSaleAndFreesTheTable()
        {
            Guid batchId, godownId;
            StockTests.AddProduct("Free Table Masala Dosa", 20, 50, out batchId, out godownId);
            var tables = new OrderSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId);
            if (tables.GetRestaurantTableMaster().Count == 0)
                tables.AddRestaurantTableMaster(new RestaurentTableEntity { TableName = "Free Table 1" });

            object orderId = null, saleId = null;
            string tableName = null;
            Ui.InTabWindow(() =>
            {
                Cursor.Position = new System.Drawing.Point(0, 0);
                var form = (frmRestaurant)WindowManager.OpenWindow(WindowManager.WindowInstances.RestaurantEntry, true);
                var tablesControl = Ui.Field<ctlRestaurantTables>(form, "restaurantTablesControl");
                Ui.WaitFor(() => Ui.Field<ctlSearchRestaurantProduct>(tablesControl, "searchRestaurantProduct") != null
                    && Ui.Field<ListView>(Ui.Field<ctlSearchRestaurantProduct>(tablesControl, "searchRestaurantProduct"), "gistListView1").Items.Count > 0);
                var order = Ui.Field<ctlRestaurantOrders>(tablesControl, "restaurantTableOrder");
                var search = Ui.Field<ctlSearchRestaurantProduct>(tablesControl, "searchRestaurantProduct").SearchBox();
                search.Text = "Free Table Masala";
                Ui.Press(search, Keys.Enter);
                var batchQuantity = Ui.Field<ctlSelectBatchQty>(tablesControl, "selectBatchQtyControl");
                Ui.Field<ctlGistTextBox>(batchQuantity, "txtQuantity").Text = "3";
                Ui.Press(Ui.Field<ctlGistTextBox>(batchQuantity, "txtQuantity"), Keys.Enter);
                Ui.Press(Ui.Field<ctlGistTextBox>(batchQuantity, "txtRemarks"), Keys.Enter);

                // Generate Bill, and the bill saved on the sales screen.
                Ui.Field<Button>(order, "saveButton1").PerformClick();
                orderId = order.Id;
                tableName = order.SalesOrderEntity.TableName;
                var sales = UIGlobalVariables.Window.Tabs.Select(t => t.Content).OfType<frmSales>().Single();
                Ui.Field<Button>(Ui.Field<ctlSales>(sales, "ctlSales1"), "btnSave").PerformClick();
                Ui.WaitFor(() => sales.Id != null);
                saleId = sales.Id.Id;
                sales.DonotConfirmForClose = true;
            });

            var orders = new SalesOrderOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            SalesOrderEntity billed = orders.Get(Guid.Parse(orderId.ToString()));
            Assert.Equal((short)Enums.RestaurantTableStatus.Bill_Generated, billed.RestaurantStatus);
            Assert.Equal(Guid.Parse(saleId.ToString()), billed.SalesId);
            Assert.Null(orders.GetRestaurantIncompleteTableOrder(tableName));
        }
    }
}
