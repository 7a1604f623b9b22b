using System;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.Reports;
using RenneLia.Common;
using RenneLia.InventoryForms.SalesForm;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.SalesUserControls;
using RenneLia.UI;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// A bill of the POS screen (frmPOSSales / ctlPOSSales) keeps its batch's purchase rate and its
    /// product's unit, so the balance sheet values the closing stock as the profit and loss does.
    /// </summary>
    [Collection("program database")]
    public class POSStockValueTests
    {
        private static readonly DateTime Dated = new DateTime(2027, 3, 22);

        public POSStockValueTests(ProgramDatabase database)
        {
            database.LogIn(Dated);
        }

        /// <summary>
        /// The balance sheet's closing stock and profit less the profit and loss's, each as its screen
        /// loads it (the year, the screen's own closing stock method).
        /// </summary>
        private static decimal[] SheetLessProfitAndLoss()
        {
            var sheet = new BalanceSheetReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetBalanceSheet(GlobalVariables.YearStartDate, GlobalVariables.YearEndDate, Enums.ProfitLossCalculationMethodEnum.UnWeighted_Average_Method);
            decimal profit;
            var profitLoss = new ProfitLossReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetProfitLoss(GlobalVariables.YearStartDate, GlobalVariables.YearEndDate, Enums.ProfitLossCalculationMethodEnum.DayBookCA, out profit);
            // The profit and loss shows the closing stock as a credit (negative balance).
            return new[]
            {
                sheet.Where(r => r.GroupName.StartsWith("Closing Stock")).Sum(r => r.Balance) + profitLoss.Where(r => r.GroupName.StartsWith("Closing Stock")).Sum(r => r.Balance),
                sheet.Where(r => r.GroupName == "Profit" || r.GroupName == "Loss").Sum(r => r.Balance) - profit
            };
        }

        [Fact]
        public void APosSaleKeepsThePurchaseRateAndUnitSoTheBalanceSheetsClosingStockIsTheProfitAndLosss()
        {
            decimal[] before = SheetLessProfitAndLoss();
            // A lamp sold by the box, opened and bought at 200, as the unit, product and purchase screens save them.
            Guid unitId = new UnitOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .Add(new UnitEntity { UnitName = "Pos Lamp Box", BusinessId = GlobalVariables.BusinessId });
            Guid batchId, godownId;
            Guid productId = StockValueAndGstrTests.AddProduct("Pos Stock Value Lamp", new ProductGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List().First().GroupId,
                5, 200, 300, out batchId, out godownId, unitId);
            StockValueAndGstrTests.Purchase(productId, batchId, godownId, 10, 200);

            // One lamp scanned on the POS screen and saved (Save & Print).
            object id = null;
            Ui.InTabWindow(() =>
            {
                var form = (frmPOSSales)WindowManager.OpenWindow(WindowManager.WindowInstances.POSSales, true);
                var control = Ui.Field<ctlPOSSales>(form, "salesPOSControl");
                Ui.WaitFor(() => !Ui.Field<System.ComponentModel.BackgroundWorker>(control, "backgroundWorkerDefaultValues").IsBusy);
                Application.DoEvents();
                var code = Ui.Field<Control>(control, "txtProductCode");
                code.Text = "Pos Stock Value";
                Ui.Press(code, Keys.Enter);
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(Ui.Field<Control>(control, "lblSavePrint"), new object[] { EventArgs.Empty });
                id = form.Id != null ? form.Id.Id : null;
            });

            Assert.NotNull(id);
            SalesLineItemEntity sold = Assert.Single(new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetSale(Guid.Parse(id.ToString())).SalesLineItems);
            Assert.Equal(new object[] { productId, 1m, 200m, unitId }, new object[] { sold.ProductId, sold.Quantity, sold.PurchaseRate, sold.UnitId });
            Assert.Equal(before, SheetLessProfitAndLoss());
        }
    }
}
