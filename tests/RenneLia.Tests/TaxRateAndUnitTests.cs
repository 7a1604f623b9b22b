/*
 * Posts taxed sales and purchases through the business layer, then checks what the tax computation
 * windows and the invoice preview show for them. Sell and Buy both compute tax as amount × rate /
 * 100. Within the state the tax is split evenly between the central and state accounts; across
 * states it all goes to the integrated account, and each account is looked up by name through
 * TaxAccount. Detail selects one rate on the summary, raises a double-click and waits for the
 * opened detail to load before reading its rows. The unit test creates a unit and a product,
 * enters a purchase and a sale on their screens with Line, and reads the invoice entity from the
 * preview's report data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using InventoryControls.Purchase;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.Forms.ReportForms.FinancialReports.TaxReports;
using RenneLia.InventoryForms.Purchase;
using RenneLia.InventoryForms.SalesForm;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Reports.Core;
using RenneLia.Reports.Entities.TaxEntity;
using RenneLia.ReportForms.Invoices;
using RenneLia.SalesUserControls;
using RenneLia.UI;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The tax computation's % detail of each rate, and the unit a product's sales and purchase lines
    /// carry to the invoice preview.
    /// </summary>
    [Collection("program database")]
    public class TaxRateAndUnitTests
    {
        // A day no other test bills on.
        private static readonly DateTime Dated = new DateTime(2026, 5, 27);

        public TaxRateAndUnitTests(ProgramDatabase database)
        {
            // Makes the class's fixed day the working date for every test, so the vouchers posted
            // below fall on it.
            database.LogIn(Dated);
        }

        internal static Guid TaxAccount(string name)
        {
            // Single throws if there is no tax account with the name or more than one, so a
            // missing or duplicated ledger fails at once.
            return new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetTaxAccounts().Single(a => a.AccountName == name).AccountId;
        }

        /// <summary>
        /// A taxed sale of one line, built as ctlSales builds one; inter-state tax goes to IGST.
        /// </summary>
        private static void Sell(Guid customer, Guid productId, Guid batchId, Guid godownId, decimal rate, decimal amount, bool interstate)
        {
            // For example, 18% of 1000 gives 180; within the state, 90 goes to each of the output
            // CGST and SGST accounts.
            decimal tax = amount * rate / 100;
            SalesSaveEntity sale = StockTests.SaleOf(customer, productId, batchId, godownId, 1, amount);
            sale.invoiceDate = Dated;
            sale.isIntrastateSales = interstate;
            sale.totalTaxAmount = tax;
            sale.grandTotal = amount + tax;
            // The breakup's values add up to tax in both branches; for example, 5% of 400 gives
            // 20, all of it on Output IGST.
            sale.taxBreakup = interstate ? new Dictionary<Guid, decimal> { { TaxAccount("Output IGST"), tax } }
                : new Dictionary<Guid, decimal> { { TaxAccount("Output CGST"), tax / 2 }, { TaxAccount("Output SGST"), tax / 2 } };
            // The rate is set on the line as well as in the header totals; Detail later finds
            // summary rows by this rate.
            sale.lstSalesLineitem[0].Tax = rate;
            sale.lstSalesLineitem[0].TaxAmount = tax;
            new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddSales(sale);
        }

        /// <summary>
        /// A taxed purchase of one line within the state, with the arguments ctlPurchase.Save hands the BAL.
        /// </summary>
        private static void Buy(Guid supplier, Guid productId, Guid batchId, Guid godownId, decimal rate, decimal amount, string number)
        {
            // For example, 18% of 500 gives 90, which is split 45 to input CGST and 45 to input
            // SGST.
            decimal tax = amount * rate / 100;
            var line = new PurchaseLineItemEntity
            {
                PurLineItemId = Guid.NewGuid(), SerialNumber = 1, ProductId = productId, BatchId = batchId, GodownId = godownId,
                Quantity = 1, PurchaseRate = amount, Amount = amount, TaxableValue = amount, TotalAmount = amount + tax, Discount1 = 0, Tax = rate, TaxAmount = tax
            };
            // The arguments are positional. Amount plus tax is passed as the total and tax as the
            // tax total. The one line and the input tax split are the only non-empty collections.
            new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddUpdatePurchase(
                Guid.Empty, (short)Enums.VoucherTypeEnum.Purchase, 0, Dated, number, null, string.Empty, supplier, string.Empty,
                SettingVariables.Purchase.DefaultPurchaseAccountId, SettingVariables.Purchase.DefaultDiscountAccountId, 0, 0,
                SettingVariables.Purchase.DefaultRoundOffAccountId, amount + tax, tax, 0, string.Empty, false, false, amount, 0, 0, 0, null, null,
                false, null, null, 0, 0, SettingVariables.Purchase.ItemChargePerQtyAccountId, SettingVariables.Purchase.ItemChargeFixAmountAccountId,
                false, null, new List<PurchaseLineItemEntity> { line }, new List<PurchaseSalesExpenceEntity>(), 0, 0, 0, 0, 0,
                new Dictionary<Guid, decimal> { { TaxAccount("Input CGST"), tax / 2 }, { TaxAccount("Input SGST"), tax / 2 } },
                new Dictionary<Guid, decimal>(), new Dictionary<Guid, decimal>(), null, null);
        }

        private static void Loaded(BaseReportForm form)
        {
            // Report forms load in the background; the progress bar reaching 100 is what marks the
            // report as loaded.
            Ui.WaitFor(() => Ui.Field<NormalProgressBar>(form, "normalProgressBar1").Value == 100);
        }

        /// <summary>
        /// The user double-clicks the rate on the rate summary; the rows of the % detail it opens.
        /// </summary>
        private static List<TaxComputationStatePercentageEntity> Detail(BaseReportForm rates, decimal rate)
        {
            ObjectListView list = rates.ReportListViewControl.OLVListControl;
            // First throws if no row carries the rate, which happens when nothing was posted at
            // that rate on the day.
            list.SelectedItem = list.Items.OfType<OLVListItem>().First(i => ((TaxComputationPercentageEntity)i.RowObject).TaxPercentage == rate);
            // OnDoubleClick is protected, so reflection raises it as a user's double-click would;
            // the summary keeps the detail window it opens in the field that is read next.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
            var detail = Ui.Field<frmTaxComputationTaxPerDetail>(rates, "taxComputationTaxPerDetailForm");
            Loaded(detail);
            // The rows are read as entities rather than as cell text, so the amounts compare as
            // decimals.
            return detail.ReportListViewControl.OLVListControl.Items.OfType<OLVListItem>().Select(i => (TaxComputationStatePercentageEntity)i.RowObject).ToList();
        }

        [Fact]
        public void ThePercentDetailShowsEachRatesSalesAndPurchases()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("Rate Detail Floor Tile", 10, 100, out batchId, out godownId);
            Guid customer = StockTests.AddParty("Rate Detail Buyer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            Guid supplier = StockTests.AddParty("Rate Detail Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);
            // The sale and purchase at each of 18 and 5 give every rate both kinds of entry; the
            // 5% sale is the only one across states.
            Sell(customer, productId, batchId, godownId, 18, 1000, false);
            Sell(customer, productId, batchId, godownId, 5, 400, true);
            Buy(supplier, productId, batchId, godownId, 18, 500, "RD-18");
            Buy(supplier, productId, batchId, godownId, 5, 200, "RD-5");

            List<TaxComputationStatePercentageEntity> at18 = null, at5 = null;
            Ui.InTabWindow(() =>
            {
                // The day's rates, as the month summary opens them for its month.
                var rates = (frmTaxComputationTaxPerSummary)WindowManager.OpenWindow(WindowManager.WindowInstances.TaxComputationPercentageSummary, true);
                // Using the same date for both ends limits the report to the day the vouchers were
                // posted on.
                rates.LoadReport(Dated, Dated);
                Loaded(rates);
                at18 = Detail(rates, 18);
                at5 = Detail(rates, 5);
            });

            // The 18% sale of 1000 gives 90 CGST and 90 SGST, and the 18% purchase of 500 gives 45
            // of each.
            Assert.Contains(at18, r => r.SalesAssessValue == 1000 && r.CGSTSales == 90 && r.SGSTSales == 90 && r.PurchaseAssessValue == 500 && r.CGSTPurchase == 45 && r.SGSTPurchase == 45);
            // The 5% sale of 400 across states gives 20 IGST.
            Assert.Contains(at5, r => r.SalesAssessValue == 400 && r.IGSTSales == 20);
            // The 5% purchase of 200 gives 10, which is split 5 and 5.
            Assert.Contains(at5, r => r.PurchaseAssessValue == 200 && r.CGSTPurchase == 5 && r.SGSTPurchase == 5);
        }

        private static void Pick(ctlGistTextBox box, string text)
        {
            // The box gets focus first so that the typed keys and the Enter reach it and it picks
            // from its list.
            box.Focus();
            Ui.TypeInto(box, text);
            Ui.Press(box, Keys.Enter);
        }

        /// <summary>
        /// Fills a grid row's product, quantity and rate cells, pressing Enter after each one as
        /// the keyboard user does; the purchase and sales grids name their rate columns
        /// differently.
        /// </summary>
        private static void Line(GridRow row, string product, string rateColumn, decimal quantity, decimal rate)
        {
            var cell = row.Cells["Product"].CellObject;
            cell.Focus();
            Ui.TypeInto(cell, product);
            Ui.Press(cell, Keys.Enter);
            Ui.TypeInto(row.Cells["Quantity"].CellObject, quantity.ToString());
            Ui.Press(row.Cells["Quantity"].CellObject, Keys.Enter);
            Ui.TypeInto(row.Cells[rateColumn].CellObject, rate.ToString());
            Ui.Press(row.Cells[rateColumn].CellObject, Keys.Enter);
        }

        private static T Opened<T>() where T : Form
        {
            // The preview may open as a separate form or inside a tab of the main window, so both
            // places are searched; the result is null if neither holds one.
            return Application.OpenForms.OfType<T>().FirstOrDefault()
                ?? UIGlobalVariables.Window.Tabs.Select(t => t.Content).OfType<T>().FirstOrDefault();
        }

        [Fact]
        public void APurchaseAndASaleEnteredOnTheirScreensCarryTheProductsUnitToTheInvoice()
        {
            // A product bought and sold by the jar, with its code, as the unit and product windows save them.
            Guid unitId = new UnitOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .Add(new UnitEntity { UnitName = "Jar", BusinessId = GlobalVariables.BusinessId });
            // The product goes into the first product group listed; First throws if there is none.
            Guid productGroup = new RenneLia.BAL.Master.ProductBAL.ProductGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List().First().GroupId;
            Guid productId = Guid.NewGuid();
            // The opening has one batch, numbered "-", in the default godown on the first day of
            // the year, with no quantity set.
            var opening = new ProductOpeningEntity
            {
                BusinessId = GlobalVariables.BusinessId, VoucherTypeId = 7, YearId = GlobalVariables.YearId,
                BatchOpening = new List<ProductBatchOpeningEntity> { new ProductBatchOpeningEntity { OpeningId = Guid.NewGuid(), ProductId = productId, BatchNumber = "-",
                    GodownId = new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetDefaultGodown().GodownId, OpeningDate = GlobalVariables.YearStartDate } }
            };
            // The Jar unit is passed for both unit arguments along with code HNY-7; the invoice
            // assertions check both later.
            new RenneLia.BAL.Master.ProductBAL.ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddUpdateProduct(productId, "Unit Line Honey", "HNY-7", null, unitId, unitId, null, productGroup, string.Empty, string.Empty, 0, 0, true, true, null, null, null,
                0, 0, 0, 0, false, false, false, false, false, 1, null, null, 0, true, true, 0, null, 0, 0, 0, string.Empty, false, 0,
                opening, GlobalVariables.YearStartDate, new List<ProductAliasEntity>());
            Guid supplier = StockTests.AddParty("Unit Line Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);
            // The customer is looked up by name on the sales screen, so its id is not kept.
            StockTests.AddParty("Unit Line Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);

            InvoiceEntity invoice = null;
            Ui.InTabWindow(() =>
            {
                var purchaseForm = (frmPurchase)WindowManager.OpenWindow(WindowManager.WindowInstances.Purchase, true);
                var purchase = Ui.Field<ctlPurchase>(purchaseForm, "purchaseControl");
                GstPostingTests.FillPurchaseHead(purchase, supplier, Dated, "UL-1", "Unit Line Sup");
                // Only part of the product name is typed, and Enter in the product cell takes the
                // matching product.
                Line(Ui.Field<GistGrid>(purchase, "grid").Rows[0], "Unit Line Hon", "Pur. Rate", 6, 200);
                Ui.Field<Button>(purchase, "btnSave").PerformClick();
                // The form's Id is set once the purchase has saved, so waiting for it makes the
                // sale come after the purchase.
                Ui.WaitFor(() => purchaseForm.Id != null);
                // Stops the close confirmation from blocking when the tab window is torn down.
                purchaseForm.DonotConfirmForClose = true;

                var salesForm = (frmSales)WindowManager.OpenWindow(WindowManager.WindowInstances.Sales, true);
                var sales = Ui.Field<ctlSales>(salesForm, "ctlSales1");
                var customers = Ui.Field<GistListViewWithActionBar>(sales, "listViewBuyer");
                // The buyer list loads after the window opens; waiting until it holds the customer
                // lets the later pick find it.
                Ui.WaitFor(() => customers.Items.Cast<ListViewItem>().Any(i => i.Text.StartsWith("Unit Line Customer")));
                // Enter is pressed on whatever control the window made active.
                Ui.Press(((BaseWindow)salesForm).GetActiveControl(), Keys.Enter);
                var voucherType = Ui.Field<ctlGistTextBox>(sales, "txtVoucherType");
                // The voucher type is picked only when its box is enabled.
                if (voucherType.Enabled)
                    Pick(voucherType, "Sales");
                Line(Ui.Field<GistGrid>(sales, "grid").Rows[0], "Unit Line Hon", "Sales Rate", 2, 300);
                Pick(Ui.Field<ctlGistTextBox>(sales, "txtCustomer"), "Unit Line Customer");
                // The balance label appears once the customer has been taken, so the save waits
                // for it.
                Ui.WaitFor(() => Ui.Field<Control>(sales, "lblBalance").Visible);
                Ui.Field<Button>(sales, "btnSave").PerformClick();
                // "Do you want to print this voucher?" is answered Yes.
                Ui.WaitFor(() => Opened<frmSalesInvoicePreview>() != null);
                // LocalReport is read through reflection from the report viewer found on the
                // opened preview.
                object report = Ui.Field<Control>(Opened<frmSalesInvoicePreview>(), "reportViewer1").GetType().GetProperty("LocalReport").GetValue(Ui.Field<Control>(Opened<frmSalesInvoicePreview>(), "reportViewer1"));
                // Takes the one data source that holds a list of invoice entities; the two Single
                // calls require exactly one such source with exactly one invoice in it.
                invoice = ((IEnumerable)report.GetType().GetProperty("DataSources").GetValue(report)).Cast<Microsoft.Reporting.WinForms.ReportDataSource>()
                    .Select(d => d.Value).OfType<List<InvoiceEntity>>().Single().Single();
                salesForm.DonotConfirmForClose = true;
            });

            // The purchase is read back by supplier and bill number to check the unit id saved on
            // its line.
            PurchaseEntity bought = new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetPurchaseByBuyerInvoiceNumber(supplier, "UL-1");
            InvoiceDetailEntity item = invoice.InvoiceItems.Single();
            // Both the purchase's line and the invoice's item must carry the product's unit.
            Assert.Equal(unitId, bought.PurchaseLineItems.Single().UnitId);
            Assert.Equal("Jar", item.Unit);
            Assert.Equal("HNY-7", item.ProductCode);
        }
    }
}
