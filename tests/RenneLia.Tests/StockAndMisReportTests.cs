/*
 * Builds its own stock by saving products, purchases and sales straight through the BAL classes,
 * then opens the inventory report and MIS screens in the tab window and reads the rows their lists
 * show. Each test does its screen work inside Ui.InTabWindow and copies the rows into locals
 * declared outside it. The asserts run after the window has closed and its thread has ended.
 * Report screens are opened from the menu as new instances and are waited on until their progress
 * bar hides. Private fields and the protected OnKeyDown are reached through reflection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SystemBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.Controls;
using RenneLia.Controls.DashboardControls;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CustomControls;
using RenneLia.Forms.ReportForms.ProductReports;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.MISUserControls.AccountMIS;
using RenneLia.MISUserControls.ProductMIS;
using RenneLia.ReportForms;
using RenneLia.ReportForms.ProductReports;
using RenneLia.Reports.Entities;
using RenneLia.Reports.Entities.InventoryReportEntity;
using RenneLia.Reports.Entities.ListReportEntity;
using RenneLia.Reports.Entities.MISReportEntity;
using RenneLia.Reports.Entities.ReportEntity;
using RenneLia.UI;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The inventory report and MIS screens, opened from the menu in the tab window, on a product
    /// the test buys and sells itself: the stock summary and its product ledger, the product
    /// registers, the batch, expiry and re-order lists, the monthly sales, the product profit and
    /// the dashboard.
    /// </summary>
    [Collection("program database")]
    public class StockAndMisReportTests
    {
        /// <summary>
        /// The working date every test logs in on and every sale is dated. It falls in September,
        /// which is why the monthly tests read the September columns.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 9, 15);

        public StockAndMisReportTests(ProgramDatabase database)
        {
            // xUnit makes a new instance for each test, so the login runs again before every test.
            database.LogIn(Dated);
        }

        /// <summary>
        /// The cash account the tests buy from and sell to for cash, as a cash bill does.
        /// </summary>
        private static Guid Cash
        {
            // The first cash account the BAL returns; First throws when there is none.
            get { return new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetCashAccounts().First().AccountId; }
        }

        /// <summary>
        /// A product with one batch and its opening stock, as ctlProduct saves it with a re-order
        /// level and a batch number and expiry date.
        /// </summary>
        internal static Guid AddBatchProduct(string name, decimal openingQuantity, decimal reorderLevel, string batchNumber, DateTime expiry, out Guid batchId, out Guid godownId)
        {
            // The business's default godown holds the opening batch, and callers pass it on to
            // their purchases and sales.
            godownId = new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetDefaultGodown().GodownId;
            // The product goes in the first group listed; First throws when no group exists.
            Guid groupId = new ProductGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List().First().GroupId;
            Guid productId = Guid.NewGuid();
            // The opening is valued at the purchase rate of 10, so 12 units give 120. That value
            // fills both totals and the batch amount, and it is passed to AddUpdateProduct again.
            decimal amount = openingQuantity * 10;
            var opening = new ProductOpeningEntity
            {
                BusinessId = GlobalVariables.BusinessId,
                IsEstimate = false,
                VoucherTypeId = 7,
                YearId = GlobalVariables.YearId,
                GrandTotal = amount,
                LineItemTotal = amount,
                BatchOpening = new List<ProductBatchOpeningEntity>
                {
                    new ProductBatchOpeningEntity
                    {
                        // The batch carries the caller's number and expiry, which the batch stock
                        // and expiry lists show later; it is bought at 10 and sold at 20.
                        OpeningId = Guid.NewGuid(),
                        ProductId = productId,
                        BatchNumber = batchNumber,
                        ExpDate = expiry,
                        GodownId = godownId,
                        OpeningQuantity = openingQuantity,
                        PurchaseRate = 10,
                        SalesRate = 20,
                        Amount = amount,
                        OpeningDate = GlobalVariables.YearStartDate
                    }
                }
            };
            var products = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // productId is reassigned from the returned value, so callers get the id the product
            // was saved under. reorderLevel is what the re-order list compares the stock with.
            productId = products.AddUpdateProduct(productId, name, name, null, null, null, null, groupId, string.Empty, string.Empty, 0, reorderLevel, true, true, null, null, null,
                0, 0, 0, 0, true, true, false, false, false, 1, null, null, 0, true, true, amount, null, 0, 0, 0, string.Empty, false, 0,
                opening, GlobalVariables.YearStartDate, new List<ProductAliasEntity>());
            // Single throws unless the opening produced exactly one batch; its id is the one
            // Purchase and Sell must be given.
            batchId = products.GetProductBatchOpening(productId).Single().BatchId;
            return productId;
        }

        /// <summary>
        /// An untaxed purchase of one line, with the arguments ctlPurchase.Save hands the BAL.
        /// </summary>
        private static Guid Purchase(Guid supplierId, Guid productId, Guid batchId, Guid godownId, decimal quantity, decimal rate, string number, DateTime dated)
        {
            // With no tax or discount, one figure serves as line amount, taxable value and bill
            // total: 10 at 40 gives 400.
            decimal amount = quantity * rate;
            var line = new PurchaseLineItemEntity
            {
                PurLineItemId = Guid.NewGuid(),
                SerialNumber = 1,
                ProductId = productId,
                BatchId = batchId,
                GodownId = godownId,
                Quantity = quantity,
                PurchaseRate = rate,
                Amount = amount,
                TotalAmount = amount,
                TaxableValue = amount,
                Discount1 = 0,
                Tax = 0
            };
            // Takes the first purchase voucher type the business has set up, and the enum's own
            // value when none is set up.
            short voucherTypeId = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetVoucherTypes(Enums.VoucherTypeEnum.Purchase).Select(s => s.VoucherTypeId).DefaultIfEmpty((short)Enums.VoucherTypeEnum.Purchase).First();
            // A new purchase is saved with Guid.Empty as its id, the default accounts from the
            // purchase settings, and empty expense lists and dictionaries. It returns the saved
            // purchase's id.
            return new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddUpdatePurchase(
                Guid.Empty, voucherTypeId, 0, dated, number, null, string.Empty, supplierId, string.Empty,
                SettingVariables.Purchase.DefaultPurchaseAccountId, SettingVariables.Purchase.DefaultDiscountAccountId, 0, 0,
                SettingVariables.Purchase.DefaultRoundOffAccountId, amount, 0, 0, string.Empty, false, false, amount, 0, 0, 0, null, null,
                false, null, null, 0, 0, SettingVariables.Purchase.ItemChargePerQtyAccountId, SettingVariables.Purchase.ItemChargeFixAmountAccountId,
                false, null, new List<PurchaseLineItemEntity> { line }, new List<PurchaseSalesExpenceEntity>(), 0, 0, 0, 0, 0,
                new Dictionary<Guid, decimal>(), new Dictionary<Guid, decimal>(), new Dictionary<Guid, decimal>(), null, null);
        }

        /// <summary>
        /// An untaxed bill of one line of this class's date, saved as ctlSales' save worker saves one.
        /// </summary>
        private static Guid Sell(Guid customerId, Guid productId, Guid batchId, Guid godownId, decimal quantity, decimal rate)
        {
            // SaleOf builds the bill; its invoice date is then replaced with Dated, so the sale
            // falls on the login date that the reports end on.
            SalesSaveEntity sale = StockTests.SaleOf(customerId, productId, batchId, godownId, quantity, rate);
            sale.invoiceDate = Dated;
            return new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddSales(sale);
        }

        /// <summary>
        /// Opens a screen from the menu, a new one even when an earlier test's is still stored.
        /// </summary>
        private static T Open<T>(WindowManager.WindowInstances instance)
        {
            // The cast throws if the menu entry opens a screen of another type.
            return (T)WindowManager.OpenWindow(instance, true, false, null, true);
        }

        /// <summary>
        /// Opens a report screen from the menu and waits until its rows have loaded.
        /// </summary>
        internal static T OpenReport<T>(WindowManager.WindowInstances instance) where T : BaseReportForm
        {
            var report = Open<T>(instance);
            // One pass of the message loop lets the new screen handle its pending messages before
            // the progress bar is first checked.
            Application.DoEvents();
            // WaitFor pumps messages and answers message boxes and yes/no prompts until the
            // private progress bar is hidden, or throws after its time-out.
            Ui.WaitFor(() => !Ui.Field<NormalProgressBar>(report, "normalProgressBar1").Visible);
            return report;
        }

        /// <summary>
        /// The user types the name into the report's side list and presses Enter; the report loads.
        /// </summary>
        private static void Pick(BaseProductReportForm report, string name)
        {
            // Single throws unless the report holds exactly one side list among its direct
            // children.
            ctlSelectList list = report.Controls.OfType<ctlSelectList>().Single();
            Ui.Field<System.Windows.Forms.TextBox>(list, "txtFilter").Text = name;
            // The filter text is set first and Enter goes to the same box, which is how the list
            // picks the name typed.
            PressEnter(Ui.Field<System.Windows.Forms.TextBox>(list, "txtFilter"));
            Application.DoEvents();
            Ui.WaitFor(() => !Ui.Field<NormalProgressBar>(report, "normalProgressBar1").Visible);
        }

        /// <summary>
        /// The Enter key pressed on the control.
        /// </summary>
        private static void PressEnter(Control control)
        {
            // Invoking the protected, virtual OnKeyDown runs the control's override and its
            // KeyDown handlers without a window message. Unlike Ui.Press, it raises no
            // PreviewKeyDown.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        /// <summary>
        /// The report list of a screen or control (the first one in it).
        /// </summary>
        private static ctlCustomObjectListViewControl ListIn(Control parent)
        {
            // Searches depth-first: a direct child list wins, otherwise each child is searched in
            // order. Returns null when no list is found anywhere below.
            return parent.Controls.OfType<ctlCustomObjectListViewControl>().FirstOrDefault()
                ?? parent.Controls.Cast<Control>().Select(ListIn).FirstOrDefault(l => l != null);
        }

        /// <summary>
        /// The rows the report list shows.
        /// </summary>
        private static List<T> Rows<T>(ctlCustomObjectListViewControl list)
        {
            // Items that are not OLVListItem are skipped; a row object of another type throws
            // InvalidCastException.
            return list.OLVListControl.Items.OfType<OLVListItem>().Select(i => (T)i.RowObject).ToList();
        }

        [Fact]
        public void TheStockSummaryShowsTheClosingStockAndItsLedgerTheRunningStockOfEachMove()
        {
            Guid batchId, godownId;
            // The product opens with 5 in stock, and the purchase, dated five days before the
            // working date, adds 10 inside the summary's dates.
            Guid productId = StockTests.AddProduct("StockMis Summary Green Tea", 5, 40, out batchId, out godownId);
            Purchase(Cash, productId, batchId, godownId, 10, 40, "SMS-P-1", Dated.AddDays(-5));
            Sell(Cash, productId, batchId, godownId, 4, 90);

            ProductStockCustomEntity stock = null;
            List<ProductLedgerReportEntity> ledger = null;
            Ui.InTabWindow(() =>
            {
                var summary = OpenReport<frmProductStockList>(WindowManager.WindowInstances.Product_Stock_Summary);
                // Single throws if the product has no row, or more than one.
                stock = Rows<ProductStockCustomEntity>(summary.ReportListViewControl).Single(r => r.ProductId == productId);

                // Enter on the product's row opens its ledger over the summary's dates.
                summary.ReportListViewControl.OLVListControl.Items.OfType<OLVListItem>().Single(i => i.RowObject == stock).Selected = true;
                // With the product's row selected, Enter on the list opens the ledger in a tab of
                // its own.
                PressEnter(summary.ReportListViewControl.OLVListControl);
                // The ledger is found among the tab window's tabs; Single fails if none, or more
                // than one, is open.
                var productLedger = (frmProductLedger)UIGlobalVariables.Window.Tabs.Select(t => t.Content).OfType<frmProductLedger>().Single();
                // Waits both for the ledger's private row list to be set and for its progress bar
                // to hide before reading its rows.
                Ui.WaitFor(() => Ui.Field<ReadOnlyCollection<ProductLedgerReportEntity>>(productLedger, "lstProductLedger") != null
                    && !Ui.Field<NormalProgressBar>(productLedger, "normalProgressBar1").Visible);
                ledger = Rows<ProductLedgerReportEntity>(productLedger.ListViewObject);
            });

            // 5 opening plus 10 bought less 4 sold leaves 11; at 40 a unit, that is worth 440.
            Assert.Equal(11m, stock.BalanceQuantity);
            Assert.Equal(440m, stock.StockPurchaseValue);
            Assert.Equal(880m, stock.StockSalesValue);
            Assert.All(ledger, r => Assert.Equal(productId, r.ProductId));
            // The rows run opening, purchase, sale, and each row's balance carries the moves
            // before it: 5, then 5 + 10 = 15, then 15 − 4 = 11.
            Assert.Equal(new[] { 5m, 15m, 11m }, ledger.Select(r => r.BalanceQuantity));
            Assert.Equal(10m, ledger[1].InwardQuantity);
            Assert.Equal("SMS-P-1", ledger[1].RefNumber);
            Assert.Equal(4m, ledger[2].OutwardQuantity);
            // Only the date part is compared, whatever time the saved bill's date carries.
            Assert.Equal(Dated, ledger[2].RefDate.Date);
        }

        [Fact]
        public void TheGroupStockSummaryCountsNoStockBoughtAfterItsEndDate()
        {
            // A purchase dated after the working date, the report's end date, as when the user
            // works on an earlier day than the last bill.
            string name = "StockMis Group " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Six hex characters of a new Guid keep the group's name different on each run; Add
            // returns the new group's id.
            Guid groupId = new ProductGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).Add(new ProductGroupEntity { GroupName = name });
            Guid batchId, godownId;
            Guid productId = StockValueAndGstrTests.AddProduct(name + " Kettle", groupId, 5, 40, 60, out batchId, out godownId);
            // Three days after the working date, so past the end of the report's dates.
            Purchase(Cash, productId, batchId, godownId, 10, 40, "SMS-P-G", Dated.AddDays(3));

            RenneLia.Reports.ListView.Entities.ProductGroupSummaryReportEntity group = null;
            Ui.InTabWindow(() =>
            {
                var summary = OpenReport<frmProductGroupStockSummary>(WindowManager.WindowInstances.ProductStockGroupSummary);
                // The report's entity type is written with its namespace in full.
                group = Rows<RenneLia.Reports.ListView.Entities.ProductGroupSummaryReportEntity>(summary.ReportListViewControl).Single(r => r.GroupId == groupId);
            });

            // The opening 5 only, as the group's daily summary over the same dates ends.
            Assert.Equal(new[] { 5m, 5m }, new[] { group.InwardStock, group.ClosingStock });
        }

        [Fact]
        public void TheProductRegisterListsTheSalesOfTheProductAndThePurchaseDetailTheProductsBought()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("StockMis Register Cocoa", 5, 60, out batchId, out godownId);
            Guid supplier = StockTests.AddParty("StockMis Register Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);
            Purchase(supplier, productId, batchId, godownId, 8, 60, "SMS-P-2", Dated.AddDays(-5));
            Sell(Cash, productId, batchId, godownId, 3, 130);

            List<ProductRegisterEntity> sales = null;
            List<ProductPurchaseSalesRegisterEntity> bought = null;
            Ui.InTabWindow(() =>
            {
                // Each register opens with its side list: the product, then the supplier is picked.
                var register = OpenReport<frmProductRegister>(WindowManager.WindowInstances.ProductSalesRegister);
                // Typing the product's name in the side list and pressing Enter loads the
                // product's sales.
                Pick(register, "StockMis Register Cocoa");
                sales = Rows<ProductRegisterEntity>(register.ListViewObject);

                var detail = OpenReport<frmProductPurchaseSalesRegister>(WindowManager.WindowInstances.ProductPurchaseDetail);
                // The purchase detail is filtered by supplier, so it lists the single line bought
                // from this new party.
                Pick(detail, "StockMis Register Supplier");
                bought = Rows<ProductPurchaseSalesRegisterEntity>(detail.ListViewObject);
            });

            // Assert.Single fails if the product has any other sale; 3 at 130 gives 390.
            ProductRegisterEntity sold = Assert.Single(sales);
            Assert.Equal(Dated, sold.Dated.Date);
            // The bill was made out to the cash account, which the register shows by the name
            // Cash.
            Assert.Equal("Cash", sold.AccountName);
            Assert.Equal(3m, sold.Quantity);
            Assert.Equal(390m, sold.Amount);
            // 8 at 60 gives 480.
            ProductPurchaseSalesRegisterEntity line = Assert.Single(bought);
            Assert.Equal("SMS-P-2", line.InvoiceNumber);
            Assert.Equal("StockMis Register Cocoa", line.ProductName);
            Assert.Equal(8m, line.Quantity);
            Assert.Equal(480m, line.Amount);
        }

        [Fact]
        public void TheBatchExpiryAndReorderListsShowTheBatchesAndProductsTheyAreAbout()
        {
            Guid shortBatch, freshBatch, godownId;
            // The first product has 12 in stock against a re-order level of 20, and its batch
            // expires 20 days after the working date.
            Guid shortProduct = AddBatchProduct("StockMis Lists Yogurt", 12, 20, "SMY-1", Dated.AddDays(20), out shortBatch, out godownId);
            // The second product has 12 in stock against a level of 5 and expires after 90 days,
            // so it belongs in neither the expiry list nor the re-order list. The godown is the
            // default one both times, so overwriting godownId changes nothing.
            Guid freshProduct = AddBatchProduct("StockMis Lists Honey", 12, 5, "SMH-1", Dated.AddDays(90), out freshBatch, out godownId);
            // Selling 4 leaves 12 − 4 = 8 in the first product's batch, which is below its level
            // of 20.
            Sell(Cash, shortProduct, shortBatch, godownId, 4, 25);

            List<ProductBatchStockList> batches = null;
            List<ExpiredProductListEntity> expiring = null;
            List<ReorderLevelListEntity> reorder = null;
            Ui.InTabWindow(() =>
            {
                // The three lists open one after another in the same tab window, and each waits
                // for its rows.
                batches = Rows<ProductBatchStockList>(OpenReport<frmBatchStockList>(WindowManager.WindowInstances.ProductBatchStock).ListViewObject);
                expiring = Rows<ExpiredProductListEntity>(OpenReport<frmExpiredStockList>(WindowManager.WindowInstances.ExpiredProductStock).ListViewObject);
                reorder = Rows<ReorderLevelListEntity>(OpenReport<frmReorderStockList>(WindowManager.WindowInstances.ReorderLevelStock).ListViewObject);
            });

            ProductBatchStockList batch = Assert.Single(batches, r => r.ProductId == shortProduct);
            Assert.Equal("SMY-1", batch.BatchNumber);
            Assert.Equal(8m, batch.Stock);
            Assert.Equal(Dated.AddDays(20), batch.ExpDate);
            // Nothing was sold from the second product, so its batch still holds its opening 12.
            Assert.Equal(12m, Assert.Single(batches, r => r.ProductId == freshProduct).Stock);
            // Batches expiring within 30 days of the current date.
            ExpiredProductListEntity expiry = Assert.Single(expiring, r => r.ProductId == shortProduct);
            Assert.Equal("SMY-1", expiry.BatchNumber);
            Assert.Equal(8m, expiry.Stock);
            Assert.DoesNotContain(expiring, r => r.ProductId == freshProduct);
            // Products whose stock is at or below their re-order level.
            ReorderLevelListEntity low = Assert.Single(reorder, r => r.ProductId == shortProduct);
            Assert.Equal(20m, low.ReorderLevel);
            Assert.Equal(8m, low.Stock);
            Assert.DoesNotContain(reorder, r => r.ProductId == freshProduct);
        }

        [Fact]
        public void TheMonthlySalesShowTheMonthsQuantityOfTheProductAndAmountOfTheCustomer()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("StockMis Monthly Almonds", 10, 300, out batchId, out godownId);
            Guid buyer = StockTests.AddParty("StockMis Monthly Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            // The sale of 6 at 650 goes on a new customer's account, so that account's row holds
            // only this bill.
            Sell(buyer, productId, batchId, godownId, 6, 650);

            ProductAgingMISEntity product = null;
            AccountMonthlyClosingMISEntity account = null;
            Ui.InTabWindow(() =>
            {
                var products = Open<frmProductMonthlySales>(WindowManager.WindowInstances.MISProductMonthlySales);
                // The screen has loaded once its private monthly summary and its summary list both
                // hold entries.
                Ui.WaitFor(() => Ui.Field<Dictionary<string, decimal>>(products, "monthlySummary").Count > 0 && Ui.Field<GistListView>(products, "gistListViewSummary").Items.Count > 0);
                product = Rows<ProductAgingMISEntity>(ListIn(products)).Single(r => r.ProductId == productId);

                var accounts = Open<frmAccountMonthlySales>(WindowManager.WindowInstances.MISMonthlySalesSummary);
                Ui.WaitFor(() => Ui.Field<GistListView>(accounts, "gistListViewSummary").Items.Count > 0);
                // Single by account id; the customer was created for this test.
                account = Rows<AccountMonthlyClosingMISEntity>(ListIn(accounts)).Single(r => r.AccountId == buyer);
            });

            // The bill is dated the 15th of September, so the 6 units fall in that month's column.
            Assert.Equal(6m, product.September);
            // The twelve months from April to March add up to 6, so no other month counts the sale
            // as well.
            Assert.Equal(6m, product.April + product.May + product.June + product.July + product.August + product.September
                + product.October + product.November + product.December + product.January + product.February + product.March);
            // 6 at 650 gives 3,900 for the customer in September, with nothing in the months on
            // either side.
            Assert.Equal(3900m, account.September);
            Assert.Equal(0m, account.August + account.October);
        }

        [Fact]
        public void TheProductProfitIsTheSaleValueLessItsPurchaseCost()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("StockMis Profit Cashews", 10, 400, out batchId, out godownId);
            // The two sales come to 2 at 500 and 3 at 600.
            Sell(Cash, productId, batchId, godownId, 2, 500);
            Sell(Cash, productId, batchId, godownId, 3, 600);

            ProductWiseProfitMISEntity profit = null;
            Ui.InTabWindow(() =>
            {
                var report = Open<frmProductProfit>(WindowManager.WindowInstances.MISProductProfit);
                var list = ListIn(report);
                // The list is found once, before the wait, which then lasts until the profit rows
                // are loaded and the list shows items.
                Ui.WaitFor(() => Ui.Field<List<ProductWiseProfitMISEntity>>(report, "lstProductProfit") != null && list.OLVListControl.Items.Count > 0);
                profit = Rows<ProductWiseProfitMISEntity>(list).Single(r => r.ProductId == productId);
            });

            Assert.Equal(5m, profit.SalesQuantity);
            // 1,000 + 1,800 = 2,800 sold; the cost is 5 units at 400, which is 2,000; the profit
            // is 2,800 − 2,000 = 800.
            Assert.Equal(2800m, profit.SalesBasic);
            Assert.Equal(2000m, profit.PurBasic);
            Assert.Equal(800m, profit.ProfitValue);
        }

        [Fact]
        public void TheDashboardAddsTheDaysSaleToItsMonth()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("StockMis Dashboard Pistachio", 10, 700, out batchId, out godownId);

            decimal before = 0, after = 0;
            Ui.InTabWindow(() =>
            {
                var dashboard = Open<frmDashboard>(WindowManager.WindowInstances.Dashboard);
                // The list is inside the private summary control, so it is found by searching that
                // control's children.
                var list = ListIn(Ui.Field<ctlDashboardSummary>(dashboard, "dashboardSummaryControl"));
                // The sales of September in each of the company's years.
                Func<decimal> september = () => Rows<DashboardMonthlySummaryEntity>(list).Where(r => r.Month == "September").Sum(r => r.TotalSalesAmount);
                before = september();
                // The sale is saved on the window's own thread, between the two readings.
                Sell(Cash, productId, batchId, godownId, 2, 1500);
                // The dashboard is reloaded so that the second reading includes the new bill.
                dashboard.RefreshReport();
                after = september();
            });

            // Comparing the difference cancels out September sales left by earlier tests; 2 at
            // 1,500 adds 3,000.
            Assert.Equal(3000m, after - before);
        }
    }
}
