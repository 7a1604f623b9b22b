/*
 * Loads one stock journal voucher and the current business's profile, flattens them into three
 * report data sets (a single header row, the consumed goods and the finished goods) and renders a
 * local RDLC report in the embedded viewer. A caller passes PrintInvoice the voucher id and a
 * preview flag. The flag is stored in a field that the viewer's rendering-complete handler reads
 * later. In preview mode the form stays open and shows the report; otherwise the print dialog
 * opens as soon as rendering succeeds, and the form then closes itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using RenneLia.CoreControls.DialogControls;
using RenneLia.CustomControls;
using RenneLia.ReportForms.Invoices;
using RenneLia.Common;
using RenneLia.UI;
using RenneLia.Vouchers.InventoryEntities;

namespace RenneLia.ReportForms.Invoices
{
    public partial class frmStkJournalPreview : BaseInvoiceForm
    {
        /// <summary>
        /// Decides what happens after rendering, so PrintInvoice must set it before calling
        /// RefreshReport.
        /// </summary>
        private bool isPreview;

        public frmStkJournalPreview()
        {
            InitializeComponent();
            // Subscribed once, so every completed rendering of this viewer goes through the
            // print-or-stay decision.
            reportViewer1.RenderingComplete += ReportViewer1_RenderingComplete;
        }

        void ReportViewer1_RenderingComplete(object sender, RenderingCompleteEventArgs e)
        {
            // Printing happens only when preview is off and rendering raised no exception. A
            // failed render leaves the form open instead of printing.
            if (!isPreview && e.Exception == null)
            {
                reportViewer1.PrintDialog();
                // Runs after the modal print dialog returns, so the form closes whether the user
                // printed or cancelled.
                Close();
            }
        }

        private void frmSalesInvoicePreview_Load(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// The voucher loaded for this id, its VoucherType and the business's Country are used
        /// without null checks. The product batch and godown of each line are used the same way, so
        /// all of them must be present.
        /// </summary>
        public void PrintInvoice(Guid id, bool preview)
        {
            isPreview = preview;
            Id = new IdValue() { Id = id };
            
            RenneLia.Reports.Rdlc.Invoices.StkJournalInvoice.StockJournalInvoiceEntity stockJournalInvoice = new RenneLia.Reports.Rdlc.Invoices.StkJournalInvoice.StockJournalInvoiceEntity();
            List<RenneLia.Reports.Rdlc.Invoices.StkJournalInvoice.StockJournalInvoiceEntity> lPaymentPI = new List<RenneLia.Reports.Rdlc.Invoices.StkJournalInvoice.StockJournalInvoiceEntity>();
            RenneLia.BAL.Inventory.Vouchers.StockJournalOperationsBAL stockJournalOps = new RenneLia.BAL.Inventory.Vouchers.StockJournalOperationsBAL(RenneLia.Common.GlobalVariables.UserId, RenneLia.Common.GlobalVariables.BusinessId, RenneLia.Common.GlobalVariables.YearId);
            StockJournalEntity stokJournalEntity = stockJournalOps.GetStockJournal(id);

            stockJournalInvoice.Dated = stokJournalEntity.Dated;
            stockJournalInvoice.Narration = stokJournalEntity.Narration;
            stockJournalInvoice.ReferenceNumber = stokJournalEntity.ReferenceNumber;
            // A voucher without a transfer type prints an empty journal type instead of failing.
            stockJournalInvoice.StockJournalType = stokJournalEntity.StockTransferType != null ? stokJournalEntity.StockTransferType.TypeName : string.Empty;
            stockJournalInvoice.VoucherType = stokJournalEntity.VoucherType.VoucherTypeName;
            stockJournalInvoice.StockJournalId = id;


            RenneLia.BusinessEntities.BusinessConfigurationEntity businessConfigurationEntity = new RenneLia.BAL.BusinessConfigBAL.BusinessOperationsBAL().GetBusiness(RenneLia.Common.GlobalVariables.BusinessId);

            stockJournalInvoice.BusinessName = businessConfigurationEntity.BusinessName;
            stockJournalInvoice.BusinessAddress1 = businessConfigurationEntity.Address1;
            // Joins four parts with ", ", e.g. "Block A", "Springfield", "North", "Freedonia"
            // gives "Block A, Springfield, North, Freedonia". An empty part still leaves its
            // separator, giving ", , ".
            stockJournalInvoice.BusinessAddress2 = string.Format("{0}, {1}, {2}, {3}", businessConfigurationEntity.Address2, businessConfigurationEntity.City, businessConfigurationEntity.StrStateName, businessConfigurationEntity.Country.CountryName);
            stockJournalInvoice.BusinessEmail = businessConfigurationEntity.EmailId;
            stockJournalInvoice.BusinessLicense1 = businessConfigurationEntity.License1;
            stockJournalInvoice.BusinessLicense2 = businessConfigurationEntity.License2;
            // When the business has no tax record, the CST, VAT, TIN and PAN fields keep their
            // defaults.
            if (businessConfigurationEntity.BusinessTax != null)
            {
                stockJournalInvoice.BusinessCST = businessConfigurationEntity.BusinessTax.CSTNo;
                stockJournalInvoice.BusinessVAT = businessConfigurationEntity.BusinessTax.LSTNo;
                stockJournalInvoice.BusinessTin = businessConfigurationEntity.BusinessTax.TINNo;
                stockJournalInvoice.BusinessPAN = businessConfigurationEntity.BusinessTax.PANNo;
            }
            // Always includes the comma, so a missing second phone prints as "12345, ".
            stockJournalInvoice.BusinessPhone = string.Format("{0}, {1}", businessConfigurationEntity.Phone1, businessConfigurationEntity.Phone2);
            List<RenneLia.Reports.Rdlc.Invoices.StkJournalSource.StockJournalSourceEntity> source = new List<RenneLia.Reports.Rdlc.Invoices.StkJournalSource.StockJournalSourceEntity>();
            List<RenneLia.Reports.Rdlc.Invoices.StkJournalFinish.StockJournalFinishEntity> finish = new List<RenneLia.Reports.Rdlc.Invoices.StkJournalFinish.StockJournalFinishEntity>();
            // Each consumed good becomes one row of the source data set, in the voucher's order.
            foreach (StkJournalConsumedGoodEntity consumedGood in stokJournalEntity.StkJournalConsumedGoods)
            {
                source.Add(new RenneLia.Reports.Rdlc.Invoices.StkJournalSource.StockJournalSourceEntity
                {
                    Amount = consumedGood.Amount,
                    BatchNumber = consumedGood.ProductBatch.BatchNumber,
                    ProductName = consumedGood.ProductBatch.ProductName,
                    ExpDate = consumedGood.ProductBatch.ExpDate,
                    GodownName = consumedGood.Godown.GodownName,
                    Id = consumedGood.Id,
                    Quantity = consumedGood.Quantity,
                    Rate = consumedGood.Rate
                });
            }
            // Finished goods fill the second table; unlike the consumed goods, their printed rate
            // comes from SalesRate.
            foreach (StkJournalFinishedGoodsEntity consumedGood in stokJournalEntity.StkJournalFinishedGoods)
            {
                finish.Add(new RenneLia.Reports.Rdlc.Invoices.StkJournalFinish.StockJournalFinishEntity
                {
                    Amount = consumedGood.Amount,
                    BatchNumber = consumedGood.ProductBatch.BatchNumber,
                    ProductName = consumedGood.ProductBatch.ProductName,
                    ExpDate = consumedGood.ProductBatch.ExpDate,
                    GodownName = consumedGood.Godown.GodownName,
                    Id = consumedGood.Id,
                    Quantity = consumedGood.Quantity,
                    Rate = consumedGood.SalesRate
                });
            }
            // Clearing first stops data sets from an earlier PrintInvoice call on the same form
            // from piling up with the new ones.
            reportViewer1.LocalReport.DataSources.Clear();
            //voucher config starts

            List<ReportParameter> reportParam = new List<ReportParameter>();
            // Item2 carries the print settings for this inventory voucher type: body line count,
            // print-date flag, footer note and header note.
            var salesVoucherconfigTuple = RenneLia.UI.clsVoucherPrintConfirmation.GetVoucherPrintConfiguration(VoucherTypeEnum.Inventory, stokJournalEntity.VoucherTypeId);
            reportParam.Add(new ReportParameter("MaxRows", salesVoucherconfigTuple.Item2.BodyLines.ToString()));
            // The report parameter is inverted: ShowPrintDate true sends "False".
            reportParam.Add(new ReportParameter("HidePrintTime",(!salesVoucherconfigTuple.Item2.ShowPrintDate).ToString()));
            stockJournalInvoice.FooterText = salesVoucherconfigTuple.Item2.FooterNote;
            stockJournalInvoice.HeaderText = salesVoucherconfigTuple.Item2.HeaderExtraNote;
            //voucher config ends
            lPaymentPI.Add(stockJournalInvoice);
            // These data set names must match the names defined in the RDLC file, or the report
            // cannot bind its tables.
            this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("DataSetStkJournal", lPaymentPI));

            this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("DataSetStkJournalSource", source));

            this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("DataSetStkJournalFinish", finish));

            // Resolves to <executable folder>\Invoices\StkJournalInvoice\StockJournalInvoice.rdlc,
            // so the report file must ship beside the executable.
            string reportPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Invoices");
            reportPath = Path.Combine(reportPath, "StkJournalInvoice");
            reportPath = Path.Combine(reportPath, "StockJournalInvoice.rdlc");

            reportViewer1.LocalReport.ReportPath = reportPath;
            // Parameters are set after ReportPath because LocalReport checks them against the
            // loaded report definition.
            this.reportViewer1.LocalReport.SetParameters(reportParam);
            // Starts the render that ends in ReportViewer1_RenderingComplete.
            reportViewer1.RefreshReport();
        }

        private void frmStkJournalPreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Tells the window manager that this preview window is closed.
            RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.StockJournlInvoicePreview);
        }
    }
}
