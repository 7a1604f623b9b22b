/*
 * Checks the figures of the stock and MIS reports, the buyer tiles, the pending bills and the
 * dashboard grids against vouchers the tests save themselves. Local helpers create a product with
 * an opening at the year start, an untaxed purchase and an untaxed sale, most of them paid through
 * the first cash account. Each test then opens its window with Open<T>, waits on a progress bar, a
 * worker or the list's rows, and reads row objects or displayed cell text. Products, parties and
 * makers get random suffixes so each test can find its own rows among those other tests leave
 * behind. Every voucher is dated relative to the login day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.SystemBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.Controls.DashboardControls;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CustomControls;
using RenneLia.Forms.ReportForms.ProductReports;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.MISUserControls.AccountMIS;
using RenneLia.ReportForms;
using RenneLia.Reports.Entities.InventoryReportEntity;
using RenneLia.Reports.Entities.MISReportEntity;
using RenneLia.UI;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The figures of the stock and MIS reports on bills the tests enter in December, the user
    /// logged in late on the 13th: manufacturer stock, defaulters' days, profit margins and the
    /// dashboard's grids.
    /// </summary>
    [Collection("program database")]
    public class ReportFigureTests
    {
        /// <summary>
        /// Every voucher date below is this day shifted by AddDays.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 12, 13);

        /// <summary>
        /// With the login at 22:00, a bill three days earlier is 3 days and 22 hours old, so the
        /// defaulter report's count of whole days should come to 3.
        /// </summary>
        public ReportFigureTests(ProgramDatabase database)
        {
            // The login keeps the time of day, as the login window does with DateTime.Now.
            database.LogIn(Dated.AddHours(22));
        }

        private static Guid Cash
        {
            // A new BAL on every read; First throws if the business has no cash account.
            get { return new RenneLia.BAL.Masters.AccountMastersBAL.AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetCashAccounts().First().AccountId; }
        }

        /// <summary>
        /// A product of the manufacturer with its opening stock at the year's start, as ctlProduct saves one.
        /// </summary>
        private static Guid AddProduct(string name, Guid? maker, decimal openingQuantity, decimal rate, out Guid batchId, out Guid godownId)
        {
            // The default godown, which both the opening batch and every voucher below use.
            godownId = new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetDefaultGodown().GodownId;
            // The first product group is taken; the reports here do not depend on which one it is.
            Guid groupId = new ProductGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List().First().GroupId;
            // The id is made first so the batch opening can name the product; it is then replaced
            // by whatever AddUpdateProduct returns.
            Guid productId = Guid.NewGuid();
            // The totals are quantity × rate, e.g. 20 at 100 gives 2000; the one batch is numbered
            // "-" and sells at twice the purchase rate.
            var opening = new ProductOpeningEntity
            {
                BusinessId = GlobalVariables.BusinessId, IsEstimate = false, VoucherTypeId = 7, YearId = GlobalVariables.YearId,
                GrandTotal = openingQuantity * rate, LineItemTotal = openingQuantity * rate,
                BatchOpening = new List<ProductBatchOpeningEntity>
                {
                    new ProductBatchOpeningEntity
                    {
                        OpeningId = Guid.NewGuid(), ProductId = productId, BatchNumber = "-", GodownId = godownId, OpeningQuantity = openingQuantity,
                        PurchaseRate = rate, SalesRate = rate * 2, Amount = openingQuantity * rate, OpeningDate = GlobalVariables.YearStartDate
                    }
                }
            };
            var products = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            productId = products.AddUpdateProduct(productId, name, name, null, null, null, maker, groupId, string.Empty, string.Empty, 0, 0, true, true, null, null, null,
                0, 0, 0, 0, false, false, false, false, false, 1, null, null, 0, true, true, openingQuantity * rate, null, 0, 0, 0, string.Empty, false, 0,
                opening, GlobalVariables.YearStartDate, new List<ProductAliasEntity>());
            // Single requires the product to have exactly one opening batch, the one made above.
            batchId = products.GetProductBatchOpening(productId).Single().BatchId;
            return productId;
        }

        /// <summary>
        /// An untaxed purchase of one line, with the arguments ctlPurchase.Save hands the BAL.
        /// </summary>
        private static void Purchase(Guid productId, Guid batchId, Guid godownId, decimal quantity, decimal rate, DateTime dated)
        {
            // With no tax and no discount, the amount, taxable value and line total are all
            // quantity × rate, e.g. 15 × 200 = 3000.
            decimal amount = quantity * rate;
            var line = new PurchaseLineItemEntity
            {
                PurLineItemId = Guid.NewGuid(), SerialNumber = 1, ProductId = productId, BatchId = batchId, GodownId = godownId, Quantity = quantity,
                PurchaseRate = rate, Amount = amount, TotalAmount = amount, TaxableValue = amount, Discount1 = 0, Tax = 0
            };
            // Uses the first purchase voucher type the business defines, falling back to the
            // enum's own value when none is listed.
            short voucherTypeId = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetVoucherTypes(Enums.VoucherTypeEnum.Purchase).Select(s => s.VoucherTypeId).DefaultIfEmpty((short)Enums.VoucherTypeEnum.Purchase).First();
            // The bill number is "RF-" plus eight hex characters of a new guid, so each purchase
            // gets a distinct number.
            new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddUpdatePurchase(
                Guid.Empty, voucherTypeId, 0, dated, "RF-" + Guid.NewGuid().ToString("N").Substring(0, 8), null, string.Empty, Cash, string.Empty,
                SettingVariables.Purchase.DefaultPurchaseAccountId, SettingVariables.Purchase.DefaultDiscountAccountId, 0, 0,
                SettingVariables.Purchase.DefaultRoundOffAccountId, amount, 0, 0, string.Empty, false, false, amount, 0, 0, 0, null, null,
                false, null, null, 0, 0, SettingVariables.Purchase.ItemChargePerQtyAccountId, SettingVariables.Purchase.ItemChargeFixAmountAccountId,
                false, null, new List<PurchaseLineItemEntity> { line }, new List<PurchaseSalesExpenceEntity>(), 0, 0, 0, 0, 0,
                new Dictionary<Guid, decimal>(), new Dictionary<Guid, decimal>(), new Dictionary<Guid, decimal>(), null, null);
        }

        /// <summary>
        /// An untaxed bill of one line, saved as ctlSales' save worker saves one.
        /// </summary>
        private static Guid Sell(Guid customerId, Guid productId, Guid batchId, Guid godownId, decimal quantity, decimal rate, DateTime dated)
        {
            // Reuses StockTests.SaleOf for the bill itself and only replaces its date.
            SalesSaveEntity sale = StockTests.SaleOf(customerId, productId, batchId, godownId, quantity, rate);
            sale.invoiceDate = dated;
            return new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddSales(sale);
        }

        private static T Open<T>(WindowManager.WindowInstances instance)
        {
            // The same OpenWindow arguments that the monthly balance test passes.
            return (T)WindowManager.OpenWindow(instance, true, false, null, true);
        }

        private static ctlCustomObjectListViewControl ListIn(Control parent)
        {
            // Depth first: a list held directly by the parent wins; otherwise each child is
            // searched in order, and null comes back when none holds one.
            return parent.Controls.OfType<ctlCustomObjectListViewControl>().FirstOrDefault()
                ?? parent.Controls.Cast<Control>().Select(ListIn).FirstOrDefault(l => l != null);
        }

        /// <summary>
        /// The text the list shows in the named column of the row.
        /// </summary>
        private static string Cell<T>(ctlCustomObjectListViewControl list, Func<T, bool> row, string column)
        {
            // Rows of other types are skipped; Single throws unless exactly one row of type T
            // matches.
            OLVListItem item = list.OLVListControl.Items.OfType<OLVListItem>().Single(i => i.RowObject is T && row((T)i.RowObject));
            // The column is found by name, and its position in the Columns collection is the
            // sub-item index to read.
            return item.SubItems[list.OLVListControl.Columns.ToList().IndexOf(list.OLVListControl.Columns[column])].Text;
        }

        [Fact]
        public void TheManufacturerStockCountsEachOpeningOnceUnderTheProductsManufacturer()
        {
            // A new maker per run, so the row matched by MfgId covers only the two products below.
            Guid maker = new ManufacturerOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .Add(new ManufacturerEntity { MFDName = "RF Maker " + Guid.NewGuid().ToString("N").Substring(0, 6) });
            Guid jarBatch, tiffinBatch, godownId;
            // Openings of 20 jars at 100 and 20 tiffins at 200 give 40 under this maker.
            Guid jar = AddProduct("RF Glass Jar " + maker.ToString("N").Substring(0, 6), maker, 20, 100, out jarBatch, out godownId);
            Guid tiffin = AddProduct("RF Steel Tiffin " + maker.ToString("N").Substring(0, 6), maker, 20, 200, out tiffinBatch, out godownId);
            // 15 + 15 = 30 come in, which is the inward quantity.
            Purchase(jar, jarBatch, godownId, 15, 100, Dated.AddDays(-4));
            Purchase(tiffin, tiffinBatch, godownId, 15, 200, Dated.AddDays(-4));
            // The jar sales of 15 and 10 plus the tiffin sale of 10 give an outward quantity of
            // 35.
            Sell(Cash, jar, jarBatch, godownId, 15, 150, Dated.AddDays(-3));
            Sell(Cash, jar, jarBatch, godownId, 10, 150, Dated.AddDays(-1));
            Sell(Cash, tiffin, tiffinBatch, godownId, 10, 300, Dated.AddDays(-1));

            ManufacturerStockSummaryEntity row = null;
            Ui.InTabWindow(() =>
            {
                var report = Open<frmManufacturerStockSummary>(WindowManager.WindowInstances.MfgStockSummary);
                Application.DoEvents();
                // The list is read once the progress bar has hidden.
                Ui.WaitFor(() => !Ui.Field<NormalProgressBar>(report, "normalProgressBar1").Visible);
                row = report.ReportListViewControl.OLVListControl.Items.OfType<OLVListItem>().Select(i => (ManufacturerStockSummaryEntity)i.RowObject).Single(r => r.MfgId == maker);
            });

            // Balance: 40 + 30 − 35 = 35, with each opening counted once.
            Assert.Equal(40m, row.OpeningQuantity);
            Assert.Equal(30m, row.InwardQuantity);
            Assert.Equal(35m, row.OutwardQuantity);
            Assert.Equal(35m, row.BalanceQuantity);
        }

        [Fact]
        public void TheDefaulterBuyersCountTheWholeDaysSinceTheBill()
        {
            Guid buyer = StockTests.AddParty("RF Defaulter " + Guid.NewGuid().ToString("N").Substring(0, 6), Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            Guid batchId, godownId;
            Guid productId = AddProduct("RF Defaulter Bowl " + buyer.ToString("N").Substring(0, 6), null, 10, 100, out batchId, out godownId);
            // An unpaid bill dated three days before the login day.
            Sell(buyer, productId, batchId, godownId, 2, 150, Dated.AddDays(-3));

            string days = null;
            Ui.InTabWindow(() =>
            {
                var report = Open<frmDefaulterBuyerAccount>(WindowManager.WindowInstances.MISDefaulterBuyerAccount);
                var list = ListIn(report);
                // Waits until the buyer's own row appears, since the report fills its list in the
                // background.
                Ui.WaitFor(() => list.OLVListControl.Items.OfType<OLVListItem>().Any(i => ((Reports.Entities.MISReportEntity.DefaulterAccountEntity)i.RowObject).AccountId == buyer));
                // The text shown in the AbsentDays column, compared as a string below.
                days = Cell<DefaulterAccountEntity>(list, r => r.AccountId == buyer, "AbsentDays");
            });

            Assert.Equal("3", days);
        }

        [Fact]
        public void TheProductProfitShowsTheMarginOfTheSale()
        {
            Guid batchId, godownId;
            // An opening of 10 at 100, so the cost is 100 a piece.
            Guid productId = AddProduct("RF Margin Tray " + Guid.NewGuid().ToString("N").Substring(0, 6), null, 10, 100, out batchId, out godownId);
            // 2 × 125 = 250 sold against a cost of 2 × 100 = 200, so the profit is 50 and the
            // margin is 50 / 250 = 20 %.
            Sell(Cash, productId, batchId, godownId, 2, 125, Dated);

            ProductWiseProfitMISEntity profit = null;
            Ui.InTabWindow(() =>
            {
                var report = Open<RenneLia.MISUserControls.AccountMIS.frmProductProfit>(WindowManager.WindowInstances.MISProductProfit);
                var list = ListIn(report);
                // Waits for both the report's data field and the rows it shows.
                Ui.WaitFor(() => Ui.Field<List<ProductWiseProfitMISEntity>>(report, "lstProductProfit") != null && list.OLVListControl.Items.Count > 0);
                profit = list.OLVListControl.Items.OfType<OLVListItem>().Select(i => (ProductWiseProfitMISEntity)i.RowObject).Single(r => r.ProductId == productId);
            });

            Assert.Equal(50m, profit.ProfitValue);
            Assert.Equal(20m, profit.ProfitMargin);
        }

        [Fact]
        public void TheBuyerCategorizationTilesShowTheirFigures()
        {
            Guid buyer = StockTests.AddParty("RF Occasional " + Guid.NewGuid().ToString("N").Substring(0, 6), Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            Guid batchId, godownId;
            Guid productId = AddProduct("RF Occasional Cup " + buyer.ToString("N").Substring(0, 6), null, 10, 100, out batchId, out godownId);
            // An Occasional buyer: one bill of 3,000 for 6 pieces.
            Sell(buyer, productId, batchId, godownId, 6, 500, Dated);

            string count = null;
            int inked = 0;
            Ui.InTabWindow(() =>
            {
                var report = Open<Control>(WindowManager.WindowInstances.MISBuyerCategorization);
                // The tile titled Occasional; Single throws if the flow panel is missing or
                // duplicated, or if two tiles share that title.
                var tile = report.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<ctlBuyerCategorization>().Single(t => Ui.Field<Label>(t, "lblLabel").Text == "Occasional");
                // The tile loads in a background worker, so its figure is read only after the
                // worker is no longer busy.
                Ui.WaitFor(() => !Ui.Field<System.ComponentModel.BackgroundWorker>(tile, "loadWorker").IsBusy);
                // Lets the worker's completion run on the UI thread, which is where the label's
                // text gets set.
                Application.DoEvents();
                var figure = Ui.Field<CustomLinkLabel>(tile, "lblBuyerCount");
                count = figure.Text;
                // The figure as the tile paints it: its text in the link colour within the label.
                using (var image = new System.Drawing.Bitmap(figure.Width, figure.Height))
                {
                    // Paints the label into a new 32-bit ARGB bitmap, which starts fully
                    // transparent, so only the pixels the paint touches are opaque.
                    using (var graphics = System.Drawing.Graphics.FromImage(image))
                        typeof(Control).GetMethod("OnPaint", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Invoke(figure, new object[] { new PaintEventArgs(graphics, figure.ClientRectangle) });
                    // Counts the opaque pixels darker than 0.5 brightness; a count of zero would
                    // mean the figure drew nothing visible.
                    for (int x = 0; x < image.Width; x++)
                        for (int y = 0; y < image.Height; y++)
                            inked += image.GetPixel(x, y).A > 0 && image.GetPixel(x, y).GetBrightness() < 0.5 ? 1 : 0;
                }
            });

            // At least one rather than exactly one, because buyers from other tests may fall in
            // the same category.
            Assert.True(int.Parse(count) >= 1);
            Assert.NotEqual(0, inked);
        }

        [Fact]
        public void ACustomersCreditDaysTypedOnItsScreenPutTheBillsDueDateAfterThem()
        {
            string name = "RF Credit " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid groupId = new RenneLia.BAL.Masters.AccountMastersBAL.AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetAccountGroupBySystemDefinedId(Enums.AccountGroupSystemIdEnum.SundryDebtors).GroupId;
            object id = null;
            string message = null;
            Ui.Run(() =>
            {
                // Built directly for Sundry Debtors rather than through WindowManager.
                var form = new RenneLia.AccountForms.frmAccount(Enums.AccountTypeEnum.SundryDebtors);
                form.Show();
                var control = Ui.Field<RenneLia.AccountControls.ctlAccount>(form, "ctlAccount1");
                var currency = Ui.Field<ctlGistTextBox>(control, "txtCurrency");
                // The typed entries below pick from the currency list, which must have loaded
                // first.
                Ui.WaitFor(() => currency.ListviewControl != null);
                Ui.Field<ctlGistTextBox>(control, "txtAccountName").Text = name;
                // The group's text and id are both set directly, without a pick from its list.
                Ui.Field<ctlGistTextBox>(control, "txtGroupName").Text = "Sundry Debtors";
                Ui.Field<ctlGistTextBox>(control, "txtGroupName").SelectedId = groupId;
                Ui.Field<ctlGistTextBox>(control, "txtAddress1").Text = "3 Market Road";
                Ui.Field<ctlGistTextBox>(control, "txtPhone1").Text = "020 5550 4321";
                Ui.Field<ctlGistTextBox>(control, "txtPhone2").Text = "98220 12345";
                Ui.Field<ctlGistTextBox>(control, "txtOpeningBalance").Text = "0";
                currency.Focus();
                // The text is typed and then Enter takes the matching item, as a user would pick
                // it.
                Ui.TypeInto(currency, "Indian");
                Ui.Press(currency, Keys.Enter);
                var dealer = Ui.Field<ctlGistTextBox>(control, "txtDealerType");
                dealer.Focus();
                Ui.TypeInto(dealer, "Unregis");
                Ui.Press(dealer, Keys.Enter);
                // The user types 15 into the credit days and moves on.
                var days = Ui.Field<ctlGistTextBox>(control, "txtCreditDays");
                // Focus then moves on to the next box, so the credit days box sees its leave
                // before the save runs.
                days.Focus();
                Ui.TypeInto(days, "15");
                Ui.Field<ctlGistTextBox>(control, "txtChargesAfterDue").Focus();
                // Processes the focus change before the save click.
                Application.DoEvents();
                Ui.Field<Button>(control, "btnSave").PerformClick();
                Application.DoEvents();
                // The Id stays null when the save fails; the message the form showed then becomes
                // the assertion's text.
                id = form.Id != null ? form.Id.Id : null;
                message = Ui.MessageShown(form);
                // Skips the close confirmation, so Close does not wait on a dialog.
                form.DonotConfirmForClose = true;
                form.Close();
            });
            Assert.True(id != null, message);
            Guid customer = Guid.Parse(id.ToString());
            Guid batchId, godownId;
            Guid productId = AddProduct("RF Credit Plate " + customer.ToString("N").Substring(0, 6), null, 10, 100, out batchId, out godownId);
            // Bill dated three days before the login day.
            Sell(customer, productId, batchId, godownId, 2, 150, Dated.AddDays(-3));

            // Pending bills from the year start to the login day; Single expects the one bill of
            // this new customer.
            var bill = new RenneLia.BAL.Reports.PendingBillsReport(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetPendingBillByDueDays(GlobalVariables.YearStartDate, Dated).Single(b => b.AccountId == customer);
            // 15 credit days after a bill three days back puts the due date 15 − 3 = 12 days after
            // the login day.
            Assert.Equal(Dated.AddDays(12), bill.DueDate);
        }

        [Fact]
        public void TheDashboardsGridsShowTheirColumns()
        {
            List<ctlCustomObjectListViewControl> lists = null;
            string sales = null;
            Ui.InTabWindow(() =>
            {
                var dashboard = Open<frmDashboard>(WindowManager.WindowInstances.Dashboard);
                // ListIn finds the grid inside each named dashboard control; if a control holds
                // none, the null fails the column check below.
                lists = new[] { "dashboardSummaryControl", "dashboardStateWiseSalesControl", "dashboardStateWiseMonthlySales", "dashboardTopProducts", "dashboardProductsNotSellingControl" }
                    .Select(name => ListIn(Ui.Field<Control>(dashboard, name))).ToList();
                // The monthly summary's sales column shows each month's sales.
                var month = (Reports.Entities.ReportEntity.DashboardMonthlySummaryEntity)lists[0].OLVListControl.Items.OfType<OLVListItem>().First(i => ((Reports.Entities.ReportEntity.DashboardMonthlySummaryEntity)i.RowObject).TotalSalesAmount > 0).RowObject;
                sales = Cell<Reports.Entities.ReportEntity.DashboardMonthlySummaryEntity>(lists[0], r => r == month, "TotalSalesAmount");
                // The displayed text must equal the decimal's plain ToString, with no other format
                // applied to the figure.
                Assert.Equal(month.TotalSalesAmount.ToString(), sales);
            });

            // Every grid must have been given its columns.
            Assert.All(lists, l => Assert.NotEqual(0, l.OLVListControl.Columns.Count));
            Assert.NotNull(sales);
        }
    }
}
