/*
 * Shows a kitchen order ticket preview for one sales order. PrintInvoice loads the order by id,
 * copies its header and the current business's details into a single print row, builds line items
 * in SequenceNumber order, and binds both lists plus two parameters to a local RDLC report stored
 * beside the executable. Closing the form reports the RestaurantKOTPreview window as closed to
 * WindowManager.
 */
using Microsoft.Reporting.WinForms;
using RenneLia;
using RenneLia.BAL.OrderVouchers;
using RenneLia.BusinessEntities;
using RenneLia.Common;
using RenneLia.CoreControls.DialogControls;
using RenneLia.CustomControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RenneLia.Reports.OrderInvoice;

namespace RenneLia.ReportForms.Invoices
{
    /// <summary>
    /// Inherits Id, pnlMain and normalPanel2 from BaseInvoiceForm.
    /// </summary>
    public class frmRestaurantKOTPreview : BaseInvoiceForm
    {
        /// <summary>
        /// Nothing in this class assigns it, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components;
        private NormalPanel normalPanel3;
        private ReportViewer reportViewer1;
        public frmRestaurantKOTPreview()
        {
            InitializeComponent();
            // Attached after InitializeComponent, because reportViewer1 exists only from that
            // point.
            reportViewer1.RenderingComplete += new RenderingCompleteEventHandler(this.ReportViewer1_RenderingComplete);
        }

        private void ReportViewer1_RenderingComplete(object sender, RenderingCompleteEventArgs e)
        {
        }

        private void frmSalesInvoicePreview_Load(object sender, EventArgs e)
        {

        }
        public void PrintInvoice(Guid orderId)
        {
            // Id is set even when the order is not found, and in that case the viewer keeps its
            // earlier report.
            Id = new IdValue { Id = orderId };
            var obj = new SalesOrderOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            var result = obj.Get(orderId);
            if (result != null)
            {
                // The header data set always holds exactly one row, voucherInfo.
                List<SalesOrderPrintEntity> voucherList = new List<SalesOrderPrintEntity>();
                

                var voucherInfo = new SalesOrderPrintEntity();


                voucherInfo.CustomerName = result.CustomerName;
                voucherInfo.Address1 = result.Address1;
                voucherInfo.Address2 = result.Address2;
                voucherInfo.TableNumber = result.TableName;
                voucherInfo.SalesManName = result.SalesManName;
                voucherInfo.CustomerName = result.CustomerName;
                voucherInfo.OrderDate = result.OrderDate;
                voucherInfo.OrderNumber = result.OrderNumber;
                voucherInfo.Narration = result.Narration;
                voucherInfo.Terms = result.Terms;


                var business = new BusinessConfigurationEntity();
                var businessObj = new RenneLia.BAL.BusinessConfigBAL.BusinessOperationsBAL();
                // Business details come from GlobalVariables.BusinessId, not from the order.
                business = businessObj.GetBusiness(GlobalVariables.BusinessId);
                voucherInfo.BusinessName = business.BusinessName;
                voucherInfo.BusinessAddress1 = business.Address1;
                voucherInfo.BusinessAddress2 = business.Address2;
                voucherInfo.BusinessEmail = business.EmailId;
                voucherInfo.BusinessLicense1 = business.License1;
                voucherInfo.BusinessLicense2 = business.License2;
                // City "Pune" and state "Goa" give "Pune, Goa". The ", " separator stays when
                // either value is empty, and the phone line below works the same way.
                voucherInfo.CityState = string.Format("{0}, {1}", business.City, business.StrStateName);
                // The tax numbers are filled only when BusinessTax exists; otherwise they keep
                // their defaults. BusinessVAT takes LSTNo.
                if (business.BusinessTax != null)
                {
                    voucherInfo.BusinessCST = business.BusinessTax.CSTNo;
                    voucherInfo.BusinessVAT = business.BusinessTax.LSTNo;
                    voucherInfo.BusinessTin = business.BusinessTax.TINNo;
                    voucherInfo.BusinessPAN = business.BusinessTax.PANNo;
                }
                voucherInfo.BusinessPhone = string.Format("{0}, {1}", business.Phone1, business.Phone2);
                voucherList.Add(voucherInfo);
                decimal taxAmount;
                taxAmount = 0;

                var lineitemList = new List<SalesOrderPrintLineItemEntity>();
                int i = 0;
                if (result.SalesOrderLineItems != null)
                {
                    foreach (var item in result.SalesOrderLineItems.OrderBy(o => o.SequenceNumber).ToList())
                    {
                        i++;
                        var lineitemInfo = new SalesOrderPrintLineItemEntity();
                        // Product "Soup", batch "B1" and narration "Hot" give "Soup - B1  Hot".
                        // The separators remain when batch or narration is empty.
                        lineitemInfo.ProductName = string.Format("{0} - {1}" + "  " + "{2}", item.ProductName, item.BatchNumber, item.Narration);
                        lineitemInfo.Quantity = item.Quantity;
                        lineitemInfo.Rate = item.Rate;
                        lineitemInfo.TaxPercentage = item.Tax;
                        lineitemInfo.Amount = item.Amount;
                        lineitemInfo.Narration = item.Narration;
                        lineitemInfo.Unit = item.Unit;
                        lineitemList.Add(lineitemInfo);
                        taxAmount += item.Amount;
                    }
                }
                // Clearing first means a repeated call replaces the previous order's data instead
                // of adding to it.
                reportViewer1.LocalReport.DataSources.Clear();

                var parameters = new List<ReportParameter>();
                // Parameter values are strings, and their names must match parameters declared in
                // the RDLC.
                parameters.Add(new ReportParameter("MaxRows", "25"));
                parameters.Add(new ReportParameter("HidePrintTime", "False"));

                // These names must match the dataset names in RestaurantKOT.rdlc.
                reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("SalesOrderDataSet", voucherList));
                reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("SalesOrderLineItemDataSet", lineitemList));
                // The result is <exe folder>\Invoices\OrderInvoice\RestaurantKOT.rdlc, so the file
                // must be deployed there.
                var path = Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "Invoices");
                path = Path.Combine(path, "OrderInvoice");
                path = Path.Combine(path, "RestaurantKOT.rdlc");

