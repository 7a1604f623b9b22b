/*
 * Saves products, purchases and taxed sales in the shared test database, then reads them back
 * through report screens and the GSTR-1 export to check what those show. The stock group, group
 * daily, product daily and stock summary reports are opened from the menu inside a tab window and
 * read through Load. The buyer categorization tile is read once its worker finishes. The GSTR-1
 * export runs against a workbook built here, and its sheets and JSON are read back. The helpers
 * use GlobalVariables set by the constructor's log-in, reuse StockTests' party and sale builders,
 * and take a fresh Tag so each name and bill number is new.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using ClosedXML.Excel;
using LorraDor.GSTR.Entitties;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SqlHelper;
using RenneLia.BAL.SystemBAL;
using RenneLia.BusinessEntities;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CustomControls;
using RenneLia.Forms.ReportForms.ProductReports;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.MISUserControls.AccountMIS;
using RenneLia.Reports.Entities;
using RenneLia.Reports.Entities.MISReportEntity;
using RenneLia.Reports.ListView.Entities;
using RenneLia.Utility.ImportExportData.Classes.GSTROperations;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// Bills of March 2027: the group and daily stock reports value the closing stock as the stock
    /// summary does, the Never buyers are the buyers with no sale, and the GSTR-1 export writes
    /// the place of supply as its state code and name.
    /// </summary>
    [Collection("program database")]
    public class StockValueAndGstrTests
    {
        /// <summary>
        /// Purchases are dated Bought and sales Sold, the next day, so the daily reports give one
        /// row per day: the first after the purchases and the second after the sales.
        /// </summary>
        private static readonly DateTime Bought = new DateTime(2027, 3, 8);
        private static readonly DateTime Sold = new DateTime(2027, 3, 9);

        /// <summary>
        /// Kept for the business id that the GSTR-1 test updates and exports.
        /// </summary>
        private readonly ProgramDatabase database;

        public StockValueAndGstrTests(ProgramDatabase database)
        {
            this.database = database;
            // Logs in on the sale date, the last day the daily reports are run to.
            database.LogIn(Sold);
        }

        /// <summary>
        /// Six hex digits from a new Guid written without hyphens, appended to names and numbers to
        /// keep them apart from other records in the shared database.
        /// </summary>
        private static string Tag()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        /// <summary>
        /// A product of the group (and of the unit, when given) with its opening stock in one batch,
        /// as ctlProduct saves one.
        /// </summary>
        internal static Guid AddProduct(string name, Guid groupId, decimal openingQuantity, decimal purchaseRate, decimal salesRate, out Guid batchId, out Guid godownId, Guid? unitId = null)
        {
            // The same default godown lookup as StockTests.AddProduct, so all products of a test
            // share one godown id.
            godownId = new RenneLia.BAL.Master.InventoryMastersBAL.GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetDefaultGodown().GodownId;
            Guid productId = Guid.NewGuid();
            // The opening's totals are quantity times purchase rate, e.g. 2 x 500 = 1000 for the
            // kettle, and the batch keeps the sales rate given, 750 for the kettle, which the
            // sales values below are checked against.
            var opening = new ProductOpeningEntity
            {
                BusinessId = GlobalVariables.BusinessId, IsEstimate = false, VoucherTypeId = 7, YearId = GlobalVariables.YearId,
                GrandTotal = openingQuantity * purchaseRate, LineItemTotal = openingQuantity * purchaseRate,
                BatchOpening = new List<ProductBatchOpeningEntity>
                {
                    new ProductBatchOpeningEntity
                    {
                        OpeningId = Guid.NewGuid(), ProductId = productId, BatchNumber = "-", GodownId = godownId, OpeningQuantity = openingQuantity,
                        PurchaseRate = purchaseRate, SalesRate = salesRate, Amount = openingQuantity * purchaseRate, OpeningDate = GlobalVariables.YearStartDate
                    }
                }
            };
            var products = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // When a unit is given it is passed as both the fourth and fifth arguments, otherwise
            // both are null; the id returned replaces the one generated above.
            productId = products.AddUpdateProduct(productId, name, name, null, unitId, unitId, null, groupId, string.Empty, string.Empty, 0, 0, true, true, null, null, null,
                0, 0, 0, 0, false, false, false, false, false, 1, null, null, 0, true, true, openingQuantity * purchaseRate, null, 0, 0, 0, string.Empty, false, 0,
                opening, GlobalVariables.YearStartDate, new List<ProductAliasEntity>());
            // Single() throws unless exactly one batch opening is stored, and its batch id is the
            // one the vouchers and reports use.
            batchId = products.GetProductBatchOpening(productId).Single().BatchId;
            return productId;
        }

        /// <summary>
        /// An untaxed purchase of one line, with the arguments ctlPurchase.Save hands the BAL.
        /// </summary>
        internal static void Purchase(Guid productId, Guid batchId, Guid godownId, decimal quantity, decimal rate)
        {
            // Untaxed, so every amount on the line is quantity times rate, e.g. 10 x 500 = 5000
            // for the kettles.
            decimal amount = quantity * rate;
            var line = new PurchaseLineItemEntity
            {
                PurLineItemId = Guid.NewGuid(), SerialNumber = 1, ProductId = productId, BatchId = batchId, GodownId = godownId, Quantity = quantity,
                PurchaseRate = rate, Amount = amount, TotalAmount = amount, TaxableValue = amount, Discount1 = 0, Tax = 0
            };
            // The first voucher type under Purchase, or the Purchase enum value when there is
            // none, picked the same way as StockTests.FirstVoucherType.
            short voucherTypeId = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetVoucherTypes(Enums.VoucherTypeEnum.Purchase).Select(s => s.VoucherTypeId).DefaultIfEmpty((short)Enums.VoucherTypeEnum.Purchase).First();
            // Each purchase gets a new supplier and a tagged bill number, so repeated calls never
            // reuse a number, and each is dated Bought.
            new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddUpdatePurchase(
                Guid.Empty, voucherTypeId, 0, Bought, "SVG-" + Tag(), null, string.Empty, StockTests.AddParty("SVG Supplier " + Tag(), Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor), string.Empty,
                SettingVariables.Purchase.DefaultPurchaseAccountId, SettingVariables.Purchase.DefaultDiscountAccountId, 0, 0,
                SettingVariables.Purchase.DefaultRoundOffAccountId, amount, 0, 0, string.Empty, false, false, amount, 0, 0, 0, null, null,
                false, null, null, 0, 0, SettingVariables.Purchase.ItemChargePerQtyAccountId, SettingVariables.Purchase.ItemChargeFixAmountAccountId,
                false, null, new List<PurchaseLineItemEntity> { line }, new List<PurchaseSalesExpenceEntity>(), 0, 0, 0, 0, 0,
                new Dictionary<Guid, decimal>(), new Dictionary<Guid, decimal>(), new Dictionary<Guid, decimal>(), null, null);
        }

        /// <summary>
        /// A bill of one line taxed at the rate, built as ctlSales builds one; inter-state when the
        /// buyer is in another state.
        /// </summary>
        internal static Guid Sell(Guid customerId, Guid productId, Guid batchId, Guid godownId, decimal quantity, decimal rate, decimal tax, bool interstate)
        {
            // Starts from StockTests' untaxed bill and adds the tax: 4 kettles at 750 with 18%
            // gives 3000 x 18 / 100 = 540 of tax and a grand total of 3540.
            SalesSaveEntity sale = StockTests.SaleOf(customerId, productId, batchId, godownId, quantity, rate);
            sale.invoiceDate = Sold;
            sale.isIntrastateSales = interstate;
            sale.totalTaxAmount = quantity * rate * tax / 100;
            sale.grandTotal += sale.totalTaxAmount;
            // Across states the whole tax goes to the Output IGST account; within a state it
            // splits into equal halves on Output CGST and Output SGST, so 540 becomes 270 and 270.
            sale.taxBreakup = interstate ? new Dictionary<Guid, decimal> { { TaxRateAndUnitTests.TaxAccount("Output IGST"), sale.totalTaxAmount } }
                : new Dictionary<Guid, decimal> { { TaxRateAndUnitTests.TaxAccount("Output CGST"), sale.totalTaxAmount / 2 }, { TaxRateAndUnitTests.TaxAccount("Output SGST"), sale.totalTaxAmount / 2 } };
            // The bill has one line, so the line's rate and tax amount are the bill's.
            sale.lstSalesLineitem[0].Tax = tax;
            sale.lstSalesLineitem[0].TaxAmount = sale.totalTaxAmount;
            return new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddSales(sale);
        }

        /// <summary>
        /// A registered buyer in the state, saved as ctlAccount saves a debtor.
        /// </summary>
        private static Guid AddBuyer(string name, int? stateId, string gstin)
        {
            // Works like StockTests.AddParty for a debtor, but takes the state and GSTIN the
            // GSTR-1 test needs and leaves the dealer type null.
            Guid groupId = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetAccountGroupBySystemDefinedId(Enums.AccountGroupSystemIdEnum.SundryDebtors).GroupId;
            return new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddDebtorsCreditors(
                groupId, name, name, (short)Enums.AccountTypeEnum.Debtor, (short)Enums.DivisionStatusTypeEnum.Active, (short)Enums.CurrenciesEnum.INR,
                0, GlobalVariables.YearStartDate, Enums.AmountTypeEnum.Dr, 0, Enums.AmountTypeEnum.Dr, "4 Station Road", string.Empty, "Pune", stateId,
                (short)Enums.CountryIdEnum.India, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false, 0, 0, 0, true,
                string.Empty, false, string.Empty, string.Empty, string.Empty, false, string.Empty, null, string.Empty, string.Empty, string.Empty, string.Empty,
                string.Empty, gstin, null, false, string.Empty, string.Empty, false);
        }

        /// <summary>
        /// Opens a report screen from the menu, loads it through the call given and waits for its rows.
        /// </summary>
        private static List<T> Load<T>(WindowManager.WindowInstances instance, object input, Action<BaseReportForm> load)
        {
            // Opens the screen through WindowManager with the input given; every report used here
            // is a BaseReportForm whose progress bar, normalProgressBar1, is read through
            // Ui.Field.
            var report = (BaseReportForm)WindowManager.OpenWindow(instance, true, false, input, true);
            // Pumps pending window messages, then waits while the progress bar shows, so the
            // screen's first load is done before the call given runs.
            Application.DoEvents();
            Ui.WaitFor(() => !Ui.Field<NormalProgressBar>(report, "normalProgressBar1").Visible);
            // The call given may start a second load, as the daily reports' LoadGroupDailyStock
            // and LoadProductDailyStock do, so the same wait follows it.
            load(report);
            Application.DoEvents();
            Ui.WaitFor(() => !Ui.Field<NormalProgressBar>(report, "normalProgressBar1").Visible);
            // Rows are taken from the list view rather than the BAL, so the test checks what the
            // screen shows; OfType drops any row of another type.
            return report.ReportListViewControl.OLVListControl.Items.OfType<OLVListItem>().Select(i => i.RowObject).OfType<T>().ToList();
        }

        /// <summary>
        /// Two products of a new group are bought on Bought and sold on Sold. The kettle goes from
        /// 2 + 10 = 12 to 12 - 4 = 8 and the mug from 5 + 15 = 20 to 20 - 5 = 15. One sale is
        /// within the state at 18% and one across states at 5%, and the stock values checked below
        /// leave that tax out.
        /// </summary>
        [Fact]
        public void TheGroupAndDailyStockReportsValueTheClosingStockAsTheStockSummary()
        {
            string name = "SVG Group " + Tag();
            // A new group holds only these two products, so the group's values are theirs alone.
            Guid groupId = new ProductGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).Add(new ProductGroupEntity { GroupName = name });
            Guid kettleBatch, mugBatch, godownId;
            Guid kettle = AddProduct(name + " Kettle", groupId, 2, 500, 750, out kettleBatch, out godownId);
            Guid mug = AddProduct(name + " Mug", groupId, 5, 200, 300, out mugBatch, out godownId);
            Purchase(kettle, kettleBatch, godownId, 10, 500);
            Purchase(mug, mugBatch, godownId, 15, 200);
            Sell(StockTests.AddParty("SVG Buyer " + Tag(), Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor), kettle, kettleBatch, godownId, 4, 750, 18, false);
            Sell(StockTests.AddParty("SVG Buyer " + Tag(), Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor), mug, mugBatch, godownId, 5, 300, 5, true);

            // These are set inside the tab window's callback and read after it returns.
            ProductGroupSummaryReportEntity group = null;
            List<ProductGroupDailySummaryReportEntity> groupDays = null;
            List<ProductDailySummaryReportEntity> kettleDays = null;
            List<ProductStockCustomEntity> summaryBought = null;
            Ui.InTabWindow(() =>
            {
                // The group summary lists every group, so the new group's row is picked by id;
                // Single throws if it is missing.
                group = Load<ProductGroupSummaryReportEntity>(WindowManager.WindowInstances.ProductStockGroupSummary, null, r => { }).Single(r => r.GroupId == groupId);
                // The group's daily stock from Bought to Sold, giving one row per day.
                groupDays = Load<ProductGroupDailySummaryReportEntity>(WindowManager.WindowInstances.ProductStockGroupDailySummary, null,
                    r => ((frmProductGroupDailyStockSummary)r).LoadGroupDailyStock(groupId, name, Bought, Sold));
                kettleDays = Load<ProductDailySummaryReportEntity>(WindowManager.WindowInstances.ProductStockDailySummary, null,
                    r => ((frmProductDailyStockSummary)r).LoadProductDailyStock(kettle, name + " Kettle", Bought, Sold));
                // The stock summary of the group on the day of the purchases, as the group's daily report opens it.
                summaryBought = Load<ProductStockCustomEntity>(WindowManager.WindowInstances.Product_Stock_Summary,
                    new ProductStockSummaryInputFilterParams { GroupId = groupId, StartDate = GlobalVariables.YearStartDate, EndDate = Bought }, r => { });
            });

            // Closing stock 8 kettles and 15 mugs: 8 x 500 + 15 x 200 and 8 x 750 + 15 x 300.
            // The screens work the values out as closing stock times the rates the reports give, to the paisa.
            Assert.Equal(new[] { 7000m, 10500m }, new[] { decimal.Round(group.ClosingStockPurchaseValue, 2), decimal.Round(group.ClosingStockSalesValue, 2) });
            // The first day, after the purchases, is 12 x 500 + 20 x 200 = 10000 and 12 x 750 + 20
            // x 300 = 15000; the second, after the sales, is the group summary's 7000 and 10500.
            Assert.Equal(new[] { 10000m, 7000m }, groupDays.Select(d => decimal.Round(d.ClosingStockPurchaseValue, 2)));
            Assert.Equal(new[] { 15000m, 10500m }, groupDays.Select(d => decimal.Round(d.ClosingStockSalesValue, 2)));
            // The group daily report's first day must equal, unrounded, the stock summary's
            // purchase and sales values summed over the group's products up to Bought.
            Assert.Equal(new[] { summaryBought.Sum(s => s.StockPurchaseValue), summaryBought.Sum(s => s.StockSalesValue) },
                new[] { groupDays[0].ClosingStockPurchaseValue, groupDays[0].ClosingStockSalesValue });
            // The kettle on the day of its purchase alone keeps its sales value: 12 x 750.
            Assert.Equal(new[] { 6000m, 4000m }, kettleDays.Select(d => decimal.Round(d.ClosingStockPurchaseValue, 2)));
            // After the sale of 4, 8 x 750 = 6000.
            Assert.Equal(new[] { 9000m, 6000m }, kettleDays.Select(d => decimal.Round(d.ClosingStockSalesValue, 2)));
        }

        /// <summary>
        /// Two buyers get one bill each and a third gets none; the Never tile must hold the third
        /// and neither of the other two.
        /// </summary>
        [Fact]
        public void TheNeverTileHoldsTheBuyerWithNoSaleAndNotTheBuyersWhoBought()
        {
            string tag = Tag();
            // Any existing group serves, since this test does not read group totals.
            Guid groupId = new ProductGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List().First().GroupId;
            Guid batchId, godownId;
            Guid productId = AddProduct("SVG Never Cup " + tag, groupId, 10, 100, 150, out batchId, out godownId);
            Guid first = AddBuyer("SVG Never Bought One " + tag, null, string.Empty);
            Guid second = AddBuyer("SVG Never Bought Two " + tag, null, string.Empty);
            Guid never = AddBuyer("SVG Never Idle " + tag, null, string.Empty);
            Sell(first, productId, batchId, godownId, 2, 150, 18, false);
            Sell(second, productId, batchId, godownId, 1, 150, 5, false);

            List<BuyerCategorizationMISEntity> detail = null;
            Ui.InTabWindow(() =>
            {
                // The MIS screen is a control holding one FlowLayoutPanel of tiles, and the tile
                // labelled Never is picked by its label text.
                var report = (Control)WindowManager.OpenWindow(WindowManager.WindowInstances.MISBuyerCategorization, true, false, null, true);
                var tile = report.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<ctlBuyerCategorization>().Single(t => Ui.Field<Label>(t, "lblLabel").Text == "Never");
                // The tile loads on its own BackgroundWorker; once the worker is idle, DoEvents
                // lets its completion handler run on the UI thread before the tile's summary is
                // read.
                Ui.WaitFor(() => !Ui.Field<System.ComponentModel.BackgroundWorker>(tile, "loadWorker").IsBusy);
                Application.DoEvents();
                detail = Ui.Field<BuyerCategorizationSummaryMISEntity>(tile, "buyerCategorizationSummaryMISEntity").BuyerCategorizationDetail;
            });

            // The list may also hold other buyers from the shared database, so only these three
            // are checked.
            Assert.Contains(detail, d => d.BuyerId == never);
            Assert.DoesNotContain(detail, d => d.BuyerId == first || d.BuyerId == second);
        }

        /// <summary>
        /// Puts the business in Maharashtra, sells to a registered buyer there, a registered buyer
        /// in Karnataka and an unregistered one in Karnataka, and exports the month. It then checks
        /// the place of supply in the JSON and on the b2b sheet, and that the HSN tax totals agree.
        /// </summary>
        [Fact]
        public void TheGstr1ExportWritesThePlaceOfSupplyAsTheStatesCodeAndNameAndAllTheHsnTax()
        {
            var states = new StateMasterBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetStates((short)Enums.CountryIdEnum.India);
            // State ids are looked up by name in the state master, so the test does not rest on
            // how the ids are numbered.
            int maharashtra = states.Single(s => s.StateName == "Maharashtra").StateId, karnataka = states.Single(s => s.StateName == "Karnataka").StateId;
            // The company in Maharashtra with its GSTIN, as saved from the company window.
            BusinessConfigurationEntity business = new BusinessOperationsBAL().GetBusiness(database.BusinessId);
            // Most fields are copied from the saved business, while the state becomes Maharashtra,
            // LstVatNo takes the company GSTIN, and the CST, PAN and TIN numbers are set empty.
            new BusinessOperationsBAL().UpdateBusinessDetails(new BusinessConfigAddUpdateEntity
            {
                BusinessId = database.BusinessId, BusinessType = business.BusinessTypeId, BusinessName = business.BusinessName, Address1 = business.Address1,
                Address2 = business.Address2, City = business.City, StateId = maharashtra, PinCode = business.PinZipCode, CountryId = business.CountryId,
                Phone1 = business.Phone1, Phone2 = business.Phone2, License1 = business.License1, License2 = business.License2, LstVatNo = "27AAACS1234F1Z5",
                CstNo = string.Empty, EmailId = business.EmailId, PanNo = string.Empty, TinNo = string.Empty, Website = business.Website,
                MantainInventory = business.ManageInventory ?? true, DateFormat = business.DateFormat, AmountDecimalPlaces = business.AmountDecimalPlaces,
                BusinessTaxType = business.BusinessTaxType, ApplyCompositionGST = business.ApplyCompositionGST
            });
            string tag = Tag().ToUpperInvariant();
            // Each buyer's GSTIN starts with the code the JSON is checked for, 27 or 29, and
            // carries the tag so that it matches exactly one B2B entry.
            string puneGstin = "27PUNE" + tag + "1Z5", bengaluruGstin = "29BLR" + tag + "K1Z3";
            Guid groupId = new ProductGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List().First().GroupId;
            Guid batchId, godownId;
            Guid productId = AddProduct("SVG Gstr Tawa " + tag, groupId, 10, 400, 500, out batchId, out godownId);
            // The Pune bill is 2 x 500 = 1000 at 18%, giving 180 of tax split 90 CGST and 90 SGST;
            // the Bengaluru bill is 3 x 500 = 1500 at 5%, giving 75 of IGST.
            Sell(AddBuyer("SVG Gstr Pune " + tag, maharashtra, puneGstin), productId, batchId, godownId, 2, 500, 18, false);
            Sell(AddBuyer("SVG Gstr Bengaluru " + tag, karnataka, bengaluruGstin), productId, batchId, godownId, 3, 500, 5, true);
            // The same product at the same rate to a buyer across the state: its HSN tax is IGST, the Pune bill's CGST + SGST.
            Sell(AddBuyer("SVG Gstr Mysuru " + tag, karnataka, string.Empty), productId, batchId, godownId, 1, 500, 18, true);

            // As frmGSTR1Export.Export: the month into the workbook the user picked, the JSON beside it.
            string workbook = Path.Combine(TestDatabase.Folder, "gstr1-" + tag, "GSTR1.xlsx");
            // Each tag gets a new folder, so the JSON the export writes beside the workbook cannot
            // be left over from another run.
            Directory.CreateDirectory(Path.GetDirectoryName(workbook));
            using (var template = new XLWorkbook())
            {
                // Builds a template with the sheets the export fills, each with a header in row 4,
                // column 1; rows after row 4 are read back as data below.
                foreach (string sheet in new[] { "b2b", "b2cl", "b2cs", "cdnr", "cdnur", "exemp", "at", "atadj", "hsn" })
                    template.Worksheets.Add(sheet).Cell(4, 1).Value = "Header";
                template.SaveAs(workbook);
            }
            // The period runs from the first of the month to one tick before the next month's
            // first, so the whole last day is included, for the fixture's business whose state was
            // just set.
            new GSTR1ExportOperations(new DateTime(2027, 3, 1), new DateTime(2027, 4, 1).AddTicks(-1), workbook, database.BusinessId, GlobalVariables.YearId, GlobalVariables.UserId, 0, 0)
                .GenerateGSRTR1();

            // The JSON is read from the workbook's folder under the file name used here.
            Gstr1JSONEntity json = Gstr1JSONEntity.FromJson(File.ReadAllText(Path.Combine(Path.GetDirectoryName(workbook), "GSTR1_JSON_Return_File.json")));
            // In the JSON the place of supply is the bare state code.
            Assert.Equal("27", json.B2B.Single(b => b.Ctin == puneGstin).Inv.Single().Pos);
            Assert.Equal("29", json.B2B.Single(b => b.Ctin == bengaluruGstin).Inv.Single().Pos);
            using (var read = new XLWorkbook(workbook))
            {
                // Takes the rows after the header, keyed by column 1, which holds the buyer GSTIN,
                // with column 6 as the place of supply; ToDictionary throws if a GSTIN repeats.
                var b2b = read.Worksheet("b2b").RowsUsed().Where(r => r.RowNumber() > 4).ToDictionary(r => r.Cell(1).GetString(), r => r.Cell(6).GetString());
                Assert.Equal("27-Maharashtra", b2b[puneGstin]);
                Assert.Equal("29-Karnataka", b2b[bengaluruGstin]);
                // The JSON's HSN rows carry all the month's tax, as the HSN sheet does.
                var hsn = read.Worksheet("hsn").RowsUsed().Where(r => r.RowNumber() > 4).ToList();
                // Sums columns 8 to 10 of each HSN row as doubles and compares that with the
                // JSON's Iamt, Camt and Samt, counting missing amounts as zero; the three bills
                // give 90 + 90 + 75 + 90 = 345 in all.
                Assert.Equal(hsn.Sum(r => (decimal)(r.Cell(8).GetDouble() + r.Cell(9).GetDouble() + r.Cell(10).GetDouble())),
                    json.Hsn.Data.Sum(d => (d.Iamt ?? 0) + (d.Camt ?? 0) + (d.Samt ?? 0)));
            }
        }
    }
}
