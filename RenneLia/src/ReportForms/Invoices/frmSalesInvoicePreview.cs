/*
 * Turns one sale into the InvoiceEntity the invoice engines share and gives it three ways: in the
 * report viewer from an RDLC layout, as a PDF file, or as dot-matrix text. PrepareInvoiceEntity
 * fetches the sale through MultiVoucherSalesPrintReportBAL and maps it with ToInvoiceEntity;
 * PrintInvoice and ExportPDF each call it, while GetDotMetrixInvoice needs an entity prepared
 * beforehand. Every business, product and sales setting is read from SettingVariables when each
 * call runs, so a changed setting shows on the next print. Closing the form reports it to
 * WindowManager so the next open builds a new preview window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using PdfSharp.Pdf;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.DialogControls;
using RenneLia.Reports.BAL.VoucherReportsBL;
using RenneLia.Reports.Core;
using RenneLia.Reports.Rdlc.Invoices.SalesInvoice.DOSInvoice;
using RenneLia.Vouchers.InventoryEntities;

namespace RenneLia.ReportForms.Invoices
{
    /// <summary>
    /// Preview and print of one sales invoice. The invoice is read through
    /// MultiVoucherSalesPrintReportBAL into the engines' InvoiceEntity: the viewer shows it, the
    /// PDF engine writes it to a file, and the dot-matrix generator gives it as plain text.
    /// </summary>
    public class frmSalesInvoicePreview : BaseInvoiceForm
    {
        /// <summary>
        /// Created once in the constructor and reused by every PrintInvoice call on this form.
        /// </summary>
        private readonly ReportViewer reportViewer1;

        public frmSalesInvoicePreview()
        {
            Text = "Sales Invoice Print";
            WindowState = FormWindowState.Maximized;
            reportViewer1 = new ReportViewer { Dock = DockStyle.Fill };
            pnlMain.Controls.Add(reportViewer1);
            FormClosed += frmSalesInvoicePreview_FormClosed;
        }

        /// <summary>
        /// Shows the invoice; without preview it goes straight to the print dialog.
        /// </summary>
        public void PrintInvoice(Guid salesId, bool preview)
        {
            // Id is set before the lookup, so it holds the requested sale even when that sale is
            // not found.
            Id = new IdValue { Id = salesId };
            InvoiceEntity invoiceEntity = PrepareInvoiceEntity(salesId);
            // A sale that is not found leaves the viewer as it was and opens no print dialog.
            if (invoiceEntity == null)
                return;

            // Without clearing, a second invoice on the same form would add its data sets next to
            // the first one's.
            reportViewer1.LocalReport.DataSources.Clear();
            // These names are the data sets of the sales invoice layouts.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("InvoiceSalesDataSet", new List<InvoiceEntity> { invoiceEntity }));
            // Null lines or tax rows become empty lists, so the layout still gets every data set
            // it binds to.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("InvoiceSalesItemDataSet", invoiceEntity.InvoiceItems ?? new List<InvoiceDetailEntity>()));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("InvoiceTaxBreakupDataSet", invoiceEntity.TaxBreakup ?? new List<TaxBreakup>()));
            // An empty or missing layout setting falls back to SalesInvoice.rdlc.
            string rdlcName = string.IsNullOrEmpty(SettingVariables.Sales.InvoiceRdlcName) ? "SalesInvoice.rdlc" : SettingVariables.Sales.InvoiceRdlcName;
            // The layout is looked for in an Invoices folder beside the executable, e.g. the
            // executable's folder plus Invoices\SalesInvoice.rdlc.
            reportViewer1.LocalReport.ReportPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Invoices"), rdlcName);
            // The parameter value is passed as the text "True", not as a bool.
            reportViewer1.LocalReport.SetParameters(new List<ReportParameter> { new ReportParameter("HidePrintTime", "True") });
            // The report is refreshed with the new data and layout before any print dialog uses
            // it.
            reportViewer1.RefreshReport();
            if (!preview)
            {
                // Without preview the viewer's own print dialog opens, showing the report that was
                // just refreshed.
                reportViewer1.PrintDialog();
            }
        }

        /// <summary>
        /// The invoice with its lines and tax break-up; null when the sale is not found.
        /// </summary>
        public InvoiceEntity PrepareInvoiceEntity(Guid salesId)
        {
            // The report layer takes a list of ids; here it holds the one sale, so at most the
            // first record matters.
            var records = new MultiVoucherSalesPrintReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetPrintRecords(new List<Guid> { salesId });
            // Both a null result and an empty list give no record, and then a null invoice.
            var record = records == null ? null : records.FirstOrDefault();
            return record == null ? null : ToInvoiceEntity(record);
        }

        /// <summary>
        /// The invoice as dot-matrix text.
        /// </summary>
        public string GetDotMetrixInvoice(InvoiceEntity invoiceEntity)
        {
            // GST columns are turned on only when the business tax type is GST; batch columns
            // follow the product settings.
            var setting = new DOSInvoiceSetting
            {
                BatchCaption = SettingVariables.Product.BatchCaption,
                IsBatchEnabled = SettingVariables.Product.IsBatchAllowed,
                IsGSTEnabled = SettingVariables.Business.BusinessTaxType == Enums.BusinessTaxTypeEnum.GST
            };
            // The generator gets the caller's entity unchanged, so the text matches whatever was
            // shown or exported from it.
            return new DOSInvoiceGenerator(setting, invoiceEntity).GetInvoiceString();
        }

        /// <summary>
        /// Writes the invoice as a PDF file at path and gives the invoice; null (and no file) when
        /// the sale is not found.
        /// </summary>
        public InvoiceEntity ExportPDF(string path, Guid salesId)
        {
            InvoiceEntity invoiceEntity = PrepareInvoiceEntity(salesId);
            if (invoiceEntity == null)
                return null;
            // The config is built fresh for each export, so it follows the current settings.
            var engine = new PDFInvoiceEngine(GetPrintConfig(), invoiceEntity);
            PdfDocument document = engine.GetDocument();
            // When the engine gives no document, no file is written but the invoice is still
            // returned, so a non-null result alone does not prove the file exists.
            if (document != null)
            {
                document.Save(path);
            }
            return invoiceEntity;
        }

        /// <summary>
        /// The layout settings from the business, product and sales settings, on an A4 page.
        /// </summary>
        internal static InvoicePrintConfigEntity GetPrintConfig()
        {
            // Page size, invoice width and height, 38 body lines and the Arial fonts are fixed;
            // only the amount format, batch caption and column and balance flags come from
            // settings.
            return new InvoicePrintConfigEntity
            {
                InvoiceType = InvoicePrintConfigEntity.InvoiceTypeEnum.Sales,
                PageSize = Enums.PaperSizeEnum.A4,
                InvoiceWidth = 580,
                InvoiceHeight = 850,
                BodyLines = 38,
                AmountFormat = SettingVariables.Business.AmountFormat ?? "0.00",
                BatchCaption = SettingVariables.Product.BatchCaption,
                ShowUnitConversation = SettingVariables.Product.ShowUnitConversation,
                PrintDiscColumn = SettingVariables.Sales.ShowDiscountColumn,
                PrintTaxColumn = SettingVariables.Sales.ShowTaxColumn,
                IsTaxTypeGST = SettingVariables.Business.BusinessTaxType == Enums.BusinessTaxTypeEnum.GST,
                PrintAccountBalance = SettingVariables.Sales.PrintBalanceOnInvoice,
                TitleFontName = "Arial",
                TitleFontSize = 14,
                BodyFontName = "Arial",
                BodyFontSize = 9,
                OtherSmallFontName = "Arial",
                OtherSmallFontSize = 8
            };
        }

        /// <summary>
        /// The engines' invoice from a printed sales record, with the business details of this
        /// installation; the same mapping the multi-invoice print uses.
        /// </summary>
        internal static InvoiceEntity ToInvoiceEntity(MultiVoucherPrintEntity s)
        {
            // A missing business detail gives an empty one, so the business fields come out null
            // instead of throwing.
            var business = SettingVariables.Business.BusinessDetail ?? new BusinessDetail();
            // Every amount text on the invoice and its lines uses this one format, falling back to
            // two decimals.
            string amountFormat = SettingVariables.Business.AmountFormat ?? "0.00";
            // CityState joins city, state code and state, e.g. City Kochi, code 32, state Kerala
            // give "Kochi , 32 - Kerala"; StateWithCode gets only the state. ItemTotal is the sum
            // of the line amounts, kept apart from BillTotal, which is the net amount. Expiry
            // dates print as two-digit month and year.
            return new InvoiceEntity
            {
                BusinessName = business.BusinessName,
                BusinessAddress1 = business.Address1,
                BusinessAddress2 = business.Address2,
                BusinessCity = business.City,
                BusinessEmail = business.Email,
                BusinessPhone = business.Phone1,
                BusinessState = business.State,
                BusinessVAT = SettingVariables.Business.BusinessTax != null ? SettingVariables.Business.BusinessTax.LSTNo : string.Empty,
                Address1 = s.Address1,
                Address2 = s.Address2,
                TaxNumber = s.CustomerVATNumber,
                CustomerVATNumber = s.CustomerVATNumber,
                CityState = string.Format("{0} , {1} - {2}", s.City, s.StateCode, s.State),
                AmountFormat = amountFormat,
                BasicTotal = s.BasicAmount,
                BillDiscount = s.TotalDiscountAmount,
                RoundOff = s.RoundOff,
                BillTotal = s.NetAmount,
                City = s.City,
                State = s.State,
                StateCode = s.StateCode,
                StateWithCode = s.State,
                CustomerName = s.AccountName,
                Phone = s.Phone,
                PinCode = s.PinCode,
                Licence1 = s.Licence1,
                Licence2 = s.Licence2,
                CustomerPANNumber = s.CustomerPANNumber,
                InvoiceDate = s.VoucherDate,
                InvoiceNumber = s.VoucherNumber,
                InvoiceType = s.VoucherType,
                IsInterstate = s.IsInterstate,
                ItemTaxTotal = s.TotalTaxAmount,
                TotalOfExpences = s.TotalExpenses,
                ItemCount = s.Products != null ? s.Products.Count : 0,
                ItemTotal = s.Products != null ? s.Products.Sum(p => p.Amount) : 0,
                InvoiceItems = s.Products != null ? s.Products.Select(p => new InvoiceDetailEntity
                {
                    AdditionalDescription = p.Description,
                    BatchNumber = p.BatchNumber,
                    ProductName = p.ProductName,
                    ProductCode = p.ProductCode,
                    Quantity = p.Quantity,
                    Price = p.Rate,
                    StrExpDate = p.ExpDate.HasValue ? p.ExpDate.Value.ToString("MM-yy") : String.Empty,
                    MRP = p.MRP,
                    Unit = p.Unit,
                    LineItemTotal = p.Amount,
                    StrLineItemTotal = p.Amount.ToString(amountFormat),
                    QuantityFormat = p.QuantityFormat,
                    TaxPercentage = p.TaxPercentage,
                    TaxAmount = p.TaxAmount,
                    StrMRP = p.MRP.ToString(amountFormat),
                    StrPrice = p.Rate.ToString(amountFormat),
                    StrQuantity = p.Quantity.ToString(p.QuantityFormat),
                    HSNCode = p.HSNCode,
                    AssessValue = p.AssessValue,
                    Deal = p.Deal,
                    Discount1Percentage = p.DiscountPercentage
                }).ToList() : new List<InvoiceDetailEntity>(),
                TaxBreakup = s.Taxes != null ? s.Taxes.Select(t => new TaxBreakup
                {
                    StrTaxPercentage = t.Description,
                    TaxPercentage = t.TaxPercentage,
                    TaxAmount = t.TaxAmount,
                    TaxAssessAmount = t.AssessValue
                }).ToList() : new List<TaxBreakup>()
            };
        }

        /// <summary>
        /// Runs once the form has closed, whichever way it was closed.
        /// </summary>
        private void frmSalesInvoicePreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Tells WindowManager this preview is gone, so the next request opens a new one.
            WindowManager.WindowClosed(WindowManager.WindowInstances.SalesInvoicePreview);
        }
    }
}
