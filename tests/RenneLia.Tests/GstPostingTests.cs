/*
 * Exercises GST posting through the program's own windows and business layer, against one company
 * created once through the company window and reused by every test in the class. Each test
 * snapshots the CGST, SGST or IGST ledger balances first and asserts differences, because the
 * company's ledgers accumulate across tests. Products and parties are added through the business
 * layer, while bills go through the purchase, sales and POS windows, driven by typing and key
 * presses via the Ui helpers. Results are checked in the ledgers, registers, GSTR-3B workbook, tax
 * computation and trial balance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using InventoryControls.Purchase;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.Reports;
using RenneLia.BAL.SystemBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CompanyDialogs;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.InventoryForms.Purchase;
using RenneLia.InventoryForms.SalesForm;
using RenneLia.SalesUserControls;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// A new GST company in Maharashtra made in the company window with the window's defaults, then a
    /// purchase at 18 % and 5 % and sales to a customer in Maharashtra and one in Karnataka entered
    /// through their grids: the tax goes to the input and output GST ledgers, split CGST/SGST within
    /// the state and IGST outside it, and the trial balance agrees.
    /// </summary>
    [Collection("program database")]
    public class GstPostingTests
    {
        /// <summary>
        /// All bills fall inside September 2026, the month the GSTR-3B export and the tax
        /// computation lookup read.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 9, 14);
        /// <summary>
        /// Static, so it outlives the per-test class instances: the company is made once per run,
        /// and every later constructor only logs into it.
        /// </summary>
        private static Guid ashaTraders;

        public GstPostingTests(ProgramDatabase database)
        {
            if (ashaTraders == Guid.Empty)
                ashaTraders = NewCompany("Asha Traders");
            // GetSelectedYear returns a tuple whose first item is the year to log in with; if the
            // login fails, every test in the class fails here.
            var year = new BAL.SqlHelper.CompanySqlHelperBAL().GetSelectedYear(ashaTraders);
            Assert.True(ProgramDatabase.LogIn(ashaTraders, year.Item1, ProgramDatabase.AdminPassword, Dated));
        }

        /// <summary>
        /// The company as a user makes it: name and address typed, India and Maharashtra picked from
        /// their lists, everything else as the window proposes, then Save.
        /// </summary>
        private static Guid NewCompany(string name)
        {
            Guid id = Guid.Empty;
            Ui.InTabWindow(() =>
            {
                var form = new frmBusiness();
                form.Show();
                // The country list fills after the window shows; waiting for more than one item
                // keeps the typing from racing that load.
                Ui.WaitFor(() => Ui.Field<ctlGistTextBox>(form, "txtCountry").ListviewControl.Items.Count > 1);
                Ui.TypeInto(Ui.Field<ctlGistTextBox>(form, "txtBusinessName"), name);
                Ui.TypeInto(Ui.Field<ctlGistTextBox>(form, "txtAddress1"), "4 Station Road");
                Ui.TypeInto(Ui.Field<ctlGistTextBox>(form, "txtCity"), "Nashik");
                Ui.TypeInto(Ui.Field<ctlGistTextBox>(form, "txtPinCode"), "422001");
                Pick(Ui.Field<ctlGistTextBox>(form, "txtCountry"), "India");
                Pick(Ui.Field<ctlGistTextBox>(form, "txtState"), "Maharashtra");
                Ui.Field<Button>(form, "btnSave").PerformClick();
                Ui.WaitFor(() => form.IsDisposed);
                // After Save the window disposes itself, and the new company's id is read from
                // GlobalVariables.BusinessId, which the save is relied on to set.
                id = GlobalVariables.BusinessId;
                // Any login windows left open are closed. ToList copies them first, because
                // closing a form changes Application.OpenForms while it is being enumerated.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f is RenneLia.Login.frmLogin).ToList())
                    open.Close();
            });
            return id;
        }

        internal static void Pick(ctlGistTextBox box, string text)
        {
            // Focus, typed text, then Enter to accept; callers pass only a prefix, such as a
            // truncated supplier name, and rely on Enter taking the matching entry.
            box.Focus();
            Ui.TypeInto(box, text);
            Ui.Press(box, Keys.Enter);
        }

        /// <summary>
        /// The purchase screen's head as a user fills it: the bill date and number, the supplier
        /// picked from its list and the supplier's address accepted.
        /// </summary>
        internal static void FillPurchaseHead(ctlPurchase control, Guid supplier, DateTime date, string number, string supplierText)
        {
            // Waits until the supplier list holds an item tagged with the supplier's id, since a
            // supplier added just before the window opened may not be listed yet.
            Ui.WaitFor(() => control.ListViewCtl.Items.Cast<ListViewItem>().Any(i => i.Tag != null && i.Tag.ToString() == supplier.ToString()));
            var txtInvoiceDate = Ui.Field<ctlGistTextBox>(control, "txtInvoiceDate");
            Ui.TypeInto(txtInvoiceDate, date.ToString("dd-MM-yyyy"));
            Ui.Press(txtInvoiceDate, Keys.Enter);
            Ui.TypeInto(Ui.Field<ctlGistTextBox>(control, "txtInvoiceNumber"), number);
            Pick(Ui.Field<ctlGistTextBox>(control, "txtSupplier"), supplierText);
            // A balance label reading Balance shows the supplier was taken; only then is the
            // supplier details panel dismissed with its Done button.
            Ui.WaitFor(() => Ui.Field<Control>(control, "lblBalance").Text.StartsWith("Balance"));
            Ui.Field<Button>(Ui.Field<Control>(control, "supplierDetailsControl"), "btnDone").PerformClick();
        }

        /// <summary>
        /// A product bought and sold at the given GST rate, with stock to sell, as the product
        /// window saves one; kept by serial numbers when asked.
        /// </summary>
        internal static Guid TaxedProduct(string name, decimal tax, bool enableSerialNumber = false)
        {
            Guid godownId = new RenneLia.BAL.Master.InventoryMastersBAL.GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetDefaultGodown().GodownId;
            Guid groupId = new ProductGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List().First().GroupId;
            Guid productId = Guid.NewGuid();
            // The opening stock is one batch of 10 at purchase rate 100, so 10 × 100 = 1000,
            // matching GrandTotal and LineItemTotal. Its sales rate is 1000, and it is dated at
            // year start so it is in stock for any bill in the year.
            var opening = new RenneLia.Master.InventoryMasterEntities.ProductOpeningEntity
            {
                BusinessId = GlobalVariables.BusinessId, IsEstimate = false, VoucherTypeId = 7, YearId = GlobalVariables.YearId, GrandTotal = 1000, LineItemTotal = 1000,
                BatchOpening = new List<RenneLia.Master.InventoryMasterEntities.ProductBatchOpeningEntity>
                {
                    new RenneLia.Master.InventoryMasterEntities.ProductBatchOpeningEntity
                    {
                        OpeningId = Guid.NewGuid(), ProductId = productId, BatchNumber = "-", GodownId = godownId, OpeningQuantity = 10,
                        PurchaseRate = 100, SalesRate = 1000, Amount = 1000, OpeningDate = GlobalVariables.YearStartDate
                    }
                }
            };
            // The rate goes into two positional arguments and both tax types are Taxable, so the
            // product carries that rate on purchase and sale alike; the saved product's id is
            // returned.
            return new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddUpdateProduct(productId, name, name, null, null, null, null, groupId, string.Empty, string.Empty, 0, 0, true, true, null, null, null,
                0, tax, tax, 0, false, false, false, false, false, 1, (short)Enums.ProductTaxTypeEnum.Taxable, (short)Enums.ProductTaxTypeEnum.Taxable, 0, true, true, 1000, null, 0, 0, 0, string.Empty, enableSerialNumber, 0,
                opening, GlobalVariables.YearStartDate, new List<RenneLia.Master.InventoryMasterEntities.ProductAliasEntity>());
        }

        /// <summary>
        /// Adds a debtor or creditor under the given system group with the given state id and
        /// GSTIN. The buyers here use state ids 27 and 29, and the assertions expect them to be
        /// treated as within and outside the company's state.
        /// </summary>
        private static Guid Party(string name, Enums.AccountGroupSystemIdEnum group, Enums.AccountTypeEnum type, int stateId, string gstin)
        {
            Guid groupId = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetAccountGroupBySystemDefinedId(group).GroupId;
            return new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddDebtorsCreditors(
                groupId, name, name, (short)type, (short)Enums.DivisionStatusTypeEnum.Active, (short)Enums.CurrenciesEnum.INR,
                0, GlobalVariables.YearStartDate, Enums.AmountTypeEnum.Dr, 0, Enums.AmountTypeEnum.Dr, "1 Main Road", string.Empty, "City", stateId,
                (short)Enums.CountryIdEnum.India, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false, 0, 0, 0, true,
                string.Empty, false, string.Empty, string.Empty, string.Empty, false, string.Empty, null, string.Empty, string.Empty, string.Empty, string.Empty,
                gstin, string.Empty, null, false, string.Empty, string.Empty, false);
        }

        private static Guid Ledger(string name)
        {
            // Single throws unless exactly one tax account carries the name.
            return new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetTaxAccounts().Single(a => a.AccountName == name).AccountId;
        }

        private static void TrialBalanceAgrees()
        {
            // As the trial balance window reads it, with the opening stock's difference row.
            var rows = new TrialBalanceReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetTrialBalanceByGroup(GlobalVariables.YearStartDate, GlobalVariables.YearEndDate);
            // Sums over the whole financial year, so it checks every posting in the shared
            // company, not only the current test's.
            Assert.Equal(rows.Sum(r => r.Debit), rows.Sum(r => r.Credit));
        }

        private static void Line(GridRow row, string product, string rateColumn, decimal quantity, decimal rate, decimal? tax)
        {
            // Each cell is filled by typing and then Enter; the product cell takes a name prefix,
            // and Enter picks the product.
            var cell = row.Cells["Product"].CellObject;
            cell.Focus();
            Ui.TypeInto(cell, product);
            Ui.Press(cell, Keys.Enter);
            Ui.TypeInto(row.Cells["Quantity"].CellObject, quantity.ToString());
            Ui.Press(row.Cells["Quantity"].CellObject, Keys.Enter);
            Ui.TypeInto(row.Cells[rateColumn].CellObject, rate.ToString());
            Ui.Press(row.Cells[rateColumn].CellObject, Keys.Enter);
            // With no tax given, the proposed rate stays. Otherwise the cell is cleared first so
            // the typed rate replaces that value instead of being appended to it.
            if (tax.HasValue)
            {
                cell = row.Cells["Tax%"].CellObject;
                cell.Focus();
                cell.Text = string.Empty;
                Ui.TypeInto(cell, tax.ToString());
                Ui.Press(cell, Keys.Enter);
            }
        }

        [Fact]
        public void APurchaseAt18And5PercentPostsItsInputTaxSplitCgstAndSgst()
        {
            TaxedProduct("Gst Steel Bucket", 18);
            TaxedProduct("Gst Rice Bag", 5);
            Guid supplier = Party("Gst Nashik Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor, 27, "27AAAAA0000A1Z5");
            // Balances are taken before the bill, so the assertions measure only what this
            // purchase adds.
            decimal cgst = SalesTests.Balance(Ledger("CGST")), sgst = SalesTests.Balance(Ledger("SGST"));

            object id = null;
            Ui.Run(() =>
            {
                var form = new frmPurchase();
                form.Show();
                var control = Ui.Field<ctlPurchase>(form, "purchaseControl");
                FillPurchaseHead(control, supplier, Dated, "AT-P-1", "Gst Nashik Sup");
                var grid = Ui.Field<GistGrid>(control, "grid");
                // Traced: 2 × 500 = 1000 at 18% gives 180, and 4 × 250 = 1000 at 5% gives 50. The
                // bill comes to 2230, and its 230 of tax splits into 90 + 25 = 115 CGST and 115
                // SGST.
                Line(grid.Rows[0], "Gst Steel", "Pur. Rate", 2, 500, 18);
                Line(grid.Rows[1], "Gst Rice", "Pur. Rate", 4, 250, 5);
                Ui.Field<Button>(control, "btnSave").PerformClick();
                // Waiting until form.Id is set ensures the bill was stored before its id is read.
                Ui.WaitFor(() => form.Id != null);
                id = form.Id.Id;
                form.DonotConfirmForClose = true;
                form.Close();
            });

            Assert.NotNull(id);
            // The supplier is new, so its whole balance is this bill, which the test expects as
            // -2230.
            Assert.Equal(-2230m, SalesTests.Balance(supplier));
            // Input tax moves both ledgers by +115, the opposite sign to the sales tests below.
            Assert.Equal(115m, SalesTests.Balance(Ledger("CGST")) - cgst);
            Assert.Equal(115m, SalesTests.Balance(Ledger("SGST")) - sgst);
            // The purchase register's GST columns carry the split.
            var row = new RenneLia.Reports.OnScreen.BAL.PurchaseRegisterReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetPurchaseRegister(GlobalVariables.YearStartDate, GlobalVariables.YearEndDate).Single(r => r.PurchaseId == Guid.Parse(id.ToString()));
            // The bill is within the state, so IGST is expected as zero.
            Assert.Equal(new[] { 0m, 115m, 115m }, new[] { row.IGST, row.CGST, row.SGST });
            TrialBalanceAgrees();
        }

        private static RenneLia.Vouchers.InventoryEntities.SaleEntity Sell(string customer, string product, decimal rate)
        {
            object id = null;
            Ui.Run(() =>
            {
                var form = new frmSales();
                form.Show();
                var control = Ui.Field<ctlSales>(form, "ctlSales1");
                var customers = Ui.Field<GistListViewWithActionBar>(control, "listViewBuyer");
                // Waits for the customer list to load before pressing Enter on the active control
                // to move on from it.
                Ui.WaitFor(() => customers.Items.Cast<ListViewItem>().Any(i => i.Text.StartsWith(customer)));
                Ui.Press(((BaseWindow)form).GetActiveControl(), Keys.Enter);
                // With a second sales series (the voucher type test adds one) the series is picked first.
                var voucherType = Ui.Field<ctlGistTextBox>(control, "txtVoucherType");
                if (voucherType.Enabled)
                    Pick(voucherType, "Sales");
                // One unit at the given rate; no tax is typed, so the product's own rate applies.
                Line(Ui.Field<GistGrid>(control, "grid").Rows[0], product, "Sales Rate", 1, rate, null);
                var txtCustomer = Ui.Field<ctlGistTextBox>(control, "txtCustomer");
                // The customer is picked after the line is entered, and the balance label becoming
                // visible is taken as the sign that the pick took effect.
                Pick(txtCustomer, customer);
                var balance = Ui.Field<Control>(control, "lblBalance");
                Ui.WaitFor(() => balance.Visible);
                Ui.Field<Button>(control, "btnSave").PerformClick();
                Ui.WaitFor(() => form.Id != null);
                id = form.Id.Id;
                form.DonotConfirmForClose = true;
                form.Close();
            });
            // The sale is reloaded through GetSale, so the caller checks the stored line tax and
            // flags rather than what the window showed.
            return new RenneLia.BAL.Inventory.SalesBAL.SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetSale(Guid.Parse(id.ToString()));
        }

        [Fact]
        public void ASaleWithinMaharashtraPostsCgstAndSgstAndOneToKarnatakaIgst()
        {
            TaxedProduct("Gst Copper Pot", 18);
            TaxedProduct("Gst Tea Pack", 5);
            Party("Gst Pune Buyer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor, 27, "27BBBBB1111B1Z5");
            Party("Gst Mysuru Buyer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor, 29, "29CCCCC2222C1Z5");
            decimal cgst = SalesTests.Balance(Ledger("CGST")), sgst = SalesTests.Balance(Ledger("SGST")), igst = SalesTests.Balance(Ledger("IGST"));

            // Traced: 1000 at 18% is 180, split 90 and 90; 1000 at 5% is 50, all IGST.
            var withinState = Sell("Gst Pune Buyer", "Gst Copper", 1000);
            var toKarnataka = Sell("Gst Mysuru Buyer", "Gst Tea", 1000);

            // The lines keep their tax, from which the GST returns split CGST/SGST or IGST.
            Assert.Equal(180m, withinState.SalesLineItems.Single().TaxAmount);
            Assert.NotEqual(true, withinState.IsIntrastateSales);
            Assert.Equal(50m, toKarnataka.SalesLineItems.Single().TaxAmount);
            Assert.Equal(true, toKarnataka.IsIntrastateSales);

            // Output tax is expected to move the ledgers negatively, the opposite of the
            // purchase's input tax.
            Assert.Equal(-90m, SalesTests.Balance(Ledger("CGST")) - cgst);
            Assert.Equal(-90m, SalesTests.Balance(Ledger("SGST")) - sgst);
            Assert.Equal(-50m, SalesTests.Balance(Ledger("IGST")) - igst);
            TrialBalanceAgrees();
        }

        /// <summary>
        /// The GSTR-3B workbook the export window fills for September: 3.1(a) taxable value, IGST, CGST, SGST.
        /// </summary>
        private static double[] Gstr3B()
        {
            // A fresh file name per call, so the before and after exports never share a workbook.
            string file = System.IO.Path.Combine(TestDatabase.Folder, "gst3b-" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (var workbook = new ClosedXML.Excel.XLWorkbook())
            {
                // Only the sheet the export fills is created, with a placeholder in its first
                // cell.
                workbook.Worksheets.Add("GSTR-3B").Cell(1, 1).Value = "Header";
                workbook.SaveAs(file);
            }
            // The period runs from 1 September 2026 to the last tick before 1 October, so the
            // whole of 30 September is included.
            new RenneLia.Utility.ImportExportData.Classes.GSTROperations.GSTR3BExportOperations(new DateTime(2026, 9, 1), new DateTime(2026, 10, 1).AddTicks(-1), file,
                GlobalVariables.BusinessId, GlobalVariables.YearId, GlobalVariables.UserId).GenerateGSRTR3B();
            using (var read = new ClosedXML.Excel.XLWorkbook(file))
            {
                var sheet = read.Worksheet("GSTR-3B");
                // Reads row 11, columns 3 to 6 (Range(3, 4)): the 3.1(a) taxable value, IGST, CGST
                // and SGST. Empty cells count as 0, so an empty month still yields four numbers.
                return Enumerable.Range(3, 4).Select(c => sheet.Cell(11, c).IsEmpty() ? 0 : sheet.Cell(11, c).GetDouble()).ToArray();
            }
        }

        private static RenneLia.Reports.Entities.TaxEntity.TaxComputationMonthEntity September()
        {
            // Single fails unless the monthly summary has exactly one entry for month 9.
            return new RenneLia.Reports.BAL.TaxReportsBL.TaxComputation.TaxComputationReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetTaxComputationMonthlySummary().Single(m => m.MonthId == 9);
        }

        [Fact]
        public void TheGstr3BExportAndTheTaxComputationCarryTheSalesCgstSgstAndIgst()
        {
            TaxedProduct("Gst Brass Lamp", 18);
            TaxedProduct("Gst Jute Mat", 5);
            Party("Gst Thane Buyer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor, 27, "27DDDDD3333D1Z5");
            Party("Gst Hubli Buyer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor, 29, "29EEEEE4444E1Z5");
            // The export also runs before the sales, because the month already holds other tests'
            // sales.
            double[] before = Gstr3B();
            var monthBefore = September();

            var withinState = Sell("Gst Thane Buyer", "Gst Brass", 1000);
            var toKarnataka = Sell("Gst Hubli Buyer", "Gst Jute", 1000);

            // Expected differences: 1000 + 1000 = 2000 taxable, 50 IGST from the 5% sale, and 90
            // CGST and 90 SGST from the 18% one. Rounding to two places absorbs double arithmetic
            // error.
            Assert.Equal(new[] { 2000d, 50d, 90d, 90d }, Gstr3B().Zip(before, (a, b) => Math.Round(a - b, 2)).ToArray());
            var month = September();
            Assert.Equal(2000m, month.SalesAssessValue - monthBefore.SalesAssessValue);
            // 180 + 50 = 230 of tax for the month.
            Assert.Equal(230m, month.SalesTaxAmount - monthBefore.SalesTaxAmount);
            // The sales register's GST columns and the inventory tax reconciliation split it too.
            var register = new RenneLia.Reports.OnScreen.BAL.SalesRegisterReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetSalesRegister(GlobalVariables.YearStartDate, GlobalVariables.YearEndDate);
            var within = register.Single(r => r.SalesId == withinState.SalesId);
            Assert.Equal(new[] { 0m, 90m, 90m }, new[] { within.IGST, within.CGST, within.SGST });
            Assert.Equal(50m, register.Single(r => r.SalesId == toKarnataka.SalesId).IGST);
            // The cast gives the null argument the type bool?.
            var reconcile = new RenneLia.BAL.Inventory.SalesBAL.SalesOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetTaxReconciliationEntries((bool?)null);
            Assert.Equal(90m, reconcile.Single(r => r.VoucherId == withinState.SalesId).CGSTTaxAmount);
            Assert.Equal(50m, reconcile.Single(r => r.VoucherId == toKarnataka.SalesId).IGSTTaxAmount);
        }

        [Fact]
        public void AB2CReportImportedByTheOnlineStoreFindsTheGstAccounts()
        {
            decimal cgst = SalesTests.Balance(Ledger("CGST")), sgst = SalesTests.Balance(Ledger("SGST")), igst = SalesTests.Balance(Ledger("IGST"));
            // Order ids take six hex digits of a fresh Guid, so repeated runs do not reuse them.
            string csv = OnlineStoreImportTests.WriteReport("AT-MWS-" + Guid.NewGuid().ToString("N").Substring(0, 6), "AT-MWS-" + Guid.NewGuid().ToString("N").Substring(0, 6));

            var results = OnlineStoreImportTests.Import(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId, csv);

            // Both report rows must import before their postings are compared.
            Assert.Equal(new[] { "Imported", "Imported" }, results.Select(r => r.Message));
            // 1000 within the state with 90 CGST and 90 SGST; 500 and a 50 shipping charge to Karnataka with 90 and 9 IGST.
            Assert.Equal(-90m, SalesTests.Balance(Ledger("CGST")) - cgst);
            Assert.Equal(-90m, SalesTests.Balance(Ledger("SGST")) - sgst);
            Assert.Equal(-99m, SalesTests.Balance(Ledger("IGST")) - igst);
            TrialBalanceAgrees();
        }

        [Fact]
        public void TheBalanceSheetBalancesAsTheTrialBalanceDoes()
        {
            TaxedProduct("Gst Clay Lamp", 18);
            Party("Gst Sangli Buyer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor, 27, "27FFFFF5555F1Z5");
            Sell("Gst Sangli Buyer", "Gst Clay", 1000);

            List<RenneLia.Reports.Entities.ReportListviewEntity.BalanceSheetDisplayEntity> liabilities = null, assets = null;
            Ui.InTabWindow(() =>
            {
                var sheet = WindowManager.OpenWindow(WindowManager.WindowInstances.Balance_Sheet, true, false);
                // The window loads its figures while showing progress; the bar reaching 100 is
                // taken as loading finished.
                Ui.WaitFor(() => Ui.Field<NormalProgressBar>(sheet, "normalProgressBar1").Value == 100);
                // Reads the row objects behind each list control, keeping only balance sheet rows.
                Func<string, List<RenneLia.Reports.Entities.ReportListviewEntity.BalanceSheetDisplayEntity>> rows = name => Ui.Field<RenneLia.CoreControls.ReportControls.ctlCustomObjectListViewControl>(sheet, name)
                    .OLVListControl.Items.OfType<BrightIdeasSoftware.OLVListItem>().Select(i => i.RowObject).OfType<RenneLia.Reports.Entities.ReportListviewEntity.BalanceSheetDisplayEntity>().ToList();
                liabilities = rows("listLiabilitesControl");
                assets = rows("listAssetControl");
            });

            TrialBalanceAgrees();
            // Liabilities are held with the opposite sign to assets, so a balanced sheet means
            // assets equal minus liabilities.
            Assert.Equal(assets.Sum(r => r.Balance), -liabilities.Sum(r => r.Balance));
        }

        [Fact]
        public void APosBillPostsItsTaxSplitCgstAndSgst()
        {
            TaxedProduct("Gst Pos Kettle", 18);
            var counters = new RenneLia.BAL.Master.InventoryMastersBAL.CounterOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // A counter registered under this machine's host name is made ready for the POS
            // window; one that allows cash collection is added only if none exists yet, since the
            // database outlives single tests.
            if (counters.GetByMachineName(System.Net.Dns.GetHostName()) == null)
                counters.UpdateCounterOtherDetails(counters.Add(new RenneLia.Master.InventoryMasterEntities.CounterEntity { CounterName = "Gst Counter", AllowCashCollection = true }),
                    DateTime.Now, GlobalVariables.UserId, string.Empty, System.Net.Dns.GetHostName());
            decimal cgst = SalesTests.Balance(Ledger("CGST")), sgst = SalesTests.Balance(Ledger("SGST"));

            object id = null;
            Ui.InTabWindow(() =>
            {
                var form = (RenneLia.InventoryForms.SalesForm.frmPOSSales)WindowManager.OpenWindow(WindowManager.WindowInstances.POSSales, true);
                var control = Ui.Field<ctlPOSSales>(form, "salesPOSControl");
                // Waits for the background worker's default values, then pumps pending UI messages
                // before the product is entered.
                Ui.WaitFor(() => !Ui.Field<System.ComponentModel.BackgroundWorker>(control, "backgroundWorkerDefaultValues").IsBusy);
                Application.DoEvents();
                var code = Ui.Field<Control>(control, "txtProductCode");
                // A product code prefix and Enter add the product as a bill line.
                code.Text = "Gst Pos Kett";
                Ui.Press(code, Keys.Enter);
                Ui.Field<Control>(control, "txtPayRefNumber").Text = "Cash";
                var save = Ui.Field<Control>(control, "lblSavePrint");
                // lblSavePrint is not a button, so the protected Control.OnClick is invoked
                // through reflection to raise its Click as a mouse click would.
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(save, new object[] { EventArgs.Empty });
                Application.DoEvents();
                // The id stays null if no save happened, which makes the assertion below fail.
                id = form.Id != null ? form.Id.Id : null;
            });

            Assert.NotNull(id);
            // Expected 90 each: half of 18% on 1000, the sales rate the product was saved with.
            Assert.Equal(-90m, SalesTests.Balance(Ledger("CGST")) - cgst);
            Assert.Equal(-90m, SalesTests.Balance(Ledger("SGST")) - sgst);
            TrialBalanceAgrees();
        }

        [Fact]
        public void ManageVoucherTypeOffersGstAndSavesASalesSeriesWithIt()
        {
            bool offersGst = false;
            Ui.InTabWindow(() =>
            {
                var form = new RenneLia.Configurations.frmVoucherType();
                form.Show();
                // Load with no voucher category chosen does nothing.
                Ui.Field<Button>(form, "btnShow").PerformClick();
                Pick(Ui.Field<ctlGistTextBox>(form, "txtMainVoucherType"), "Sales");
                Ui.Field<Button>(form, "btnShow").PerformClick();
                Ui.Field<Button>(form, "btnNew").PerformClick();
                Ui.TypeInto(Ui.Field<ctlGistTextBox>(form, "txtVoucherTypeName"), "Counter Sales");
                Ui.TypeInto(Ui.Field<ctlGistTextBox>(form, "txtPrefix"), "CS");
                var taxType = Ui.Field<ctlGistTextBox>(form, "txtDutyTaxType");
                // Checks that GST is among the offered tax types before picking it, so a missing
                // option fails the test rather than causing a wrong pick.
                offersGst = taxType.ListviewControl.Items.Cast<ListViewItem>().Any(i => i.Text == "GST");
                Pick(taxType, "GST");
                Ui.Field<Button>(form, "btnSave").PerformClick();
                form.Close();
            });

            Assert.True(offersGst);
            var saved = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetVoucherTypes(Enums.VoucherTypeEnum.Sales).Single(v => v.VoucherTypeName == "Counter Sales");
            Assert.Equal((short)Enums.DutyTaxTypeEnum.GST, saved.TaxTypeId);
            // No start number is typed, so the saved 1 comes from the window.
            Assert.Equal(1, saved.StartNumber);
        }

        [Fact]
        public void ANewGstCompanyIsGstWithItsTaxInvoicesOfTheGstTaxType()
        {
            // The company was made through the window with only name, address, country and state
            // entered, so these settings are what the window proposes.
            Assert.Equal(Enums.BusinessTaxTypeEnum.GST, SettingVariables.Business.BusinessTaxType);
            Assert.True(SettingVariables.Business.BusinessTax.SeperateGSTAccounts);
            var voucherTypes = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            Assert.Equal((short)Enums.DutyTaxTypeEnum.GST, voucherTypes.GetVoucherType((short)Enums.VoucherTypeEnum.Sales).TaxTypeId);
            Assert.Equal((short)Enums.DutyTaxTypeEnum.GST, voucherTypes.GetVoucherType((short)Enums.VoucherTypeEnum.Purchase).TaxTypeId);
        }
    }
}
