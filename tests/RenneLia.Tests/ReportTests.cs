/*
 * Saves bills through the business layer on the shared program database and checks what the report
 * screens compute from them. It covers the day book's postings and totals, the godown stock left
 * and its value, the tax summary's split into CGST, SGST or IGST, the invoice preview's entity and
 * the barcode labels' bars. Each test builds its product and customer with StockTests and saves
 * the bill on the class's date with SellOn. It then opens the form inside Ui.Run, reads private
 * fields through Ui.Field and asserts after Ui.Run returns. The barcode test reads the drawn
 * label's pixel runs back into narrow and wide Code 39 elements.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SqlHelper;
using RenneLia.BAL.UserBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CustomControls;
using RenneLia.Forms.InventoryForms.SalesForm;
using RenneLia.Forms.ReportForms.FinancialReports.LedgersNBooks;
using RenneLia.Menu;
using RenneLia.ReportForms.Invoices;
using RenneLia.ReportForms.ProductReports;
using RenneLia.Reports.Core;
using RenneLia.Reports.Entities;
using RenneLia.Reports.Entities.AccountReportEntity;
using RenneLia.Reports.Entities.ListReportEntity;
using RenneLia.Vouchers.InventoryEntities;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The report screens' rows for sales saved on the program database: the day book, the godown
    /// stock list, the tax summary, the sales invoice preview and the barcode labels.
    /// </summary>
    [Collection("program database")]
    public class ReportTests
    {
        /// <summary>
        /// Every login and bill in this class uses this one date, so the day book, which opens on
        /// the current date, shows these bills.
        /// </summary>
        private static readonly DateTime Dated = new DateTime(2026, 11, 23);

        public ReportTests(ProgramDatabase database)
        {
            database.LogIn(Dated);
        }

        /// <summary>
        /// A new bill of this class's date, saved as ctlSales' save worker saves one.
        /// </summary>
        private static Guid SellOn(SalesSaveEntity sale)
        {
            sale.invoiceDate = Dated;
            // Overwrites the caller's invoice date and returns the id that AddSales gives the
            // saved bill.
            return new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddSales(sale);
        }

        [Fact]
        public void TheDayBookListsTheDaysSaleWithEqualDebitsAndCredits()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("Reports Day Book Jaggery", 10, 40, out batchId, out godownId);
            Guid customer = StockTests.AddParty("Reports Day Book Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            // Three units at 90 make a bill of 270, which the customer's debit must equal.
            SellOn(StockTests.SaleOf(customer, productId, batchId, godownId, 3, 90));

            List<LedgerReportDetailEntity> rows = null;
            string totals = null;
            Ui.Run(() =>
            {
                // The day book opens on the current date.
                var report = new frmDayBookReport();
                report.Show();
                // The opening balance label is filled once the day book has loaded, and afterwards
                // holds the debit and credit totals read below.
                Ui.WaitFor(() => !string.IsNullOrEmpty(Ui.Field<BoldLabel>(report, "lblOpeningBalance").Text));
                rows = Ui.Field<DayBookReportEntity>(report, "dayBook").AllVoucherTransactions;
                totals = Ui.Field<BoldLabel>(report, "lblOpeningBalance").Text;
                report.Close();
            });

            Assert.All(rows, r => Assert.Equal(Dated, r.Dated.Date));
            LedgerReportDetailEntity customerRow = Assert.Single(rows, r => r.AccountId == customer);
            Assert.Equal(270m, customerRow.DebitAmount);
            // The sales account's credit is checked as at least 270 because other tests in this
            // class post sales on the same date.
            Assert.Contains(rows, r => r.AccountId == SettingVariables.Sales.DefaultSalesAccountId && r.CreditAmount >= 270m);
            decimal debit = rows.Sum(r => r.DebitAmount);
            // Total debits must equal total credits, and the label prints both to two decimals.
            Assert.Equal(debit, rows.Sum(r => r.CreditAmount));
            Assert.Contains(string.Format("Debit : {0}    Credit : {0}", debit.ToString("0.00")), totals);
        }

        [Fact]
        public void TheGodownStockListShowsTheStockLeftAfterASaleAndItsValue()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("Reports Stock List Cumin 100g", 12, 30, out batchId, out godownId);
            Guid customer = StockTests.AddParty("Reports Stock List Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            // Selling 5 of the product added with 12 leaves the 7 asserted below.
            SellOn(StockTests.SaleOf(customer, productId, batchId, godownId, 5, 70));

            ReadOnlyCollection<GodownStockListEntity> list = null;
            Ui.Run(() =>
            {
                var report = new frmGodownStockList();
                report.Show();
                Ui.WaitFor(() => Ui.Field<ReadOnlyCollection<GodownStockListEntity>>(report, "lstEntity") != null);
                list = Ui.Field<ReadOnlyCollection<GodownStockListEntity>>(report, "lstEntity");
                report.Close();
            });

            GodownStockListEntity row = Assert.Single(list, r => r.ProductId == productId);
            Assert.Equal(godownId, row.GodownId);
            Assert.Equal(7m, row.Stock);
            // At the batch's purchase rate (30) and sales rate (60, twice the purchase rate).
            Assert.Equal(210m, row.StockPurchaseValue);
            // 7 left at 60 each is 420.
            Assert.Equal(420m, row.StockSalesValue);
        }

        [Fact]
        public void TheTaxSummaryOfASavedSaleSplitsItsTaxIntoCgstAndSgstOrIgst()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("Reports Tax Summary Ghee 1L", 10, 300, out batchId, out godownId);
            Guid customer = StockTests.AddParty("Reports Tax Summary Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            SalesSaveEntity bill = StockTests.SaleOf(customer, productId, batchId, godownId, 2, 500);
            SalesLineItemEntity billLine = bill.lstSalesLineitem[0];
            // The line gets 12% tax on its taxable value of 1000 (2 × 500): 120 tax, 1120
            // including it.
            billLine.Tax = 12;
            billLine.TaxAmount = 120;
            billLine.LineItemAmount = 1120;
            // The sales account takes the taxable total and the tax account the tax.
            Guid taxAccountId = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetTaxAccounts().First().AccountId;
            // The whole 120 of tax is posted to the first tax account the business has.
            bill.taxBreakup = new Dictionary<Guid, decimal> { { taxAccountId, 120 } };
            bill.lineItemTotal = 1000;
            bill.grandTotal = 1120;
            Guid salesId = SellOn(bill);

            // The lines of the saved bill, mapped as frmSales maps its grid's lines for the summary.
            var lines = new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetSale(salesId).SalesLineItems
                .Select(s => new VoucherTaxSummaryEntity
                {
                    BatchId = s.BatchId,
                    Amount = s.LineItemAmount,
                    Discount = s.Discount1 ?? decimal.Zero,
                    Price = s.SalesRate,
                    ProductId = s.ProductId,
                    Quantity = s.Quantity,
                    TaxAmount = s.TaxAmount ?? decimal.Zero,
                    TaxAssessValue = s.TaxableValue,
                    TaxPercentage = s.Tax ?? decimal.Zero
                }).ToList();

            frmVoucherTaxSummary.VoucherTaxRateSummary local = null, interstate = null;
            Ui.Run(() =>
            {
                var summary = new frmVoucherTaxSummary();
                summary.Show();
                // With false the sale is treated as local, so the 120 tax is halved into 60 CGST
                // and 60 SGST.
                summary.LoadTaxSummary(lines, false);
                local = Assert.Single(Ui.Field<List<frmVoucherTaxSummary.VoucherTaxRateSummary>>(summary, "lstSummary"));
                // With true the whole 120 goes to IGST; each call replaces lstSummary, and
                // Assert.Single checks that there is one rate group.
                summary.LoadTaxSummary(lines, true);
                interstate = Assert.Single(Ui.Field<List<frmVoucherTaxSummary.VoucherTaxRateSummary>>(summary, "lstSummary"));
                summary.Close();
            });

            Assert.Equal(12m, local.TaxPercentage);
            Assert.Equal(2m, local.Quantity);
            Assert.Equal(1000m, local.TaxAssessValue);
            Assert.Equal(60m, local.CGST);
            Assert.Equal(60m, local.SGST);
            Assert.Equal(0m, local.IGST);
            Assert.Equal(1120m, local.Amount);
            Assert.Equal(120m, interstate.IGST);
            Assert.Equal(0m, interstate.CGST + interstate.SGST);
        }

        [Fact]
        public void TheInvoicePreviewOfASavedSaleCarriesItsCustomerLinesAndTotal()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("Reports Preview Saffron 1g", 10, 200, out batchId, out godownId);
            Guid customer = StockTests.AddParty("Reports Preview Customer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            Guid salesId = SellOn(StockTests.SaleOf(customer, productId, batchId, godownId, 3, 450));
            // AddSales returns only the id, so the invoice number is read from the saved sale.
            string number = new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetSale(salesId).InvoiceNumber;

            InvoiceEntity invoice = null, missing = null;
            Ui.Run(() =>
            {
                var preview = new frmSalesInvoicePreview();
                invoice = preview.PrepareInvoiceEntity(salesId);
                // An id that matches no sale makes PrepareInvoiceEntity return null, which is
                // asserted below.
                missing = preview.PrepareInvoiceEntity(Guid.NewGuid());
                preview.Close();
            });

            Assert.Null(missing);
            Assert.Equal("Reports Preview Customer", invoice.CustomerName);
            Assert.Equal(number, invoice.InvoiceNumber);
            Assert.Equal(Dated, invoice.InvoiceDate.Date);
            // 3 units at 450 make 1350.
            Assert.Equal(1350m, invoice.BillTotal);
            Assert.Equal(1, invoice.ItemCount);
            InvoiceDetailEntity item = Assert.Single(invoice.InvoiceItems);
            Assert.Equal("Reports Preview Saffron 1g", item.ProductName);
            Assert.Equal(3m, item.Quantity);
            Assert.Equal(450m, item.Price);
            Assert.Equal(1350m, item.LineItemTotal);
        }

        [Fact]
        public void EachBarcodeLabelCarriesTheCode39BarsOfTheBarcode()
        {
            var product = new ProductBarcodeListEntity { ProductName = "Reports Label Soap", Barcode = "RS1", SalesRate = 40, MRP = 45 };

            List<Bitmap> labels = null;
            Ui.Run(() =>
            {
                var preview = new frmBarcodePrintPreview();
                preview.Show();
                // The second list gives the number of labels for each product, so this asks for 2
                // copies of the one product.
                preview.LoadLabels(new List<ProductBarcodeListEntity> { product }, new List<int> { 2 });
                // Each label is copied into a new Bitmap so its pixels can be read after the
                // preview is closed.
                labels = Ui.Field<List<Bitmap>>(preview, "labels").Select(l => new Bitmap(l)).ToList();
                preview.Close();
            });

            Assert.Equal(2, labels.Count);
            // The runs of dark and light pixels across the middle of the bars.
            Bitmap label = labels[0];
            var runs = new List<int>();
            bool? dark = null;
            for (int x = 0; x < label.Width; x++)
            {
                // A pixel darker than half brightness counts as part of a bar.
                bool isDark = label.GetPixel(x, 46).GetBrightness() < 0.5f;
                // Light pixels before the first bar are the left margin and are skipped.
                if (dark == null && !isDark)
                    continue;
                // A pixel that matches the current run extends it; otherwise it starts a new run.
                if (isDark == dark)
                    runs[runs.Count - 1]++;
                else
                    runs.Add(1);
                dark = isDark;
            }
            // A trailing light run is the right margin, so it is dropped; runs then starts and
            // ends with a bar.
            if (!dark.Value)
                runs.RemoveAt(runs.Count - 1);
            // "*RS1*": five characters of five bars and four spaces, with a gap between characters.
            Assert.Equal(5 * 9 + 4, runs.Count);
            // The narrowest run is one narrow element; any run longer than twice that is read as
            // wide.
            int narrow = runs.Min();
            string start = new string(runs.Take(9).Select(r => r > 2 * narrow ? 'w' : 'n').ToArray());
            // The start character and the stop character are both the asterisk, so the first and
            // last nine runs have the same pattern.
            Assert.Equal("nwnnwnwnn", start);
            Assert.Equal(start, new string(runs.Skip(runs.Count - 9).Select(r => r > 2 * narrow ? 'w' : 'n').ToArray()));
            // Each character has three wide elements.
            Assert.Equal(15, runs.Count(r => r > 2 * narrow));
        }
    }
}
