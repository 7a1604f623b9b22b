/*
 * Builds the printable form of one delivery challan and shows it in a report viewer that fills the
 * form's main panel. PrintInvoice asks PrepareInvoiceEntity for an InvoiceEntity. That method
 * reads the challan and its item list through DeliveryChallanOperationsBAL, fetches each distinct
 * product once through ProductOperationsBAL, and adds business details from SettingVariables.
 * PrintInvoice then binds the entity and its items as two data sets, loads the DeliveryChallan
 * layout from the Invoices folder beside the executable, and either leaves the preview on screen
 * or opens the print dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.DialogControls;
using RenneLia.Reports.Core;
using RenneLia.Vouchers.InventoryEntities;

namespace RenneLia.ReportForms.Invoices
{
    /// <summary>
    /// Preview and print of one delivery challan: the challan and its items, read through
    /// DeliveryChallanOperationsBAL, in the invoice print entities handed to the report viewer.
    /// </summary>
    public class frmDeliveryChallanPreview : BaseInvoiceForm
    {
        private readonly ReportViewer reportViewer1;

        public frmDeliveryChallanPreview()
        {
            Text = "Delivery Challan Print";
            WindowState = FormWindowState.Maximized;
            reportViewer1 = new ReportViewer { Dock = DockStyle.Fill };
            pnlMain.Controls.Add(reportViewer1);
            // Closing the form is reported to WindowManager under the delivery challan preview
            // key.
            FormClosed += (s, e) => WindowManager.WindowClosed(WindowManager.WindowInstances.DeliveryChallanPreview);
        }

        /// <summary>
        /// Shows the challan; without preview it goes straight to the print dialog. An id that is
        /// not found leaves the viewer unchanged.
        /// </summary>
        public void PrintInvoice(Guid challanId, bool preview)
        {
            // Id is set before the lookup, so it holds challanId even when the challan is not
            // found and nothing is shown.
            Id = new IdValue { Id = challanId };
            InvoiceEntity challan = PrepareInvoiceEntity(challanId);
            if (challan == null)
                return;
            // Clearing first drops the data sets of an earlier call on the same form, so the
            // layout sees only this challan.
            reportViewer1.LocalReport.DataSources.Clear();
            // The header data set is a one-element list because the viewer binds collections; the
            // item data set is the entity's own item list.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("DeliveryChallanDataSet", new List<InvoiceEntity> { challan }));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("DeliveryChallanItemDataSet", challan.InvoiceItems));
            reportViewer1.LocalReport.ReportPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Invoices"), "DeliveryChallan.rdlc");
            // SetParameters comes after ReportPath because the HidePrintTime parameter has to
            // exist in the layout that path loads.
            reportViewer1.LocalReport.SetParameters(new List<ReportParameter> { new ReportParameter("HidePrintTime", "True") });
            reportViewer1.RefreshReport();
            if (!preview)
            {
                reportViewer1.PrintDialog();
            }
        }

        /// <summary>
        /// The challan with its items as an invoice; null when not found.
        /// </summary>
        internal InvoiceEntity PrepareInvoiceEntity(Guid challanId)
        {
            var challanBAL = new DeliveryChallanOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            DeliveryChallanEntity challan = challanBAL.Get(challanId);
            if (challan == null)
                return null;
            // Missing settings fall back to two-decimal amounts and an empty BusinessDetail, so
            // the business fields print blank instead of throwing.
            string amountFormat = SettingVariables.Business.AmountFormat ?? "0.00";
            var business = SettingVariables.Business.BusinessDetail ?? new BusinessDetail();
            // The items in the challan's order (Get reads its lines by serial number), with their products' code, HSN and unit.
            var order = challan.DeliveryChallanLineItems.Select(l => l.Id).ToList();
            // A null item list is treated as empty. Items whose Id is not among the challan's
            // lines get index -1 and sort first. Example: line ids A, B, C and items C, A, B give
            // indexes 2, 0, 1, so the items come out A, B, C.
            var items = (challanBAL.GetCustomerChallanItemList(challanId) ?? new List<SalesOrderChallanItemEntity>()).OrderBy(o => order.IndexOf(o.Id)).ToList();
            var productBAL = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // Each distinct product is fetched once: three items of two products make two
            // GetProduct calls. The dictionary is keyed by ProductId for the item mapping below.
            var products = items.Select(s => s.ProductId).Distinct().ToDictionary(p => p, p => productBAL.GetProduct(p));
            // The challan number and date fill both the invoice and the challan fields. An empty
            // voucher type name prints as Delivery Challan, and a missing bill discount or
            // round-off prints as zero. SerialNumber counts from 1 in the sorted order. Quantity
            // shows up to two decimals (2.50 as 2.5, 3 as 3), and the rate uses the amount format
            // (12.5 as 12.50 under 0.00).
            return new InvoiceEntity
            {
                BusinessName = business.BusinessName,
                BusinessAddress1 = business.Address1,
                BusinessAddress2 = business.Address2,
                BusinessCity = business.City,
                BusinessState = business.State,
                BusinessPhone = business.Phone1,
                BusinessEmail = business.Email,
                InvoiceType = string.IsNullOrEmpty(challan.VoucherTypeName) ? "Delivery Challan" : challan.VoucherTypeName,
                InvoiceNumber = challan.ChallanNumber,
                InvoiceDate = challan.ChallanDate,
                ChallanNumber = challan.ChallanNumber,
                ChallanDate = challan.ChallanDate,
                CustomerName = challan.AccountName,
                IsInterstate = challan.IsInterstate,
                Narration = challan.Narration,
                AmountFormat = amountFormat,
                ItemTotal = challan.LineItemTotal,
                BillDiscount = challan.BillDiscount ?? 0,
                RoundOff = challan.RoundOffAmount ?? 0,
                ItemTaxTotal = challan.TaxTotal,
                BillTotal = challan.GrandTotal,
                ItemCount = items.Count,
                InvoiceItems = items.Select((s, i) => new InvoiceDetailEntity
                {
                    SerialNumber = i + 1,
                    ProductName = s.ProductName,
                    ProductCode = products[s.ProductId].Alias,
                    HSNCode = products[s.ProductId].HSNCode,
                    Unit = products[s.ProductId].SalesUnitName,
                    Quantity = s.Quantity,
                    StrQuantity = s.Quantity.ToString("0.##"),
                    Price = s.Rate,
                    StrPrice = s.Rate.ToString(amountFormat),
                    Discount1Percentage = s.DiscountPercentage,
                    TaxPercentage = s.TaxPercentage,
                    LineItemTotal = s.Amount
                }).ToList()
            };
        }
    }
}