                // The report path is set before SetParameters because parameters are checked
                // against the loaded report definition.
                reportViewer1.LocalReport.ReportPath = path;
                reportViewer1.LocalReport.SetParameters(parameters);
                // Starts rendering, and RenderingComplete is raised when it finishes.
                reportViewer1.RefreshReport();
            }
        }

        private void frmSalesInvoicePreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.RestaurantKOTPreview);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer controls are disposed through the form's Controls collection by
            // base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Resizes the inherited pnlMain and normalPanel2 and fills the client area with the
        /// viewer. Each SetChildIndex(..., 0) brings a control to the front, so normalPanel3 ends
        /// up frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.normalPanel3 = new NormalPanel();
            this.reportViewer1 = new ReportViewer();
            this.normalPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Location = new Point(0, 56);
            this.pnlMain.Size = new Size(1213, 427);
            // 
            // normalPanel2
            // 
            this.normalPanel2.Location = new Point(0, 21);
            this.normalPanel2.Size = new Size(1213, 35);
            // 
            // normalPanel3
            // 
            this.normalPanel3.Controls.Add(this.reportViewer1);
            this.normalPanel3.Dock = DockStyle.Fill;
            this.normalPanel3.Location = new Point(0, 56);
            this.normalPanel3.Name = "normalPanel3";
            this.normalPanel3.Size = new Size(1213, 427);
            this.normalPanel3.TabIndex = 25;
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = DockStyle.Fill;
            this.reportViewer1.Location = new Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new Size(1213, 427);
            this.reportViewer1.TabIndex = 26;
            // 
            // frmRestaurantKOTPreview
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1213, 483);
            this.Controls.Add(this.normalPanel3);
            this.Name = "frmRestaurantKOTPreview";
            this.Text = "KOT Preview";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosed += new FormClosedEventHandler(this.frmSalesInvoicePreview_FormClosed);
            this.Load += new EventHandler(this.frmSalesInvoicePreview_Load);
            this.Controls.SetChildIndex(this.normalPanel2, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.Controls.SetChildIndex(this.normalPanel3, 0);
            this.normalPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
