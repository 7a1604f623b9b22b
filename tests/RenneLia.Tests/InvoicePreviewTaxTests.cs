using System;
using RenneLia.Common;
using RenneLia.ReportForms.Invoices;
using RenneLia.Reports.Core;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The sales invoice preview of a taxed bill shows the tax the bill was saved with.
    /// </summary>
    [Collection("program database")]
    public class InvoicePreviewTaxTests
    {
        // The day StockValueAndGstrTests bills on, whose Sell helper saves the bill here.
        private static readonly DateTime Sold = new DateTime(2027, 3, 9);

        public InvoicePreviewTaxTests(ProgramDatabase database)
        {
            database.LogIn(Sold);
        }

        [Fact]
        public void TheInvoicePreviewShowsTheLineTaxItsBreakupByRateAndTheTotalTax()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("Preview Tax Copper Bottle", 10, 300, out batchId, out godownId);
            Guid customer = StockTests.AddParty("Preview Tax Buyer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            // 2 x 600 at 18% within the state, as ctlSales saves it: the tax only on the line and in the ledger.
            Guid salesId = StockValueAndGstrTests.Sell(customer, productId, batchId, godownId, 2, 600, 18, false);

            InvoiceEntity invoice = null;
            Ui.Run(() =>
            {
                var preview = new frmSalesInvoicePreview();
                invoice = preview.PrepareInvoiceEntity(salesId);
                preview.Close();
            });

            Assert.Equal(216m, Assert.Single(invoice.InvoiceItems).TaxAmount);
            TaxBreakup at18 = Assert.Single(invoice.TaxBreakup);
            Assert.Equal(new object[] { "GST @ 18%", 1200m, 216m }, new object[] { at18.StrTaxPercentage, at18.TaxAssessAmount, at18.TaxAmount });
            Assert.Equal(216m, invoice.ItemTaxTotal);
            Assert.Equal(1416m, invoice.BillTotal);
        }
    }
}
