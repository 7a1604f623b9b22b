/*
 * Tests that a month's taxed bills reach the GST workbooks written by the GSTR-2, GSTR-3B and
 * e-way bill export windows, that an e-way bill number entered on the e-way bill list is saved on
 * its sale, and that the tax computation screens and HSN summary show the expected amounts. The
 * constructor logs in, finds Maharashtra's state id and writes the company's state and GSTIN, so
 * every party and bill that follows is within one state. Helpers add registered parties, post an
 * 18% sale, create empty workbooks with the sheets an export fills, and drive export windows whose
 * closing message box is caught by a timer. Report screens are read through their list rows and
 * opened further by a simulated double-click.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using ClosedXML.Excel;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SystemBAL;
using RenneLia.BusinessEntities;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CommonEntities;
using RenneLia.CommonUserControls;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CustomControls;
using RenneLia.Forms.OtherForms;
using RenneLia.Forms.ReportForms.FinancialReports.TaxReports;
using RenneLia.Reports.Entities.TaxEntity;
using RenneLia.UI;
using RenneLia.Utility.ImportExportData.Forms.GSTForms;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The GST returns a month's taxed bills go into: the GSTR-2, GSTR-3B and e-way bill workbooks
    /// their export windows fill, the e-way bill numbers entered on the e-way bill list, and the
    /// tax computation screens.
    /// </summary>
    [Collection("program database")]
    public class GstReturnTests
    {
        // A month no other test bills in; the month totals are still read before and after.
        private static readonly DateTime Dated = new DateTime(2027, 2, 10);
        /// <summary>
        /// February 2027 is not a leap year, so the month ends on the 28th.
        /// </summary>
        private static readonly DateTime MonthStart = new DateTime(2027, 2, 1);
        private static readonly DateTime MonthEnd = new DateTime(2027, 2, 28);
        /// <summary>
        /// Saved as the company's LstVatNo; the GSTR-3B and e-way bill sheets are checked for it.
        /// </summary>
        private const string CompanyGstin = "27AAACS1234F1Z5";

        private readonly ProgramDatabase database;
        /// <summary>
        /// State id looked up by name in each constructor; used for the company and for every party
        /// added.
        /// </summary>
        private readonly int maharashtra;

        public GstReturnTests(ProgramDatabase database)
        {
            this.database = database;
            database.LogIn(Dated);
            // Matched by name ignoring case; First throws if the state list has no Maharashtra.
            maharashtra = new StateMasterBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetStates((short)Enums.CountryIdEnum.India).First(s => s.StateName.Equals("Maharashtra", StringComparison.OrdinalIgnoreCase)).StateId;
            // Runs before any test body, so each export sees the company in Maharashtra with this
            // GSTIN.
            SetCompanyStateAndGstin();
        }

        /// <summary>
        /// The company's state and GSTIN, as the company window saves them.
        /// </summary>
        private void SetCompanyStateAndGstin()
        {
            // The business is read first so every field other than state and GSTIN is written back
            // as it was; CST, PAN and TIN are saved empty, and a null inventory flag is saved as
            // true.
            BusinessConfigurationEntity business = new BusinessOperationsBAL().GetBusiness(database.BusinessId);
            new BusinessOperationsBAL().UpdateBusinessDetails(new BusinessConfigAddUpdateEntity
            {
                BusinessId = database.BusinessId, BusinessType = business.BusinessTypeId, BusinessName = business.BusinessName,
                Address1 = business.Address1, Address2 = business.Address2, City = business.City, StateId = maharashtra,
                PinCode = business.PinZipCode, CountryId = business.CountryId, Phone1 = business.Phone1, Phone2 = business.Phone2,
                License1 = business.License1, License2 = business.License2, LstVatNo = CompanyGstin, CstNo = string.Empty,
                EmailId = business.EmailId, PanNo = string.Empty, TinNo = string.Empty, Website = business.Website,
                MantainInventory = business.ManageInventory ?? true, DateFormat = business.DateFormat, AmountDecimalPlaces = business.AmountDecimalPlaces,
                BusinessTaxType = business.BusinessTaxType, ApplyCompositionGST = business.ApplyCompositionGST
            });
        }

        /// <summary>
        /// A registered party of Maharashtra with its GSTIN, as ctlAccount saves one.
        /// </summary>
        private Guid AddRegisteredParty(string name, Enums.AccountGroupSystemIdEnum group, Enums.AccountTypeEnum type, string gstin)
        {
            // The group is found by its system-defined id, so the party lands under debtors or
            // creditors whatever the group is named.
            Guid groupId = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetAccountGroupBySystemDefinedId(group).GroupId;
            // Positional arguments: the party is given a Pune address in Maharashtra in India and
            // the GSTIN near the end, with the remaining fields empty, zero or false.
            return new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddDebtorsCreditors(
                groupId, name, name, (short)type, (short)Enums.DivisionStatusTypeEnum.Active, (short)Enums.CurrenciesEnum.INR,
                0, GlobalVariables.YearStartDate, Enums.AmountTypeEnum.Dr, 0, Enums.AmountTypeEnum.Dr, "7 Camp Road", string.Empty, "Pune", maharashtra,
                (short)Enums.CountryIdEnum.India, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false, 0, 0, 0, true,
                string.Empty, false, string.Empty, string.Empty, string.Empty, false, string.Empty, null, string.Empty, string.Empty, string.Empty, string.Empty,
                string.Empty, gstin, null, false, string.Empty, string.Empty, false);
        }

        private static Guid TaxAccount(string name)
        {
            // Single throws unless exactly one tax account has this name.
            return new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetTaxAccounts().Single(a => a.AccountName == name).AccountId;
        }

        /// <summary>
        /// Two items at 500 with 18% GST within the state to a registered buyer, built as ctlSales
        /// builds a taxed bill, with the e-way bill details given; its id and invoice number.
        /// </summary>
        private Guid SellTaxed(string name, EWaybillDetailEntity eway, out string invoiceNumber)
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct(name + " Item", 10, 400, out batchId, out godownId);
            Guid buyer = AddRegisteredParty(name + " Buyer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor, "27AAACB5678K1Z3");
            // One line of two at 500 gives 1000 taxable; 18% is 180, split 90 central and 90
            // state, for a bill of 1180.
            SalesSaveEntity sale = StockTests.SaleOf(buyer, productId, batchId, godownId, 2, 500);
            sale.invoiceDate = Dated;
            sale.totalTaxAmount = 180;
            sale.grandTotal = 1180;
            sale.taxBreakup = new Dictionary<Guid, decimal> { { TaxAccount("Output CGST"), 90 }, { TaxAccount("Output SGST"), 90 } };
            sale.lstSalesLineitem[0].Tax = 18;
            sale.lstSalesLineitem[0].TaxAmount = 180;
            // Null means a sale with no e-way bill details.
            sale.ewaybillDetailEntity = eway;
            var sales = new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            Guid salesId = sales.AddSales(sale);
            // AddSales returns only the id, so the invoice number is read back from the saved
            // sale.
            invoiceNumber = sales.GetSale(salesId).InvoiceNumber;
            return salesId;
        }

        /// <summary>
        /// The e-way bill details entered on the sales screen: the transporter, the road mode and a lorry receipt.
        /// </summary>
        private static EWaybillDetailEntity Lorry(string name)
        {
            // The e-way bill number is left empty here; the list test enters it later and checks
            // that this lorry receipt number stays.
            return new EWaybillDetailEntity
            {
                TransportAccountId = StockTests.AddParty(name + " Roadlines", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor),
                TransportSubTypeId = (short)Enums.TransportSubTypeEnum.Supply,
                TransportModeTypeId = (short)Enums.ShipModeTypeEnum.Road,
                AirWayBillNumber = "LR-" + name,
                EWayBillNumber = string.Empty,
                TransportId = string.Empty,
                VehicleNumber = "MH12AB1234",
                Dated = Dated,
                Distance = 120
            };
        }

        /// <summary>
        /// A workbook with the sheets the export fills, its header rows marked.
        /// </summary>
        private static string Workbook(params string[] sheets)
        {
            // A fresh file name per call keeps one export from overwriting another's workbook.
            string file = Path.Combine(TestDatabase.Folder, "gst-" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (var workbook = new XLWorkbook())
            {
                foreach (string sheet in sheets)
                {
                    // Writes "Header" in A1 of each sheet so the sheet has a used first row before
                    // the export fills it.
                    workbook.Worksheets.Add(sheet).Cell(1, 1).Value = "Header";
                }
                workbook.SaveAs(file);
            }
            return file;
        }

        /// <summary>
        /// The export window as the export menu opens it: the month and the workbook entered, Export
        /// pressed; the message it ends with.
        /// </summary>
        private static string Export(Func<frmGSTExportBase> open, string file)
        {
            // Stays null if no message box shows before the export returns.
            string message = null;
            Ui.Run(() =>
            {
                using (frmGSTExportBase form = open())
                {
                    form.Show();
                    Ui.Field<DateTimePicker>(form, "dtpStartDate").Value = MonthStart;
                    Ui.Field<DateTimePicker>(form, "dtpEndDate").Value = MonthEnd;
                    Ui.Field<System.Windows.Forms.TextBox>(form, "txtFileName").Text = file;
                    // The export ends with a modal message box, so PerformClick does not return
                    // until that box closes; the timer ticks on the UI thread while the box is
                    // shown, reads its text from the msgbox_text field and closes it, which lets
                    // the click return.
                    using (var timer = new Timer { Interval = 50 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            // The box is found among the open forms by a type name containing
                            // "MessageBox".
                            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                            if (box != null)
                            {
                                message = Ui.Field<string>(box, "msgbox_text");
                                box.Close();
                            }
                        };
                        timer.Start();
                        Ui.Field<Button>(form, "btnExport").PerformClick();
                    }
                }
            });
            return message;
        }

        /// <summary>
        /// Waits until the report screen's load has shown its rows.
        /// </summary>
        private static void Loaded(BaseReportForm form)
        {
            // The progress bar reaching 100 is taken as the rows being in the list.
            Ui.WaitFor(() => Ui.Field<NormalProgressBar>(form, "normalProgressBar1").Value == 100);
        }

        private static T Row<T>(BaseReportForm form, Func<T, bool> match)
        {
            // Single requires exactly one row of type T to match.
            return form.ReportListViewControl.OLVListControl.Items.OfType<OLVListItem>().Select(i => i.RowObject).OfType<T>().Single(match);
        }

        /// <summary>
        /// The user double-clicks the row to see what it is made of.
        /// </summary>
        private static void Open<T>(BaseReportForm form, Func<T, bool> match)
        {
            ObjectListView list = form.ReportListViewControl.OLVListControl;
            // Selects the first matching row, then calls the protected OnDoubleClick through
            // reflection, since a control has no public way to raise a double-click.
            list.SelectedItem = list.Items.OfType<OLVListItem>().First(i => i.RowObject is T && match((T)i.RowObject));
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void AMonthsTaxedPurchaseIsWrittenToTheGstr2B2BSheet()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("Gstr2 Copper Pot", 0, 500, out batchId, out godownId);
            Guid supplier = AddRegisteredParty("Gstr2 Metal Works", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor, "27AAACM4321P1Z9");
            // Two pots at 500 with 18% GST within the state, with the arguments ctlPurchase.Save hands the BAL.
            var line = new PurchaseLineItemEntity
            {
                PurLineItemId = Guid.NewGuid(), SerialNumber = 1, ProductId = productId, BatchId = batchId, GodownId = godownId,
                Quantity = 2, PurchaseRate = 500, Amount = 1000, TaxableValue = 1000, TotalAmount = 1180, Discount1 = 0, Tax = 18, TaxAmount = 180
            };
            // Uses the first purchase voucher type if one exists, else the enum value itself.
            var purchaseType = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetVoucherTypes(Enums.VoucherTypeEnum.Purchase);
            // Positional arguments as the purchase screen passes them: bill MW-2207 dated in
            // February, 1180 in all with 180 tax on 1000 taxable, split 90 and 90 between input
            // CGST and SGST.
            new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddUpdatePurchase(
                Guid.Empty, purchaseType.Count > 0 ? purchaseType[0].VoucherTypeId : (short)Enums.VoucherTypeEnum.Purchase, 0, Dated, "MW-2207", null, string.Empty,
                supplier, string.Empty, SettingVariables.Purchase.DefaultPurchaseAccountId, SettingVariables.Purchase.DefaultDiscountAccountId, 0, 0,
                SettingVariables.Purchase.DefaultRoundOffAccountId, 1180, 180, 0, string.Empty, false, false, 1000, 0, 0, 0, null, null,
                false, null, null, 0, 0, SettingVariables.Purchase.ItemChargePerQtyAccountId, SettingVariables.Purchase.ItemChargeFixAmountAccountId,
                false, null, new List<PurchaseLineItemEntity> { line }, new List<PurchaseSalesExpenceEntity>(), 0, 0, 0, 0, 0,
                new Dictionary<Guid, decimal> { { TaxAccount("Input CGST"), 90 }, { TaxAccount("Input SGST"), 90 } },
                new Dictionary<Guid, decimal>(), new Dictionary<Guid, decimal>(), null, null);

            // Every sheet the GSTR-2 export writes must exist in the workbook beforehand.
            string file = Workbook("b2b", "b2bur", "cdnr", "cdnur", "exemp", "at", "atadj", "hsnsum");
            string message = Export(() => new frmGSTR2Export(GlobalVariables.BusinessId, GlobalVariables.YearId, GlobalVariables.UserId), file);

            // Only the start of the message is checked.
            Assert.StartsWith("Export completed.", message);
            using (var read = new XLWorkbook(file))
            {
                // The bill number in column 2 picks out this purchase's row; Single also fails if
                // it was written twice.
                IXLRow row = read.Worksheet("b2b").RowsUsed().Single(r => r.Cell(2).GetString() == "MW-2207");
                Assert.Equal("27AAACM4321P1Z9", row.Cell(1).GetString());
                // The bill date is written as text in day-abbreviated-month-year form.
                Assert.Equal(Dated.ToString("dd-MMM-yyyy"), row.Cell(3).GetString());
                Assert.Equal(1180d, row.Cell(4).GetDouble());
                Assert.Equal("Maharashtra", row.Cell(5).GetString(), StringComparer.OrdinalIgnoreCase);
                Assert.Equal("N", row.Cell(6).GetString());
                // Rate in column 8 and taxable value in column 9.
                Assert.Equal(18d, row.Cell(8).GetDouble());
                Assert.Equal(1000d, row.Cell(9).GetDouble());
                // Within the state the tax is half central, half state.
                Assert.Equal(0d, row.Cell(10).GetDouble());
                Assert.Equal(90d, row.Cell(11).GetDouble());
                Assert.Equal(90d, row.Cell(12).GetDouble());
                // The supplier is registered: nothing under unregistered suppliers.
                Assert.DoesNotContain(read.Worksheet("b2bur").RowsUsed(), r => r.Cell(2).GetString() == "MW-2207");
            }
        }

        [Fact]
        public void TheGstr3BSheetCarriesTheMonthsOutwardTaxableValueAndTax()
        {
            // Each call exports into a new workbook and returns row 11, columns 3 to 6, reading an
            // empty cell as 0.
            Func<double[]> export = () =>
            {
                string file = Workbook("GSTR-3B");
                Export(() => new frmGSTR3BExport(GlobalVariables.BusinessId, GlobalVariables.YearId, GlobalVariables.UserId), file);
                using (var read = new XLWorkbook(file))
                {
                    IXLWorksheet sheet = read.Worksheet("GSTR-3B");
                    // The company's GSTIN goes in C5 and the month name in G6.
                    Assert.Equal(CompanyGstin, sheet.Cell(5, 3).GetString());
                    Assert.Equal("February", sheet.Cell(6, 7).GetString());
                    // Range(3, 4) yields the four columns 3, 4, 5 and 6.
                    return Enumerable.Range(3, 4).Select(c => sheet.Cell(11, c).IsEmpty() ? 0 : sheet.Cell(11, c).GetDouble()).ToArray();
                }
            };
            // Other tests bill in the same month, so only the change between the two exports is
            // checked.
            double[] before = export();
            string invoiceNumber;
            SellTaxed("Gstr3B Brass Lamp", null, out invoiceNumber);
            double[] after = export();

            // 3.1(a): taxable value, integrated, central and state tax.
            Assert.Equal(new[] { 1000d, 0d, 90d, 90d }, after.Zip(before, (a, b) => Math.Round(a - b, 2)).ToArray());
        }

        [Fact]
        public void TheEWayBillExportListsTheMonthsSaleWithItsTransport()
        {
            string invoiceNumber;
            // The sale carries lorry transport details, so the e-way bill export has a transporter
            // and vehicle to write.
            SellTaxed("Eway Steel Drum", Lorry("Eway Steel Drum"), out invoiceNumber);

            string file = Workbook("eWayBill");
            Export(() => new frmEwaybillExport(GlobalVariables.BusinessId, GlobalVariables.YearId, GlobalVariables.UserId), file);

            using (var read = new XLWorkbook(file))
            {
                // The invoice number in column 4 picks out this sale's row.
                IXLRow row = read.Worksheet("eWayBill").RowsUsed().Single(r => r.Cell(4).GetString() == invoiceNumber);
                Assert.Equal("Outward", row.Cell(1).GetString());
                Assert.Equal("Supply", row.Cell(2).GetString());
                Assert.Equal("Tax Invoice", row.Cell(3).GetString());
                // The e-way bill sheet writes the date as day-month-year with dashes.
                Assert.Equal(Dated.ToString("dd-MM-yyyy"), row.Cell(5).GetString());
                Assert.Equal(CompanyGstin, row.Cell(8).GetString());
                Assert.Equal("27AAACB5678K1Z3", row.Cell(16).GetString());
                Assert.Equal("MAHARASHTRA", row.Cell(21).GetString());
                Assert.Equal("Eway Steel Drum Item", row.Cell(23).GetString());
                Assert.Equal(2d, row.Cell(27).GetDouble());
                Assert.Equal(1000d, row.Cell(28).GetDouble());
                Assert.Equal("9+9+0+0", row.Cell(29).GetString());
                Assert.Equal(90d, row.Cell(30).GetDouble());
                Assert.Equal(90d, row.Cell(31).GetDouble());
                Assert.Equal(0d, row.Cell(32).GetDouble());
                // Column 36 holds the bill total of 1180, and column 37 the transport mode.
                Assert.Equal(1180d, row.Cell(36).GetDouble());
                Assert.Equal("Road", row.Cell(37).GetString());
                Assert.Equal(120d, row.Cell(38).GetDouble());
                Assert.Equal("Eway Steel Drum Roadlines", row.Cell(39).GetString());
                Assert.Equal("MH12AB1234", row.Cell(43).GetString());
            }
        }

        [Fact]
        public void AnEWayBillNumberEnteredOnTheListIsSavedOnTheSale()
        {
            string invoiceNumber;
            Guid salesId = SellTaxed("Ewaylist Iron Tawa", Lorry("Ewaylist Iron Tawa"), out invoiceNumber);
            DateTime ewayDate = Dated.AddDays(1);

            string status = null;
            List<string> shownNumbers = null;
            Ui.Run(() =>
            {
                // The tab window is opened inside the UI run and closed in finally, so a failing
                // step does not leave it open for later tests.
                Ui.OpenTabWindow();
                try
                {
                    var form = (frmEWayBillList)WindowManager.OpenWindow(WindowManager.WindowInstances.EWayBillListUpdate, true, false);
                    var control = Ui.Field<ctlEWayBillList>(form, "ewayBillListControl");
                    Ui.Field<DateTimePicker>(control, "dtpStart").Value = MonthStart;
                    Ui.Field<DateTimePicker>(control, "dtpEnd").Value = MonthEnd;
                    // Buttons are looked for one level down, among the children of the control's
                    // children, by their text.
                    Func<string, Button> button = text => control.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<Button>().Single(b => b.Text == text);
                    button("Show").PerformClick();
                    var grid = Ui.Field<DataGridView>(control, "gridEWayBill");
                    // Each grid row is bound to an EWayBillListEntity, so the sale's row is found
                    // by its sales id.
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((EWayBillListEntity)r.DataBoundItem).SalesId == salesId);
                    shownNumbers = grid.Rows.Cast<DataGridViewRow>().Select(r => ((EWayBillListEntity)r.DataBoundItem).InvoiceNumber).ToList();
                    // The user types the number and date the portal gave into the row.
                    grid.CurrentCell = row.Cells["EWayBillNumber"];
                    row.Cells["EWayBillNumber"].Value = "331004567812";
                    row.Cells["EWayBillDate"].Value = ewayDate;
                    button("Save").PerformClick();
                    status = Ui.Field<Control>(control, "lblStatus").Text;
                }
                finally
                {
                    UIGlobalVariables.Window.Close();
                }
            });

            Assert.Contains(invoiceNumber, shownNumbers);
            // The status label reports how many rows were saved; exactly one is expected here.
            Assert.Equal("1 e-way bills saved", status);
            EWaybillDetailEntity detail = new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetSale(salesId).EWayBillDetails.Single();
            Assert.Equal("331004567812", detail.EWayBillNumber);
            Assert.Equal(ewayDate, detail.EWayDates);
            // Saving the number must leave the lorry receipt number entered with the sale in
            // place.
            Assert.Equal("LR-Ewaylist Iron Tawa", detail.AirWayBillNumber);
        }

        [Fact]
        public void TheHsnSummaryTakesABillsNetAmountOnceForTwoLinesOfOneProduct()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("Hsnsum Clay Pot", 10, 400, out batchId, out godownId);
            Guid buyer = AddRegisteredParty("Hsnsum Clay Pot Buyer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor, "27AAACB5678K1Z3");
            // Two lines of two pots at 500 with 18% GST within the state: one bill of 2360.
            SalesSaveEntity sale = StockTests.SaleOf(buyer, productId, batchId, godownId, 2, 500);
            sale.invoiceDate = Dated;
            // The bill totals cover both lines: 2 × 1000 = 2000 taxable, 2 × 180 = 360 tax, 2360
            // in all.
            sale.lineItemTotal = 2000;
            sale.totalTaxAmount = 360;
            sale.grandTotal = 2360;
            sale.taxBreakup = new Dictionary<Guid, decimal> { { TaxAccount("Output CGST"), 180 }, { TaxAccount("Output SGST"), 180 } };
            sale.lstSalesLineitem[0].Tax = 18;
            sale.lstSalesLineitem[0].TaxAmount = 180;
            // The second line copies the first: two at 500, 1000 taxable, 180 tax.
            sale.lstSalesLineitem.Add(new SalesLineItemEntity
            {
                ProductId = productId, SerialNumber = 2, BatchId = batchId, GodownId = godownId, Quantity = 2, SalesRate = 500,
                LineItemAmount = 1000, TaxableValue = 1000, Tax = 18, TaxAmount = 180
            });
            new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddSales(sale);

            TaxComputationHSNEntity row = new RenneLia.Reports.BAL.TaxReportsBL.TaxComputation.TaxComputationReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetTaxComputationSalesHSNSummary(MonthStart, MonthEnd).Single(r => r.ProductId == productId);
            Assert.Equal(2000m, row.AssessValue);
            Assert.Equal(360m, row.TaxAmount);
            Assert.Equal(2360m, row.BillNetAmount);
        }

        [Fact]
        public void TheTaxComputationShowsTheMonthsTaxDownToTheInvoice()
        {
            TaxComputationMonthEntity before = null, after = null;
            TaxComputationPercentageEntity rate = null;
            TaxComputationVoucherEntity voucher = null;
            string invoiceNumber = null;
            Ui.Run(() =>
            {
                Ui.OpenTabWindow();
                try
                {
                    var months = (frmTaxComputationMonthSummary)WindowManager.OpenWindow(WindowManager.WindowInstances.TaxComputationSummary, true, false);
                    Loaded(months);
                    // February's row is read before the sale, so the sums below count only the
                    // sale added next.
                    before = Row<TaxComputationMonthEntity>(months, m => m.MonthId == 2);
                    // The sale is posted while the summary window stays open; RefreshReport
                    // reloads it and Loaded waits for the new rows.
                    SellTaxed("Taxcomp Glass Jar", null, out invoiceNumber);
                    months.RefreshReport();
                    Loaded(months);
                    after = Row<TaxComputationMonthEntity>(months, m => m.MonthId == 2);

                    // February, then its 18% rate, then the rate's tax types, then the invoices.
                    Open<TaxComputationMonthEntity>(months, m => m.MonthId == 2);
                    var rates = Ui.Field<frmTaxComputationTaxPerSummary>(months, "taxComputationTaxPerSummaryForm");
                    Loaded(rates);
                    rate = Row<TaxComputationPercentageEntity>(rates, r => r.TaxPercentage == 18);
                    Open<TaxComputationPercentageEntity>(rates, r => r.TaxPercentage == 18);
                    var types = Ui.Field<frmTaxComputationTaxPerDetail>(rates, "taxComputationTaxPerDetailForm");
                    Loaded(types);
                    // Any tax-type row is opened; the invoice list is then searched for this sale.
                    Open<TaxComputationStatePercentageEntity>(types, r => true);
                    var vouchers = Ui.Field<frmTaxComputationVouchers>(types, "taxComputationVouchersForm");
                    Loaded(vouchers);
                    voucher = Row<TaxComputationVoucherEntity>(vouchers, v => v.InvoiceNumber == invoiceNumber);
                }
                finally
                {
                    UIGlobalVariables.Window.Close();
                }
            });

            Assert.Equal(1000m, after.SalesAssessValue - before.SalesAssessValue);
            Assert.Equal(180m, after.SalesTaxAmount - before.SalesTaxAmount);
            Assert.Equal(180m, after.TaxPayable - before.TaxPayable);
            // At least 180, because other 18% sales in February are also in this rate's total.
            Assert.True(rate.SalesTaxAmount >= 180m);
            Assert.Equal("Taxcomp Glass Jar Buyer", voucher.AccountName);
            Assert.Equal(1000m, voucher.AssessValue);
            // A sale within the state has no integrated tax; the 180 is split 90 central and 90
            // state.
            Assert.False(voucher.IsInterstate);
            Assert.Equal(0m, voucher.IGGST);
            Assert.Equal(90m, voucher.CGST);
            Assert.Equal(90m, voucher.SGST);
        }
    }
}
