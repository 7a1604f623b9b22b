using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.Reports;
using RenneLia.Common;
using RenneLia.Common.Settings;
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
            Guid godownId = new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetDefaultGodown().GodownId;
            Guid productId = Guid.NewGuid();
            var opening = new ProductOpeningEntity
            {
                BusinessId = GlobalVariables.BusinessId, VoucherTypeId = 7, YearId = GlobalVariables.YearId, GrandTotal = 1000, LineItemTotal = 1000,
                BatchOpening = new List<ProductBatchOpeningEntity> { new ProductBatchOpeningEntity { OpeningId = Guid.NewGuid(), ProductId = productId, BatchNumber = "-",
                    GodownId = godownId, OpeningQuantity = 5, PurchaseRate = 200, SalesRate = 300, Amount = 1000, OpeningDate = GlobalVariables.YearStartDate } }
            };
            var products = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            productId = products.AddUpdateProduct(productId, "Pos Stock Value Lamp", "Pos Stock Value Lamp", null, unitId, unitId, null,
                new ProductGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List().First().GroupId, string.Empty, string.Empty, 0, 0, true, true, null, null, null,
                0, 0, 0, 0, false, false, false, false, false, 1, null, null, 0, true, true, 1000, null, 0, 0, 0, string.Empty, false, 0,
                opening, GlobalVariables.YearStartDate, new List<ProductAliasEntity>());
            Guid batchId = products.GetProductBatchOpening(productId).Single().BatchId;
            var line = new PurchaseLineItemEntity { PurLineItemId = Guid.NewGuid(), SerialNumber = 1, ProductId = productId, BatchId = batchId, GodownId = godownId,
                Quantity = 10, PurchaseRate = 200, Amount = 2000, TotalAmount = 2000, TaxableValue = 2000 };
            new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddUpdatePurchase(
                Guid.Empty, (short)Enums.VoucherTypeEnum.Purchase, 0, Dated, "PSV-1", null, string.Empty,
                StockTests.AddParty("Pos Lamp Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor), string.Empty,
                SettingVariables.Purchase.DefaultPurchaseAccountId, SettingVariables.Purchase.DefaultDiscountAccountId, 0, 0,
                SettingVariables.Purchase.DefaultRoundOffAccountId, 2000, 0, 0, string.Empty, false, false, 2000, 0, 0, 0, null, null,
                false, null, null, 0, 0, SettingVariables.Purchase.ItemChargePerQtyAccountId, SettingVariables.Purchase.ItemChargeFixAmountAccountId,
                false, null, new List<PurchaseLineItemEntity> { line }, new List<PurchaseSalesExpenceEntity>(), 0, 0, 0, 0, 0,
                new Dictionary<Guid, decimal>(), new Dictionary<Guid, decimal>(), new Dictionary<Guid, decimal>(), null, null);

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
