/*
 * Sets up an 18% taxed product with ten in opening stock and a registered supplier in another
 * state. Three are bought straight through the purchase BAL, and then one is sent back through the
 * purchase return screen. The GST export classes write into blank workbooks that hold only the
 * sheet names they fill, and the tests read the cells back: GSTR-3B's inward tax row as a
 * before-and-after difference, and GSTR-2's row for the return on the cdnr sheet. The last test
 * reopens the saved return and checks that the typed supplier's invoice number and date come back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using InventoryControls.PurchaseReturnControls;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SystemBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.InventoryForms.PurchaseForms;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Utility.ImportExportData.Classes.GSTROperations;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// Goods at 18% bought from a registered supplier in Karnataka and some sent back on the purchase
    /// return screen, with the supplier's invoice typed: the GSTR-3B and GSTR-2 exports of June and
    /// the reopened return.
    /// </summary>
    [Collection("program database")]
    public class PurchaseReturnGstTests
    {
        /// <summary>
        /// The purchase and the return are both dated within the exported month.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 6, 20);
        private static readonly DateTime MonthStart = new DateTime(2026, 6, 1);
        /// <summary>
        /// One tick before the next month starts, so entries at any time on the month's last day
        /// fall inside the range.
        /// </summary>
        private static readonly DateTime MonthEnd = new DateTime(2026, 7, 1).AddTicks(-1);

        public PurchaseReturnGstTests(ProgramDatabase database)
        {
            // The company's state (Maharashtra) and GSTIN, as GstReturnTests enters them.
            new GstReturnTests(database);
            database.LogIn(Dated);
        }

        /// <summary>
        /// A product bought at 1000 with 18% purchase tax and ten in stock, as ctlProduct saves one.
        /// </summary>
        private static Guid TaxedProduct(string name, out Guid batchId)
        {
            // The default godown holds the opening stock and, later, the purchased line.
            Guid godownId = new RenneLia.BAL.Master.InventoryMastersBAL.GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetDefaultGodown().GodownId;
            Guid groupId = new ProductGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List().First().GroupId;
            Guid productId = Guid.NewGuid();
            // The opening stock is 10 at 1000 = 10000, the same figure given as GrandTotal,
            // LineItemTotal and the batch Amount.
            var opening = new ProductOpeningEntity
            {
                BusinessId = GlobalVariables.BusinessId, IsEstimate = false, VoucherTypeId = 7, YearId = GlobalVariables.YearId, GrandTotal = 10000, LineItemTotal = 10000,
                BatchOpening = new List<ProductBatchOpeningEntity>
                {
                    new ProductBatchOpeningEntity
                    {
                        // A fresh OpeningId is made for each call, so each product gets its own
                        // opening row.
                        OpeningId = Guid.NewGuid(), ProductId = productId, BatchNumber = "-", GodownId = godownId, OpeningQuantity = 10,
                        PurchaseRate = 1000, SalesRate = 1500, Amount = 10000, OpeningDate = GlobalVariables.YearStartDate
                    }
                }
            };
            var products = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // The id returned by AddUpdateProduct replaces the generated one, and it is this id
            // that the batch lookup and the callers use.
            productId = products.AddUpdateProduct(productId, name, name, null, null, null, null, groupId, string.Empty, string.Empty, 0, 0, true, true, null, null, null,
                0, 18, 18, 0, false, false, false, false, false, 1, (short)Enums.ProductTaxTypeEnum.Taxable, (short)Enums.ProductTaxTypeEnum.Taxable, 0, true, true, 10000, null, 0, 0, 0, string.Empty, false, 0,
                opening, GlobalVariables.YearStartDate, new List<ProductAliasEntity>());
            // Single: the product has only the one opening batch, and its BatchId is what the
            // purchase line needs.
            batchId = products.GetProductBatchOpening(productId).Single().BatchId;
            return productId;
        }

        /// <summary>
        /// A supplier of Karnataka with its GSTIN, as ctlAccount saves a creditor.
        /// </summary>
        private static Guid KarnatakaSupplier(string name)
        {
            // Karnataka is found by its name, ignoring case, among India's states, instead of by a
            // fixed id.
            int karnataka = new StateMasterBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetStates((short)Enums.CountryIdEnum.India).First(s => s.StateName.Equals("Karnataka", StringComparison.OrdinalIgnoreCase)).StateId;
            return StockTests.AddParty(name, Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor, karnataka, "29AAACK7777K1Z2");
        }

        /// <summary>
        /// Three at 1000 with 18% IGST from the supplier in another state, with the arguments
        /// ctlPurchase.Save hands the BAL.
        /// </summary>
        private static void BuyThree(Guid supplier, Guid productId, Guid batchId, string invoiceNumber)
        {
            Guid godownId = new RenneLia.BAL.Master.InventoryMastersBAL.GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetDefaultGodown().GodownId;
            // The line figures: 3 × 1000 = 3000 taxable, 18% of that is 540 tax, and the total is
            // 3540. The same totals appear in the header arguments below.
            var line = new PurchaseLineItemEntity
            {
                PurLineItemId = Guid.NewGuid(), SerialNumber = 1, ProductId = productId, BatchId = batchId, GodownId = godownId,
                Quantity = 3, PurchaseRate = 1000, Amount = 3000, TaxableValue = 3000, TotalAmount = 3540, Discount1 = 0, Tax = 18, TaxAmount = 540
            };
            // The first purchase voucher type is used when any exists; otherwise the enum's own
            // value is cast and passed.
            var purchaseType = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetVoucherTypes(Enums.VoucherTypeEnum.Purchase);
            // The supplier is in another state, so the whole 540 goes to Input IGST alone, and the
            // other two tax dictionaries stay empty.
            new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddUpdatePurchase(
                Guid.Empty, purchaseType.Count > 0 ? purchaseType[0].VoucherTypeId : (short)Enums.VoucherTypeEnum.Purchase, 0, Dated, invoiceNumber, null, string.Empty,
                supplier, string.Empty, SettingVariables.Purchase.DefaultPurchaseAccountId, SettingVariables.Purchase.DefaultDiscountAccountId, 0, 0,
                SettingVariables.Purchase.DefaultRoundOffAccountId, 3540, 540, 0, string.Empty, false, false, 3000, 0, 0, 0, null, null,
                true, null, null, 0, 0, SettingVariables.Purchase.ItemChargePerQtyAccountId, SettingVariables.Purchase.ItemChargeFixAmountAccountId,
                false, null, new List<PurchaseLineItemEntity> { line }, new List<PurchaseSalesExpenceEntity>(), 0, 0, 0, 0, 0,
                new Dictionary<Guid, decimal> { { TaxRateAndUnitTests.TaxAccount("Input IGST"), 540 } },
                new Dictionary<Guid, decimal>(), new Dictionary<Guid, decimal>(), null, null);
        }

        private static void Pick(ctlGistTextBox box, string text)
        {
            box.Focus();
            Ui.TypeInto(box, text);
            Ui.Press(box, Keys.Enter);
        }

        /// <summary>
        /// One of the product sent back on the purchase return screen: the return's number typed,
        /// the supplier picked, the supplier's invoice number and date typed, the line entered, Save;
        /// the return's id.
        /// </summary>
        internal static Guid ReturnOne(string number, string supplier, string product, string originalNumber, DateTime originalDate)
        {
            // The id is carried out of the UI callback as an object and turned back into a Guid
            // through its string form.
            object id = null;
            Ui.Run(() =>
            {
                var form = new frmPurchaseReturn();
                form.Show();
                var control = Ui.Field<ctlPurchaseReturn>(form, "purchaseReturnControl");
                // The return's own number is typed first; the tests later find the GSTR-2 row by
                // this number.
                Ui.TypeInto(Ui.Field<ctlGistTextBox>(control, "txtInvoiceNumber"), number);
                var suppliers = Ui.Field<GistListViewWithActionBar>(control, "listViewSupplier");
                // Waits until the supplier list has loaded this supplier before picking it.
                Ui.WaitFor(() => suppliers.Items.Cast<ListViewItem>().Any(i => i.Text.StartsWith(supplier)));
                Pick(Ui.Field<ctlGistTextBox>(control, "txtSupplier"), supplier);
                var balance = Ui.Field<Control>(control, "lblBalance");
                // The balance label's text starts with "Balance" once the supplier pick has been
                // handled, and the invoice fields wait for that.
                Ui.WaitFor(() => balance.Text.StartsWith("Balance"));
                Ui.TypeInto(Ui.Field<ctlGistTextBox>(control, "txtOriginalInvoiceNo"), originalNumber);
                // The date is typed in the dd-MM-yyyy form, the same form the reopened return
                // shows.
                Ui.TypeInto(Ui.Field<ctlGistTextBox>(control, "txtOriginalInvoiceDate"), originalDate.ToString("dd-MM-yyyy"));
                GridRow row = Ui.Field<GistGrid>(control, "grid").Rows[0];
                var cell = row.Cells["Product"].CellObject;
                cell.Focus();
                Ui.TypeInto(cell, product);
                Ui.Press(cell, Keys.Enter);
                // Only the quantity of one is typed, with no rate. The tests expect a taxable
                // value of 1000 and IGST of 180, so the rate must come from the screen.
                Ui.TypeInto(row.Cells["Quantity"].CellObject, "1");
                Ui.Press(row.Cells["Quantity"].CellObject, Keys.Enter);
                Ui.Field<Button>(control, "btnSave").PerformClick();
                // form.Id is set once the save completes; it gives the return's id.
                Ui.WaitFor(() => form.Id != null);
                id = form.Id.Id;
                form.DonotConfirmForClose = true;
                form.Close();
            });
            return Guid.Parse(id.ToString());
        }

        private static string Workbook(params string[] sheets)
        {
            // A fresh file name keeps each export separate from the others.
            string file = Path.Combine(TestDatabase.Folder, "prgst-" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (var workbook = new XLWorkbook())
            {
                foreach (string sheet in sheets)
                {
                    // Each sheet is created with a cell in A1, so the export finds every sheet it
                    // writes to already in the workbook.
                    workbook.Worksheets.Add(sheet).Cell(1, 1).Value = "Header";
                }
                workbook.SaveAs(file);
            }
            return file;
        }

        /// <summary>
        /// The GSTR-2 workbook the export window fills for June: the cells of the return's row on
        /// the returns (cdnr) sheet, from the first column.
        /// </summary>
        private static string[] Gstr2ReturnRow(string returnNumber)
        {
            // The eight GSTR-2 sheet names the export fills; only cdnr is read here.
            string file = Workbook("b2b", "b2bur", "cdnr", "cdnur", "exemp", "at", "atadj", "hsnsum");
            new GSTR2ExportOperations(MonthStart, MonthEnd, file, GlobalVariables.BusinessId, GlobalVariables.YearId, GlobalVariables.UserId).GenerateGSRTR2();
            using (var read = new XLWorkbook(file))
            {
                // The row is matched on column 2 equal to the return's number; Single fails if
                // there is no such row or more than one.
                IXLRow row = read.Worksheet("cdnr").RowsUsed().Single(r => r.Cell(2).GetString() == returnNumber);
                // Cells 1 to 16 are read as text, so array index 0 is column 1 and index 11 is
                // column 12.
                return Enumerable.Range(1, 16).Select(c => row.Cell(c).GetString()).ToArray();
            }
        }

        [Fact]
        public void Gstr3BTable4IsTheInwardTaxNetOfThePurchaseReturn()
        {
            // Exports the whole month to a fresh workbook on each call, so a call before and a
            // call after the entries can be compared.
            Func<double[]> table4 = () =>
            {
                string file = Workbook("GSTR-3B");
                new GSTR3BExportOperations(MonthStart, MonthEnd, file, GlobalVariables.BusinessId, GlobalVariables.YearId, GlobalVariables.UserId).GenerateGSRTR3B();
                using (var read = new XLWorkbook(file))
                {
                    IXLWorksheet sheet = read.Worksheet("GSTR-3B");
                    // Reads row 26, columns 3 to 6, and takes an empty cell as 0.
                    return Enumerable.Range(3, 4).Select(c => sheet.Cell(26, c).IsEmpty() ? 0 : sheet.Cell(26, c).GetDouble()).ToArray();
                }
            };
            Guid batchId;
            Guid productId = TaxedProduct("Prg3b Brass Bell", out batchId);
            Guid supplier = KarnatakaSupplier("Prg3b Mysore Metals");
            // The baseline takes out the month's entries left by other tests on the shared
            // database, so only this purchase and return show in the difference.
            double[] before = table4();

            BuyThree(supplier, productId, batchId, "MM-3B-1");
            // The purchase carries 540 IGST, and the return of one carries 1000 × 18% = 180.
            ReturnOne("PR-3B-1", "Prg3b Mysore Metals", "Prg3b Brass", "MM-3B-1", Dated);

            // "All other ITC": 540 IGST on the purchase less 180 on the return.
            Assert.Equal(new[] { 360d, 0d, 0d, 0d }, table4().Zip(before, (a, b) => Math.Round(a - b, 2)).ToArray());
        }

        [Fact]
        public void TheGstr2ReturnsSheetShowsEachTaxOfTheReturnInItsOwnColumn()
        {
            Guid batchId;
            Guid productId = TaxedProduct("Prg2 Copper Jug", out batchId);
            Guid supplier = KarnatakaSupplier("Prg2 Hubli Traders");
            BuyThree(supplier, productId, batchId, "HT-2-1");
            ReturnOne("PR-2-1", "Prg2 Hubli Traders", "Prg2 Copper", "HT-2-1", Dated);

            string[] row = Gstr2ReturnRow("PR-2-1");

            // Column 1 holds the supplier's GSTIN, as given to KarnatakaSupplier.
            Assert.Equal("29AAACK7777K1Z2", row[0]);
            // Column 12 is the taxable value of the one returned, at 1000.
            Assert.Equal("1000", row[11]);
            // Integrated, central, state tax and cess, each in its own column.
            Assert.Equal(new[] { "180", "0", "0", "0" }, row.Skip(12).ToArray());
        }

        [Fact]
        public void APurchaseReturnKeepsTheOriginalInvoiceTyped()
        {
            Guid batchId;
            Guid productId = TaxedProduct("Prgorig Tin Box", out batchId);
            Guid supplier = KarnatakaSupplier("Prgorig Mangalore Stores");
            BuyThree(supplier, productId, batchId, "MS-9-4");
            Guid returnId = ReturnOne("PR-9-4", "Prgorig Mangalore Stores", "Prgorig Tin", "MS-9-4", new DateTime(2026, 6, 12));

            string number = null, date = null;
            Ui.Run(() =>
            {
                var form = new frmPurchaseReturn();
                form.Show();
                // The saved return is loaded by its id after Show, and its boxes are then read
                // back.
                form.LoadPurchaseReturn(returnId);
                var control = Ui.Field<ctlPurchaseReturn>(form, "purchaseReturnControl");
                number = Ui.Field<ctlGistTextBox>(control, "txtOriginalInvoiceNo").Text;
                date = Ui.Field<ctlGistTextBox>(control, "txtOriginalInvoiceDate").Text;
                form.DonotConfirmForClose = true;
                form.Close();
            });

            Assert.Equal("MS-9-4", number);
            // The date box shows the day-month-year form it was typed in; columns 4 and 5 of the
            // GSTR-2 row then give the invoice number and its date, with the month as a short
            // name.
            Assert.Equal("12-06-2026", date);
            // The GSTR-2 returns sheet names the invoice returned against and its date.
            Assert.Equal(new[] { "MS-9-4", "12-Jun-2026" }, Gstr2ReturnRow("PR-9-4").Skip(3).Take(2).ToArray());
        }
    }
}
