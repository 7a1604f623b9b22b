/*
 * Writes a B2C tax report CSV, imports it by driving the store program's import and verify
 * windows, and checks the resulting sales through the sales business layer and the sales report.
 * Each test gets a file with fresh invoice numbers from WriteReport and passes it to Import.
 * Import runs ImportThroughWindows under a synchronization context bound to the current thread.
 * ImportThroughWindows clicks through the import window while a timer works the modal verify
 * window and collects its result list. xUnit builds a new instance for every test, so the
 * constructor's login and voucher-type save run before each one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.SqlHelper;
using RenneLia.BAL.SystemBAL;
using RenneLia.BAL.UserBAL;
using RenneLia.ExternalRecordImportEntity;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.OnlineStore.MWS.Forms;
using RenneLia.Reports.BAL.InventoryReportsBL.VoucherReportsBL;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The online store program (OnlineStore.MWS.exe) imports an Amazon B2C tax report as sales
    /// vouchers through its import and verify windows; the main program's sales list then shows them.
    /// </summary>
    [Collection("program database")]
    public class OnlineStoreImportTests
    {
        // The seller GSTIN of the report, which the store's main window passes as the business's own.
        private const string Gstin = "27AAAAA0000A1Z5";

        private readonly ProgramDatabase database;
        private readonly Guid userId;
        private readonly Guid yearId;

        public OnlineStoreImportTests(ProgramDatabase database)
        {
            this.database = database;
            // The admin's id comes from logging in through the business layer rather than a
            // window. Every business object built below is given this id.
            userId = new LoginOperationsBAL().AuthenticateUser(database.BusinessId, ProgramDatabase.AdminLogin, ProgramDatabase.AdminPassword).UId;
            yearId = new CompanySqlHelperBAL().GetSelectedYear(database.BusinessId).Item1;
            // A GST business's sales voucher type carries the GST tax type, as set in the voucher type screen.
            var system = new SystemOperationsBAL(userId, database.BusinessId, yearId);
            var sales = system.GetVoucherType((short)RenneLia.Enums.VoucherTypeEnum.Sales);
            // Saves the sales voucher type back with its own id, parent, name, prefix, suffix and
            // start number, with the tax type argument set to GST.
            system.SaveVoucherType(sales.VoucherTypeId, sales.ParentVoucherTypeId, sales.VoucherTypeName, sales.Prefix, sales.Sufix, (int)sales.StartNumber,
                true, (short)RenneLia.Enums.DutyTaxTypeEnum.GST, false, null, null, null, false);
        }

        [Fact]
        public void AB2CReportBecomesSalesThatTheSalesListShows()
        {
            // A random six-hex-digit suffix keeps invoice numbers unique across runs, so earlier
            // imports in the shared database do not make these rows read as already imported.
            string first = "IN-MWS-" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string second = "IN-MWS-" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string csv = WriteReport(first, second);

            List<VoucherImportResultEntity> results = Import(csv);

            Assert.Equal(new[] { "Imported", "Imported" }, results.Select(r => r.Message));
            var sales = new SalesOperationsBAL(userId, database.BusinessId, yearId).GetSales((short)RenneLia.Enums.VoucherTypeEnum.Sales);
            // 1000 with 9% CGST and 9% SGST; 500 with 18% IGST and a 50 shipping charge with its 9 IGST.
            Assert.Equal(1180m, sales.Single(s => s.InvoiceNumber == first).GrandTotal);
            Assert.Equal(649m, sales.Single(s => s.InvoiceNumber == second).GrandTotal);
            // The range spans the financial year that holds both invoices, so both should be
            // listed.
            var list = new SalesReportBAL(userId, database.BusinessId, yearId).GetAllSales(new DateTime(2026, 4, 1), new DateTime(2027, 3, 31));
            var listed = list.Single(l => l.InvoiceNumber == first);
            Assert.Equal(new DateTime(2026, 11, 15), listed.InvoiceDate.Date);
            Assert.Equal("Retail Buyer - Ecomm Buyer", listed.AccountName);
            Assert.Contains(list, l => l.InvoiceNumber == second);
        }

        [Fact]
        public void TheSameReportImportedAgainAddsNoSale()
        {
            string csv = WriteReport("IN-MWS-" + Guid.NewGuid().ToString("N").Substring(0, 6), "IN-MWS-" + Guid.NewGuid().ToString("N").Substring(0, 6));
            // The first import must succeed so that the count taken next is a true baseline.
            Assert.All(Import(csv), r => Assert.True(r.IsImported));
            int count = new SalesOperationsBAL(userId, database.BusinessId, yearId).GetSales((short)RenneLia.Enums.VoucherTypeEnum.Sales).Count;

            // Same file, same invoice numbers: every row should be reported as already imported,
            // and no sale should be added.
            List<VoucherImportResultEntity> again = Import(csv);

            Assert.Equal(new[] { "Already imported", "Already imported" }, again.Select(r => r.Message));
            Assert.Equal(count, new SalesOperationsBAL(userId, database.BusinessId, yearId).GetSales((short)RenneLia.Enums.VoucherTypeEnum.Sales).Count);
        }

        [Fact]
        public void AnImportedSalesLinesCarryTheirBatchsPurchaseRateAndTheProductsSalesUnitAndANewSkuSellsFromTheDefaultBatch()
        {
            // Logs in on a working date later than both invoice dates in the report.
            database.LogIn(new DateTime(2026, 11, 20));
            // The bottle already in the books, bought at 400 and sold by the piece, its batch numbered by the report's SKU.
            string sku = "SKU-RATE-" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Each run makes its own unit, so the line's unit id can match only if the import took
            // the product's unit.
            Guid unitId = new UnitOperationsBAL(userId, database.BusinessId, yearId).Add(new UnitEntity { UnitName = "Store Piece " + sku, BusinessId = database.BusinessId });
            Guid batchId, godownId;
            Guid productId = StockValueAndGstrTests.AddProduct("Store Rate Bottle " + sku, new ProductGroupOperationsBAL(userId, database.BusinessId, yearId).List().First().GroupId,
                5, 400, 1000, out batchId, out godownId, unitId);
            // Runs after AddProduct, so the product exists when the batch carrying this run's SKU
            // is added to it.
            new ProductOperationsBAL(userId, database.BusinessId, yearId).AddUpdateBatch(productId, null, sku, null, null, null, null, 400, 1000, 0, 0, null, null, 1000, 0, string.Empty, true, true);
            string first = "IN-MWS-" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string second = "IN-MWS-" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string csv = WriteReport(first, second);
            // The second order names the same bottle under an SKU of the store's own, which no batch carries yet.
            File.WriteAllText(csv, File.ReadAllText(csv).Replace("SKU-BOTTLE-MWS", sku).Replace("Cotton Tote Bag", "Store Rate Bottle " + sku).Replace("SKU-TOTE-MWS", sku + "-AMZ"));

            List<VoucherImportResultEntity> imported = Import(csv);

            var sales = new SalesOperationsSqlHelperBAL(userId, database.BusinessId, yearId);
            // Single() requires exactly one line per sale, since each report row is one item.
            var line = sales.GetSale(Guid.Parse(imported.Single(r => r.VoucherNumber == first).VoucherId.ToString())).SalesLineItems.Single();
            // Compared as one array so that a failure shows all three values: the product, the SKU
            // batch's rate of 400, and the unit made above.
            Assert.Equal(new object[] { productId, 400m, unitId }, new object[] { line.ProductId, line.PurchaseRate, line.UnitId });
            // The known product under the new SKU sells from its default batch, at what that batch cost.
            line = sales.GetSale(Guid.Parse(imported.Single(r => r.VoucherNumber == second).VoucherId.ToString())).SalesLineItems.Single();
            // batchId is the default batch that AddProduct returned, not the batch numbered by the
            // SKU.
            Assert.Equal(new object[] { productId, batchId, 400m }, new object[] { line.ProductId, line.BatchId, line.PurchaseRate });
        }

        /// <summary>
        /// What a user does: load the file in the B2C import window, Next, then in the verify window
        /// pick the voucher type, godown and group where nothing is preselected and start the import.
        /// </summary>
        private List<VoucherImportResultEntity> Import(string csv)
        {
            return Import(userId, database.BusinessId, yearId, csv);
        }

        internal static List<VoucherImportResultEntity> Import(Guid userId, Guid businessId, Guid yearId, string csv)
        {
            List<VoucherImportResultEntity> results = null;
            Ui.Run(() =>
            {
                // Mono's WinForms context posts to the first window thread of the process, long gone
                // here: the verify window's background workers report to this thread instead.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                try
                {
                    var marshal = new Control();
                    // CreateControl makes the handle on this thread, so BeginInvoke on the control
                    // runs callbacks in this thread's message loop.
                    marshal.CreateControl();
                    System.Threading.SynchronizationContext.SetSynchronizationContext(new ThisThreadContext(marshal));
                    // From here on, the verify window's workers post their reports through
                    // ThisThreadContext to this thread.
                    results = ImportThroughWindows(userId, businessId, yearId, csv);
                }
                finally
                {
                    WindowsFormsSynchronizationContext.AutoInstall = true;
                }
            });
            return results;
        }

        /// <summary>
        /// The import window's Load and Next; the verify window, modal, is driven from a timer.
        /// </summary>
        private static List<VoucherImportResultEntity> ImportThroughWindows(Guid userId, Guid businessId, Guid yearId, string csv)
        {
            List<VoucherImportResultEntity> results = null;
            string message = null;
            // IsB2BRecord false selects the B2C form of the report.
            var form = new frmImportMWSTaxReport(userId, businessId, yearId, Gstin) { IsB2BRecord = false };
            form.Show();
            Ui.Field<TextBox>(form, "textBoxFilePath").Text = csv;
            Ui.Field<Button>(form, "btnLoad").PerformClick();
            // btnSave is expected to be enabled only after btnLoad has read the file.
            Assert.True(Ui.Field<Button>(form, "btnSave").Enabled, "The report was not read.");
            bool started = false;
            // A deadline for the whole verify run. Once it passes, the timer stops and records a
            // failure message.
            DateTime until = DateTime.Now.AddSeconds(90);
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // A message box is recognised by its type name. Any box ends the run and its
                    // text becomes the failure message.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                    var verify = Application.OpenForms.OfType<frmVerifySalesImport>().FirstOrDefault();
                    if (box != null || DateTime.Now > until)
                    {
                        // The box's text is gathered from all of its child controls. With no box
                        // present, the deadline is what ended the run.
                        message = box != null ? string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)) : "The import did not finish.";
                        timer.Stop();
                        box?.Close();
                        verify?.Close();
                        return;
                    }
                    // Ticks do nothing until the verify window is open.
                    if (verify == null)
                        return;
                    var start = Ui.Field<Button>(verify, "btnStartImport");
                    // Waits until btnStartImport is enabled. The started flag makes sure the click
                    // happens only once.
                    if (!started && start.Enabled)
                    {
                        foreach (string name in new[] { "comboBoxSelfEasyShipVoucherType", "comboBoxFBAVoucherType", "comboBoxEasyShipGodown", "comboBoxFBAGodown", "comboBoxProductGroup" })
                        {
                            var combo = Ui.Field<ComboBox>(verify, name);
                            // An index of -1 or 0 counts as nothing picked here, so the second
                            // item is chosen.
                            if (combo.SelectedIndex < 1)
                                combo.SelectedIndex = 1;
                        }
                        started = true;
                        start.PerformClick();
                    }
                    else if (started && start.Text == "Done")
                    {
                        timer.Stop();
                        results = Ui.Field<List<VoucherImportResultEntity>>(verify, "importResult");
                        verify.Close();
                    }
                };
                timer.Start();
                // btnSave opens the verify window modally, so this call returns only after the
                // timer closes that window. The ticks run inside that modal loop.
                Ui.Field<Button>(form, "btnSave").PerformClick();
            }
            form.Close();
            // A message box, the deadline, or a verify window that closed without results all end
            // in an exception that carries the reason.
            if (message != null || results == null)
                throw new InvalidOperationException(message ?? "The verify window closed without importing.");
            return results;
        }

        /// <summary>
        /// Sends every posted callback to the thread that created the marshal control. Send is not
        /// overridden, so the base class runs sent callbacks at once on the calling thread.
        /// </summary>
        private class ThisThreadContext : System.Threading.SynchronizationContext
        {
            private readonly Control marshal;

            public ThisThreadContext(Control marshal)
            {
                this.marshal = marshal;
            }

            public override void Post(System.Threading.SendOrPostCallback d, object state)
            {
                // BeginInvoke queues the callback without waiting, which matches Post's
                // asynchronous contract.
                marshal.BeginInvoke(d, state);
            }

            public override System.Threading.SynchronizationContext CreateCopy()
            {
                // Returns itself, so code that copies the context still posts to the same thread.
                return this;
            }
        }

        /// <summary>
        /// An Amazon B2C tax report: every column of the report in its order, two shipments filled in.
        /// </summary>
        internal static string WriteReport(string first, string second)
        {
            // Column names are the entity's property names. The header writes each with
            // underscores as spaces, so Invoice_Number becomes "Invoice Number".
            string[] columns = typeof(RenneLia.OnlineStore.MWS.SqlHelper.MWSOrderB2CEntity).GetProperties().Select(p => p.Name).ToArray();
            // Invoice amount is principal plus taxes plus shipping: 1000 + 90 + 90 = 1180, and 500
            // + 90 + 50 + 9 = 649. In the second row, tax-exclusive gross is 500 + 50 = 550 and
            // total tax is 90 + 9 = 99.
            var rows = new[]
            {
                Row(first, "2026-11-15", "402-1111111-1111111", "2", "Steel Water Bottle", "7323", "SKU-BOTTLE-MWS", "PUNE", "MAHARASHTRA", "411001",
                    "1180", "1000", "180", "0.09", "0.09", "0", "1180", "1000", "90", "90", "0", "0", "0", ""),
                Row(second, "2026-11-16", "402-2222222-2222222", "1", "Cotton Tote Bag", "4202", "SKU-TOTE-MWS", "BENGALURU", "KARNATAKA", "560001",
                    "649", "550", "99", "0", "0", "0.18", "590", "500", "0", "0", "90", "59", "50", "9")
            };
            // A unique file name per call, so no test reads another's report.
            string file = Path.Combine(TestDatabase.Folder, "b2c-" + Guid.NewGuid().ToString("N") + ".csv");
            // Every header and value is quoted, and a column the row's dictionary lacks is written
            // as an empty quoted field.
            File.WriteAllLines(file, new[] { string.Join(",", columns.Select(c => "\"" + c.Replace('_', ' ') + "\"")) }
                .Concat(rows.Select(row => string.Join(",", columns.Select(c => "\"" + (row.ContainsKey(c) ? row[c] : string.Empty) + "\"")))));
            return file;
        }

        private static Dictionary<string, string> Row(string invoice, string date, string order, string quantity, string description, string hsn, string sku,
            string city, string state, string pin, string invoiceAmount, string exclusive, string totalTax, string cgstRate, string sgstRate, string igstRate,
            string principal, string principalBasis, string cgst, string sgst, string igst, string shipping, string shippingBasis, string shippingIgst)
        {
            // Fields shared by both rows are fixed here: seller GSTIN, shipment type, bill-from
            // and ship-from state, country, warehouse and channel. Invoice, order and shipment
            // date all take the single date passed in.
            return new Dictionary<string, string>
            {
                { "Seller_Gstin", Gstin }, { "Invoice_Number", invoice }, { "Invoice_Date", date }, { "Transaction_Type", "Shipment" }, { "Order_Id", order },
                { "Shipment_Date", date }, { "Order_Date", date }, { "Quantity", quantity }, { "Item_Description", description }, { "Hsn_sac", hsn }, { "Sku", sku },
                { "Bill_From_State", "MAHARASHTRA" }, { "Ship_From_State", "MAHARASHTRA" }, { "Ship_To_City", city }, { "Ship_To_State", state },
                { "Ship_To_Country", "IN" }, { "Ship_To_Postal_Code", pin }, { "Invoice_Amount", invoiceAmount }, { "Tax_Exclusive_Gross", exclusive },
                { "Total_Tax_Amount", totalTax }, { "Cgst_Rate", cgstRate }, { "Sgst_Rate", sgstRate }, { "Utgst_Rate", "0" }, { "Igst_Rate", igstRate },
                { "Compensatory_Cess_Rate", "0" }, { "Principal_Amount", principal }, { "Principal_Amount_Basis", principalBasis }, { "Cgst_Tax", cgst },
                { "Sgst_Tax", sgst }, { "Igst_Tax", igst }, { "Shipping_Amount", shipping }, { "Shipping_Amount_Basis", shippingBasis },
                { "Shipping_Igst_Tax", shippingIgst }, { "Warehouse_Id", "BOM1" }, { "Fulfillment_Channel", "AFN" }
            };
        }
    }
}
