/*
 * Checks what the purchase return print and two sales invoice PDFs show, using the real preview
 * and print windows. ReturnPurchase saves a taxed return through the business layer. Printed opens
 * that return's preview and takes the single invoice row out of the report viewer's data set, and
 * the tests assert on that row's fields. The second test also ticks one sale in the many-invoices
 * window, fills in its modal file dialog from a timer, and searches the raw page text of the PDFs
 * written. Every test logs in at the class date first and shares the program database with the
 * other classes in the same collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Microsoft.Reporting.WinForms;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SystemBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.ReportControls;
using RenneLia.ReportForms.Invoices;
using RenneLia.ReportForms.MultiPrintInvoice;
using RenneLia.Reports.Core;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The purchase return print: its item total is the taxable value, and it shows the supplier's
    /// GSTIN and state and the product code; the many-invoices PDF shows the buyer's GSTIN.
    /// </summary>
    [Collection("program database")]
    public class ReturnPrintTests
    {
        /// <summary>
        /// The date every test in this class logs in at; the return is dated with it too.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 10, 6);

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts logged in at Dated.
        /// </summary>
        public ReturnPrintTests(ProgramDatabase database)
        {
            database.LogIn(Dated);
        }

        /// <summary>
        /// A return of 8 at 100 taxed 18% within the state, with the entity and lines
        /// ctlPurchaseReturn.Save builds: the line's amount and the item total carry the tax, the
        /// taxable value does not; the tax goes half to CGST and half to SGST.
        /// </summary>
        private static Guid ReturnPurchase(Guid supplierId, Guid productId, Guid batchId, Guid godownId)
        {
            // Takes the first purchase return voucher type the business has. When the list is
            // empty, DefaultIfEmpty supplies the enum's own value as a short, so First never
            // throws.
            short voucherTypeId = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetVoucherTypes(Enums.VoucherTypeEnum.PurchaseReturn).Select(s => s.VoucherTypeId).DefaultIfEmpty((short)Enums.VoucherTypeEnum.PurchaseReturn).First();
            // The totals worked through: 8 x 100 = 800 taxable, 18% of 800 = 144 tax, split 72 to
            // CGST and 72 to SGST. 800 + 144 = 944 is used for both GrandTotal and LineItemTotal.
            var purchaseReturn = new PurchaseReturnEntity
            {
                BillDiscount = 0, DiscountAccountId = SettingVariables.PurchaseReturn.DefaultDiscountAccountId, GrandTotal = 944, LineItemTotal = 944,
                Narration = string.Empty, PurchaseRetAccountId = SettingVariables.PurchaseReturn.DefaultPurReturnAccountId, PurchaseRetId = Guid.Empty,
                ReturnDate = Dated, ReturnNumber = "RPT-PR-1", RoundOffAccountId = SettingVariables.PurchaseReturn.DefaultRoundOffAccountId, RoundOffAmount = 0,
                SupplierId = supplierId, LineItemTaxAmount = 144, LineItemDiscountAmount = 0, VoucherTypeId = voucherTypeId, IsInterstate = false, ReturnReasonId = 1,
                TaxBreakup = new Dictionary<Guid, decimal> { { SettingVariables.Business.BusinessTax.CGSTAccountId.Value, 72 }, { SettingVariables.Business.BusinessTax.SGSTAccountId.Value, 72 } }
            };
            // The line keeps TaxableValue 800 apart from LineItemAmount 944, and the first test's
            // ItemTotal must follow this split.
            var line = new PurchaseReturnLineItemEntity
            {
                ProductId = productId, SerialNumber = 1, Quantity = 8, PurchaseRate = 100, Tax = 18, TaxAmount = 144, Discount1 = 0, Discount1Amount = 0,
                LineItemAmount = 944, TaxableValue = 800, GodownId = godownId, BatchId = batchId
            };
            // AddUpdate returns the return's id, which the tests pass straight to Printed.
            return new PurchaseReturnOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .AddUpdate(purchaseReturn, new List<PurchaseReturnLineItemEntity> { line });
        }

        /// <summary>
        /// The purchase return as its preview hands it to the report viewer.
        /// </summary>
        private static PurchaseReturnInvoiceEntity Printed(Guid returnId)
        {
            // Set inside the lambda, since the lambda given to Ui.Run returns nothing.
            PurchaseReturnInvoiceEntity invoice = null;
            Ui.Run(() =>
            {
                var preview = new frmPurReturnInvoicePreview();
                preview.PrintInvoice(returnId, true);
                // reportViewer1 is read as a plain Control, so LocalReport and its DataSources are
                // reached by reflection rather than through the viewer's own type.
                object report = Ui.Field<Control>(preview, "reportViewer1").GetType().GetProperty("LocalReport").GetValue(Ui.Field<Control>(preview, "reportViewer1"));
                var sources = ((IEnumerable)report.GetType().GetProperty("DataSources").GetValue(report)).Cast<ReportDataSource>();
                // Single is used on the data sources and on their rows. It fails the test if the
                // print binds no PurchaseReturnInvoiceDataSet, or more than one header row.
                invoice = ((IEnumerable)sources.Single(d => d.Name == "PurchaseReturnInvoiceDataSet").Value).Cast<PurchaseReturnInvoiceEntity>().Single();
                // Closed before returning, so no preview window stays open into later tests.
                preview.Close();
            });
            return invoice;
        }

        [Fact]
        public void ThePurchaseReturnPrintsTheTaxableValueAsItsItemTotal()
        {
            Guid batchId, godownId;
            // Makes the product with a batch and a godown, which the return line must name.
            Guid productId = StockTests.AddProduct("Return Print Brass Tap", 20, 100, out batchId, out godownId);
            Guid supplier = StockTests.AddParty("Return Print Tap Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor);

            PurchaseReturnInvoiceEntity invoice = Printed(ReturnPurchase(supplier, productId, batchId, godownId));

            // The printed totals are formatted strings. ItemTotal is the 800 taxable value, not
            // the 944 line amount; ItemTaxTotal is the 144 tax; BillTotal is 944.
            Assert.Equal(new[] { "800.00", "144.00", "944.00" }, new[] { invoice.ItemTotal, invoice.ItemTaxTotal, invoice.BillTotal });
        }

        [Fact]
        public void ThePrintsShowThePartysGstinStateAndProductCode()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("Return Print Steel Valve", 20, 100, out batchId, out godownId);
            // A creditor given state id 27 and a GSTIN through the extra arguments.
            Guid supplier = StockTests.AddParty("Return Print Valve Supplier", Enums.AccountGroupSystemIdEnum.SundryCreditors, Enums.AccountTypeEnum.Creditor, 27, "27AAAPV1234F1Z5");
            // The state name is looked up from the same id, so the check holds whatever the state
            // master calls that state.
            string state = new StateMasterBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetState(27).StateName;

            PurchaseReturnInvoiceEntity invoice = Printed(ReturnPurchase(supplier, productId, batchId, godownId));

            Assert.Equal("27AAAPV1234F1Z5", invoice.TaxNumber);
            // Only the state name is required to appear within CityState.
            Assert.Contains(state, invoice.CityState);
            // The product code is the product's alias, here its name as the product window saves it.
            Assert.Equal("Return Print Steel Valve", Assert.Single(invoice.InvoiceItems).ProductCode);

            // A bill of a buyer with a GSTIN, ticked and printed to one PDF from the many-invoices window.
            Guid buyer = StockTests.AddParty("Return Print Valve Buyer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor, 27, "27AAACB5678K1Z2");
            // One unit sold to the buyer at 150, which gives a bill to tick in the list.
            Guid salesId = StockTests.Sell(buyer, productId, batchId, godownId, 1, 150);
            // A fresh file name under the test folder keeps this run's PDF apart from any other.
            string file = System.IO.Path.Combine(TestDatabase.Folder, "gstin-" + Guid.NewGuid().ToString("N") + ".pdf");
            Ui.InTabWindow(() =>
            {
                // Opens the many-invoices selection window through WindowManager and casts it to
                // its form type.
                var form = (frmMultiPrintVoucherSelect)WindowManager.OpenWindow(WindowManager.WindowInstances.MultiPrintVoucher_Select, true, false);
                var list = Ui.Field<ctlCustomObjectListViewControl>(form, "voucherListListviewControl").OLVListControl;
                // Waits until the list shows check boxes and has loaded the new sale, because rows
                // arrive after the window opens.
                Ui.WaitFor(() => list.CheckBoxes && list.Items.Cast<OLVListItem>().Any(i => ((MultiVoucherPrintEntity)i.RowObject).VoucherId == salesId));
                // Ticks only the new sale and unticks every other row, so the printed PDF holds
                // that one bill.
                foreach (OLVListItem item in list.Items)
                    item.Checked = ((MultiVoucherPrintEntity)item.RowObject).VoucherId == salesId;
                // The print asks for a file in a modal dialog. This timer ticks every 100 ms on
                // the UI thread and fills the dialog in while the click waits.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    // No modal form yet, so the timer tries again at the next tick.
                    if (dialog == null)
                        return;
                    var controls = new List<Control>();
                    Action<Control> walk = null;
                    // Walks the whole control tree, since the file box and the Save button may sit
                    // inside nested containers.
                    walk = c => { controls.Add(c); foreach (Control child in c.Controls) walk(child); };
                    walk(dialog);
                    // The first visible, editable combo box is taken as the file name box and
                    // given the target path.
                    controls.OfType<ComboBox>().First(c => c.Visible && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                    // Save is matched with the & mnemonic marker stripped from its text.
                    controls.OfType<Button>().First(b => b.Text.Replace("&", string.Empty) == "Save").PerformClick();
                };
                timer.Start();
                // The click runs the print and its dialog. The timer is disposed once the click
                // returns, so it stops polling.
                Ui.Field<ToolStripItem>(form, "tsbPrintSelected").PerformClick();
                timer.Dispose();
            });
            // Joins the content streams of every page into one string, which is enough to find a
            // literal text drawn on the page.
            Func<string, string> pdfText = path =>
            {
                var text = new StringBuilder();
                foreach (PdfSharp.Pdf.PdfPage page in PdfSharp.Pdf.IO.PdfReader.Open(path, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).Pages)
                    foreach (PdfSharp.Pdf.PdfDictionary content in page.Contents.Elements.Select(e => e is PdfSharp.Pdf.Advanced.PdfReference ? ((PdfSharp.Pdf.Advanced.PdfReference)e).Value : e).OfType<PdfSharp.Pdf.PdfDictionary>())
                        text.Append(Encoding.GetEncoding(1252).GetString(content.Stream.UnfilteredValue));
                return text.ToString();
            };
            // The buyer's GSTIN must appear in the many-invoices PDF.
            Assert.Contains("27AAACB5678K1Z2", pdfText(file));

            // The same bill's own PDF, as the sales window's PDF and WhatsApp exports write it.
            string single = file + ".one.pdf";
            // The same sale is exported alone through the sales preview; the using block disposes
            // the form afterwards.
            Ui.Run(() => { using (var preview = new frmSalesInvoicePreview()) preview.ExportPDF(single, salesId); });
            // The single bill's PDF must show the buyer's GSTIN too.
            Assert.Contains("27AAACB5678K1Z2", pdfText(single));
        }
    }
}
