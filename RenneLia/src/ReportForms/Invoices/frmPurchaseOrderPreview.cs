/*
 * Fills a report viewer with a printable purchase order. The entry point is PrintInvoice. It loads
 * the order together with its account, copies supplier, order and business details into one header
 * record, and copies each order line into a line record. It then gives both lists to the local
 * report, loads the report file from Invoices/OrderInvoice/PurchaseOrder.rdlc beside the
 * executable, and refreshes the viewer. Nothing is rendered when the order is not found. Closing
 * the form reports the closing to WindowManager.
 */
using Microsoft.Reporting.WinForms;
using RenneLia;
using RenneLia.BAL.OrderVouchers;
using RenneLia.Common;
using RenneLia.CoreControls.DialogControls;
using RenneLia.Order.OrderEntities;
using RenneLia.Vouchers.InventoryEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using RenneLia.BusinessEntities;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.Reports.OrderInvoice;

namespace RenneLia.ReportForms.Invoices
{
    public partial class frmPurchaseOrderPreview : BaseInvoiceForm
    {
        public frmPurchaseOrderPreview()
        {
            // The designer part creates reportViewer1 and wires the Load and FormClosed handlers,
            // so it must run before the viewer's event can be subscribed below.
            InitializeComponent();

            reportViewer1.RenderingComplete += new RenderingCompleteEventHandler(ReportViewer1_RenderingComplete);
        }

        void ReportViewer1_RenderingComplete(object sender, RenderingCompleteEventArgs e)
        {
        }

        private void frmSalesInvoicePreview_Load(object sender, EventArgs e)
        {
            
        }

