/*
 * Builds the printable form of one sales return and shows it in a report viewer that fills the
 * form's main panel. PrintInvoice calls PrepareInvoice. That method reads the voucher through
 * SalesReturnOperationsBAL, copies the header, customer and mailing address into a
 * SalesReturnInvoiceEntity, adds one detail row per line in serial-number order, and then fills
 * the totals as strings in the business amount format. PrintInvoice binds the entity and its rows
 * as two data sets, loads the SalesReturnInvoice layout from the Invoices folder beside the
 * executable, and either keeps the preview or opens the print dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.DialogControls;
using RenneLia.Reports.Core;
using RenneLia.Vouchers.InventoryEntities;

namespace RenneLia.ReportForms.Invoices
{
    /// <summary>
    /// Preview and print of one sales return: the voucher read through SalesReturnOperationsBAL is turned into the print
    /// entities of the invoice layouts and handed to the report viewer.
    /// </summary>
    public class frmSalesReturnInvoicePreview : BaseInvoiceForm
    {
        private readonly ReportViewer reportViewer1;

        public frmSalesReturnInvoicePreview()
        {
            Text = "Sales Return Print";
            WindowState = FormWindowState.Maximized;
            reportViewer1 = new ReportViewer { Dock = DockStyle.Fill };
            pnlMain.Controls.Add(reportViewer1);
            // Closing the form is reported to WindowManager under the sales return preview key.
            FormClosed += (s, e) => WindowManager.WindowClosed(WindowManager.WindowInstances.SalesReturnInvoicePreview);
        }

        /// <summary>
        /// Shows the voucher; without preview it goes straight to the print dialog. An id that is
        /// not found leaves the viewer unchanged.
        /// </summary>
        public void PrintInvoice(Guid id, bool preview)
        {
            // Id is set before the lookup, so it holds the requested id even when the voucher is
            // not found and nothing is shown.
            Id = new IdValue { Id = id };
            SalesReturnInvoiceEntity invoice = PrepareInvoice(id);
            if (invoice == null)
                return;
            // Clearing first drops the data sets of an earlier call on the same form, so the
            // layout binds only this return.
            reportViewer1.LocalReport.DataSources.Clear();
            // The header data set is a one-element list because the viewer binds collections.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("SalesReturnInvoiceDataSet", new List<SalesReturnInvoiceEntity> { invoice }));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("SalesReturnInvoiceItemDataSet", invoice.InvoiceItems));
            reportViewer1.LocalReport.ReportPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Invoices"), "SalesReturnInvoice.rdlc");
            // SetParameters follows ReportPath because HidePrintTime has to exist in the layout
            // that path loads.
            reportViewer1.LocalReport.SetParameters(new List<ReportParameter> { new ReportParameter("HidePrintTime", "True") });
            reportViewer1.RefreshReport();
            if (!preview)
            {
                reportViewer1.PrintDialog();
            }
        }

        /// <summary>
        /// The print entity of the voucher with its lines in entry order; null when not found.
        /// </summary>
        internal SalesReturnInvoiceEntity PrepareInvoice(Guid id)
        {
            SalesReturnEntity voucher = new SalesReturnOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).Get(id);
            if (voucher == null)
                return null;
            // Missing settings fall back to two-decimal amounts and an empty BusinessDetail, so
            // the business fields print blank instead of throwing.
            string amountFormat = SettingVariables.Business.AmountFormat ?? "0.00";
            var business = SettingVariables.Business.BusinessDetail ?? new BusinessDetail();
            var invoice = new SalesReturnInvoiceEntity
            {
                BusinessName = business.BusinessName,
                BusinessAddress1 = business.Address1,
                BusinessAddress2 = string.Format("{0} {1}", business.Address2, business.City).Trim(),
                BusinessPhone = business.Phone1,
                BusinessEmail = business.Email,
                InvoiceType = voucher.VoucherType != null ? voucher.VoucherType.VoucherTypeName : "sales return",
                InvoiceNumber = voucher.InvoiceNumber,
                InvoiceDate = voucher.InvoiceDate.ToString(SettingVariables.Business.DateFormat ?? "dd/MM/yyyy"),
                CustomerName = voucher.Account != null ? voucher.Account.AccountName : string.Empty,
                TaxNumber = voucher.Account != null && voucher.Account.AccountOption != null ? voucher.Account.AccountOption.LstVATNo : string.Empty,
                Narration = voucher.Narration,
                AmountFormat = amountFormat,
                InvoiceItems = new List<SalesReturnInvoiceDetailEntity>()
            };
            // The customer address fields are set only when the account has a mailing address;
            // otherwise this method leaves them unset.
            if (voucher.Account != null && voucher.Account.AccountMailingAddress != null)
            {
                var address = voucher.Account.AccountMailingAddress;
                invoice.Address1 = address.Address1;
                invoice.Address2 = address.Address2;
                // CityState reads city - pin , state code - state name; without a state both state
                // parts are empty.
                invoice.CityState = string.Format("{0} - {1} , {2} - {3}", address.City, address.PinCode, address.State != null ? address.State.Code : string.Empty, address.State != null ? address.State.StateName : string.Empty);
                invoice.Phone = address.Phone1;
                invoice.Licence1 = address.License1;
                invoice.Licence2 = address.License2;
            }
            // serial renumbers the rows from 1 in sorted order, so stored serials 4, 6 print as 1,
            // 2.
            int serial = 0;
            // A null line list counts as empty, giving a return with no rows and zero item totals.
            foreach (var line in (voucher.SalesReturnLineItems ?? new List<SalesReturnLineItemEntity>()).OrderBy(o => o.SerialNumber))
            {
                serial++;
                // Without a product batch, the name, code, batch and expiry are empty. Expiry
                // shows month and two-digit year. Quantity uses the batch's QuantityFormat or 0.##
                // (1.50 as 1.5). Null discounts and tax become zero.
                invoice.InvoiceItems.Add(new SalesReturnInvoiceDetailEntity
                {
                    SerialNumber = serial,
                    ProductName = line.ProductBatch != null ? line.ProductBatch.ProductName : string.Empty,
                    ProductCode = line.ProductBatch != null ? line.ProductBatch.Alias : string.Empty,
                    BatchNumber = line.ProductBatch != null ? line.ProductBatch.BatchNumber : string.Empty,
                    ExpDate = line.ProductBatch != null && line.ProductBatch.ExpDate.HasValue ? line.ProductBatch.ExpDate.Value.ToString("MM-yy") : string.Empty,
                    Quantity = line.Quantity,
                    StrQuantity = line.Quantity.ToString(line.ProductBatch != null && !string.IsNullOrEmpty(line.ProductBatch.QuantityFormat) ? line.ProductBatch.QuantityFormat : "0.##"),
                    Deal = line.Deal,
                    PurchaseRate = line.PurchaseRate,
                    StrPurchaseRate = line.PurchaseRate.ToString(amountFormat),
                    SalesRate = line.SalesRate,
                    StrSalesRate = line.SalesRate.ToString(amountFormat),
                    MRP = line.MRP,
                    StrMRP = line.MRP.ToString(amountFormat),
                    Discount1Percentage = line.Discount1 ?? 0,
                    Discount1Amount = line.Discount1Amount ?? 0,
                    Discount2Percentage = line.Discount2 ?? 0,
                    Discount2Amount = line.Discount2Amount ?? 0,
                    TaxPercentage = line.Tax ?? 0,
                    TaxAmount = line.TaxAmount ?? 0,
                    LineItemTotal = line.LineItemAmount,
                    StrLineItemTotal = line.LineItemAmount.ToString(amountFormat)
                });
            }
            // The totals follow the loop because the discount and tax totals sum the rows just
            // built.
            invoice.ItemCount = invoice.InvoiceItems.Count;
            // ItemTotal sums TaxableValue over the voucher's own lines, not the printed line
            // totals, with a null list counted as empty.
            invoice.ItemTotal = (voucher.SalesReturnLineItems ?? new List<SalesReturnLineItemEntity>()).Sum(s => s.TaxableValue).ToString(amountFormat);
            // Both discounts are added per row: rows with 4 + 1 and 0 + 2 give 7.00 under 0.00.
            invoice.ItemDiscountTotal = invoice.InvoiceItems.Sum(s => s.Discount1Amount + s.Discount2Amount).ToString(amountFormat);
            invoice.ItemTaxTotal = invoice.InvoiceItems.Sum(s => s.TaxAmount).ToString(amountFormat);
            // A missing bill discount or round-off prints as zero in the amount format.
            invoice.BillDiscount = (voucher.BillDiscount ?? 0).ToString(amountFormat);
            invoice.RoundOff = (voucher.RoundOffAmount ?? 0).ToString(amountFormat);
            invoice.BillTotal = voucher.GrandTotal.ToString(amountFormat);
            return invoice;
        }
    }
}