        public void PrintInvoice(Guid orderId)
        {
            // The id is stored on the form's inherited Id property before the lookup, so it is set
            // even when no order is found.
            Id = new IdValue { Id = orderId };

            // GetWithAccount is expected to return the order with its Account loaded, because the
            // code below reads Account members without checking Account for null.
            var purchaseOrder = new PurchaseOrderOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetWithAccount(orderId);

            // A missing order leaves the viewer untouched; no data sources, path or parameters are
            // set.
            if (purchaseOrder != null)
            {
                // The report's header dataset is a list that always holds exactly one record, the
                // one built here.
                var invoicePrintList = new List<PurchaseOrderPrintEntity>();
                var purchaseOrderPrintEntity = new PurchaseOrderPrintEntity();

                purchaseOrderPrintEntity.SupplierName = purchaseOrder.Account.AccountName;
                if (purchaseOrder.Account.AccountMailingAddress != null)
                {
                    purchaseOrderPrintEntity.Address1 = purchaseOrder.Account.AccountMailingAddress.Address1;
                    purchaseOrderPrintEntity.Address2 = purchaseOrder.Account.AccountMailingAddress.Address2;
                    // For City "Pune", a state named "Maharashtra" and PinCode "411001" this gives
                    // "Pune, Maharashtra - 411001"; with no state it gives "Pune,  - 411001".
                    purchaseOrderPrintEntity.CityState = String.Format("{0}, {1} - {2}", purchaseOrder.Account.AccountMailingAddress.City, (purchaseOrder.Account.AccountMailingAddress.State != null ? purchaseOrder.Account.AccountMailingAddress.State.StateName : String.Empty), purchaseOrder.Account.AccountMailingAddress.PinCode);
                    if (!String.IsNullOrEmpty(purchaseOrder.Account.AccountMailingAddress.Phone1) || !String.IsNullOrEmpty(purchaseOrder.Account.AccountMailingAddress.Phone2))
                    {
                        // The phone line is filled when at least one number is present, so only
                        // Phone1 "123" gives "Phone# 123  " with trailing blanks.
                        purchaseOrderPrintEntity.Phone = String.Format("Phone# {0}  {1}", purchaseOrder.Account.AccountMailingAddress.Phone1, purchaseOrder.Account.AccountMailingAddress.Phone2);
                    }

                    // This check sits inside the mailing-address block, so the supplier's tax
                    // numbers print only when the account has a mailing address.
                    if (purchaseOrder.Account.AccountOption != null)
                    {
                        if (!String.IsNullOrEmpty(purchaseOrder.Account.AccountOption.LstVATNo) || !String.IsNullOrEmpty(purchaseOrder.Account.AccountOption.CSTNo))
                        {
                            purchaseOrderPrintEntity.TaxNumber = String.Format("Tax# {0} {1}", purchaseOrder.Account.AccountOption.LstVATNo, purchaseOrder.Account.AccountOption.CSTNo);
                        }
                    }
                }
                if (purchaseOrder.Account.AccountMailingAddress != null)
                {
                    purchaseOrderPrintEntity.Licence1 = purchaseOrder.Account.AccountMailingAddress.License1;
                    purchaseOrderPrintEntity.Licence2 = purchaseOrder.Account.AccountMailingAddress.License2;
                }

                purchaseOrderPrintEntity.OrderDate = purchaseOrder.OrderDate;
                purchaseOrderPrintEntity.OrderNumber = purchaseOrder.OrderNumber;
                purchaseOrderPrintEntity.Narration = purchaseOrder.Narration;
                purchaseOrderPrintEntity.Terms = purchaseOrder.Terms;

                var businessBAL = new BusinessOperationsBAL();

                // The business is read from the id in GlobalVariables, not from the order, so
                // every order prints under the current business.
                BusinessConfigurationEntity businessEntity = businessBAL.GetBusiness(GlobalVariables.BusinessId);

                purchaseOrderPrintEntity.BusinessName = businessEntity.BusinessName;
                purchaseOrderPrintEntity.BusinessAddress1 = businessEntity.Address1;
                // For the business, Address1 stands alone and the second line joins Address2,
                // city, state name and country, for example "Main Road, Pune, Maharashtra, India".
                purchaseOrderPrintEntity.BusinessAddress2 = string.Format("{0}, {1}, {2}, {3}", businessEntity.Address2, businessEntity.City, businessEntity.StrStateName, businessEntity.Country.CountryName);
                purchaseOrderPrintEntity.BusinessEmail = businessEntity.EmailId;
                purchaseOrderPrintEntity.BusinessLicense1 = businessEntity.License1;
                purchaseOrderPrintEntity.BusinessLicense2 = businessEntity.License2;
                // Without a BusinessTax record, the four business tax fields keep their defaults.
                if (businessEntity.BusinessTax != null)
                {
                    purchaseOrderPrintEntity.BusinessCST = businessEntity.BusinessTax.CSTNo;
                    purchaseOrderPrintEntity.BusinessVAT = businessEntity.BusinessTax.LSTNo;
                    purchaseOrderPrintEntity.BusinessTin = businessEntity.BusinessTax.TINNo;
                    purchaseOrderPrintEntity.BusinessPAN = businessEntity.BusinessTax.PANNo;
                }
                // The comma is always written, so two empty phones give ", ".
                purchaseOrderPrintEntity.BusinessPhone = String.Format("{0}, {1}", businessEntity.Phone1, businessEntity.Phone2);

                invoicePrintList.Add(purchaseOrderPrintEntity);

                Decimal grossTotal = 0;

                

                int n = 0;
                var lineItemList = new List<PurchaseOrderPrintLineItemEntity>();

                if (purchaseOrder.PurchaseOrderLineItems != null)
                {
                    // Lines are printed in SequenceNumber order, not in the order in which the
                    // collection holds them.
                    foreach (var lineItem in purchaseOrder.PurchaseOrderLineItems.OrderBy(o => o.SequenceNumber).ToList())
                    {
                        n = n + 1;
                        var lineItemEntity = new PurchaseOrderPrintLineItemEntity();
                        lineItemEntity.ProductName = lineItem.Product.ProductName;
                        lineItemEntity.Quantity = lineItem.Quantity;
                        lineItemEntity.Rate = lineItem.Rate;
                        lineItemEntity.TaxPercentage = lineItem.Tax;
                        lineItemEntity.Amount = lineItem.Amount;
                        lineItemEntity.Narration = lineItem.Narration;
                        lineItemList.Add(lineItemEntity);

                        // The gross total is quantity times rate before tax, so lines (2 × 50) and
                        // (3 × 10) give 130.
                        grossTotal = grossTotal + (lineItem.Quantity * lineItem.Rate);
                    }
                }

                purchaseOrderPrintEntity.GrossTotal = grossTotal;
                // The net total and tax total are copied from the stored order and are not
                // recomputed from the printed lines.
                purchaseOrderPrintEntity.NetTotal = purchaseOrder.OrderValue;
                purchaseOrderPrintEntity.ItemTaxTotal = purchaseOrder.TaxTotal;

                // The sources are cleared first so that a second PrintInvoice call on the same
                // form does not add sources with the same names again.
                reportViewer1.LocalReport.DataSources.Clear();

                var parameters = new List<ReportParameter>();
                // Report parameters are passed as strings; MaxRows is "25" and HidePrintTime is
                // "True".
                parameters.Add(new ReportParameter("MaxRows", "25"));
                parameters.Add(new ReportParameter("HidePrintTime", "True"));

                // These names must match the dataset names defined in the .rdlc file, or the
                // report cannot bind its data.
                reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("PurchaseOrderDataSet", invoicePrintList));
                reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("PurchaseOrderLineItemDataSet", lineItemList));

                var tmpPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Invoices");
                tmpPath = Path.Combine(tmpPath, "OrderInvoice");
                tmpPath = Path.Combine(tmpPath, "PurchaseOrder.rdlc");
                
                // The path is set before SetParameters because parameters are checked against the
                // loaded report definition.
                reportViewer1.LocalReport.ReportPath = tmpPath;
                reportViewer1.LocalReport.SetParameters(parameters);

                // RefreshReport starts processing and rendering with the sources and parameters
                // set above.
                reportViewer1.RefreshReport();
            }
        }

        
        private void frmSalesInvoicePreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the closing to WindowManager under its PurchaseOrderPreview entry.
            WindowManager.WindowClosed(WindowManager.WindowInstances.PurchaseOrderPreview);
        }
    }
}
