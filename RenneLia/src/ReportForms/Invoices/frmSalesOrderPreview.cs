/*
 * Fills a report viewer with a printable sales order whose content and layout depend on the
 * order's type. PrintInvoice starts from a built-in "Sales Order" type and replaces it with the
 * configured type when the order has one. It copies customer, order, business and line details
 * into a single header record and a line list. It builds a bank-details text from the business
 * settings and passes the type's flags and texts to the report as parameters. The type's
 * PrintLayoutType selects one of three report files under Invoices/OrderInvoice beside the
 * executable. Closing the form reports the closing to WindowManager.
 */
using Microsoft.Reporting.WinForms;
using RenneLia;
using RenneLia.Common;
using RenneLia.CoreControls.DialogControls;
using RenneLia.Order.OrderEntities;
using RenneLia.Vouchers.InventoryEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows.Forms;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BusinessEntities;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BAL.OrderVouchers;
using RenneLia.Common.Settings;
using RenneLia.Reports.OrderInvoice;

namespace RenneLia.ReportForms.Invoices
{
    public partial class frmSalesOrderPreview : BaseInvoiceForm
    {
        public frmSalesOrderPreview()
        {
            // The designer part creates reportViewer1, which must exist before its
            // RenderingComplete event is subscribed.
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
            // The id is stored on the inherited Id property before the lookup, so it is set even
            // if the order is missing.
            Id = new IdValue { Id = orderId };

            // The builder stays empty unless bank details are added below, and its text is always
            // passed as the BankDetails parameter, even when empty.
            StringBuilder accountAddress = new StringBuilder();

            

            // These defaults apply when the order has no type id: full-page layout 1, tax shown,
            // terms hidden, bank details printed.
            OrderTypeEntity orderEntity = new OrderTypeEntity { TypeName="Sales Order", ShowTax=true, PrintLayoutType=1, ShowTerms =false, PrintBankDetails=true };

            

            var configBAL = new OrderConfigOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            var salesOrder = new SalesOrderOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetWithAccount(orderId);

            if (salesOrder != null)
            {
                // A present type id replaces the defaults entirely with the configured type, so
                // none of the default values are kept.
                if(salesOrder.OrderTypeId!=null)
                {
                    orderEntity = configBAL.GetOrderType((short)salesOrder.OrderTypeId);
                }

                var invoicePrintList = new List<SalesOrderPrintEntity>();
                var salesOrderPrintEntity = new SalesOrderPrintEntity();

                // Account is read without a null check, so GetWithAccount is expected to return
                // the order with its account loaded.
                salesOrderPrintEntity.CustomerName = salesOrder.Account.AccountName;
                if (salesOrder.Account.AccountMailingAddress != null)
                {
                    salesOrderPrintEntity.Address1 = salesOrder.Account.AccountMailingAddress.Address1;
                    salesOrderPrintEntity.Address2 = salesOrder.Account.AccountMailingAddress.Address2;
                    // The account's address carries only the state's id; its name is read from the
                    // state list. A missing state leaves an empty slot, for example "Pune,  - 411001".
                    if (salesOrder.Account.AccountMailingAddress.State == null && salesOrder.Account.AccountMailingAddress.StateId != null)
                        salesOrder.Account.AccountMailingAddress.State = new RenneLia.BAL.SystemBAL.StateMasterBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetState(salesOrder.Account.AccountMailingAddress.StateId.Value);
                    salesOrderPrintEntity.CityState = String.Format("{0}, {1} - {2}", salesOrder.Account.AccountMailingAddress.City, (salesOrder.Account.AccountMailingAddress.State != null ? salesOrder.Account.AccountMailingAddress.State.StateName : String.Empty), salesOrder.Account.AccountMailingAddress.PinCode);
                    if (!String.IsNullOrEmpty(salesOrder.Account.AccountMailingAddress.Phone1) || !String.IsNullOrEmpty(salesOrder.Account.AccountMailingAddress.Phone2))
                    {
                        // The phone line is written when at least one number is present; for
                        // example, only Phone2 "456" gives "Phone#   456".
                        salesOrderPrintEntity.Phone = String.Format("Phone# {0}  {1}", salesOrder.Account.AccountMailingAddress.Phone1, salesOrder.Account.AccountMailingAddress.Phone2);
                    }

                    // Because this check is nested in the address block, the customer's tax
                    // numbers print only when a mailing address exists.
                    if (salesOrder.Account.AccountOption != null)
                    {
                        if (!String.IsNullOrEmpty(salesOrder.Account.AccountOption.LstVATNo) || !String.IsNullOrEmpty(salesOrder.Account.AccountOption.CSTNo))
                        {
                            salesOrderPrintEntity.TaxNumber = String.Format("Tax# {0} {1}", salesOrder.Account.AccountOption.LstVATNo, salesOrder.Account.AccountOption.CSTNo);
                        }
                    }
                }
                // The licence fields are copied only when the account has a mailing address.
                if (salesOrder.Account.AccountMailingAddress != null)
                {
                    salesOrderPrintEntity.Licence1 = salesOrder.Account.AccountMailingAddress.License1;
                    salesOrderPrintEntity.Licence2 = salesOrder.Account.AccountMailingAddress.License2;
                }

                salesOrderPrintEntity.OrderDate = salesOrder.OrderDate;
                salesOrderPrintEntity.OrderNumber = salesOrder.OrderNumber;
                salesOrderPrintEntity.Narration = salesOrder.Narration;
                salesOrderPrintEntity.Terms = salesOrder.Terms;

                var businessBAL = new BusinessOperationsBAL();

                // The business comes from GlobalVariables, so the header shows the current
                // business rather than one stored with the order.
                BusinessConfigurationEntity businessEntity = businessBAL.GetBusiness(GlobalVariables.BusinessId);

                salesOrderPrintEntity.BusinessName = businessEntity.BusinessName;
                // Here the business address is split as "Address1, Address2" and "City, State",
                // with no country.
                salesOrderPrintEntity.BusinessAddress1 = String.Format("{0}, {1}", businessEntity.Address1, businessEntity.Address2);
                salesOrderPrintEntity.BusinessAddress2 = String.Format("{0}, {1}", businessEntity.City, businessEntity.StrStateName);
                salesOrderPrintEntity.BusinessEmail = businessEntity.EmailId;
                salesOrderPrintEntity.BusinessLicense1 = businessEntity.License1;
                salesOrderPrintEntity.BusinessLicense2 = businessEntity.License2;
                if (businessEntity.BusinessTax != null)
                {
                    salesOrderPrintEntity.BusinessCST = businessEntity.BusinessTax.CSTNo;
                    salesOrderPrintEntity.BusinessVAT = businessEntity.BusinessTax.LSTNo;
                    salesOrderPrintEntity.BusinessTin = businessEntity.BusinessTax.TINNo;
                    salesOrderPrintEntity.BusinessPAN = businessEntity.BusinessTax.PANNo;
                }
                // The separator is always written, so one empty phone still leaves a comma, for
                // example "12345, ".
                salesOrderPrintEntity.BusinessPhone = String.Format("{0}, {1}", businessEntity.Phone1, businessEntity.Phone2);

                invoicePrintList.Add(salesOrderPrintEntity);

                Decimal grossTotal = 0;

                int n = 0;
                var lineItemList = new List<SalesOrderPrintLineItemEntity>();

                if (salesOrder.SalesOrderLineItems != null)
                {
                    // Sorting by SequenceNumber fixes the printed line order regardless of how the
                    // collection is held.
                    foreach (var lineItem in salesOrder.SalesOrderLineItems.OrderBy(o => o.SequenceNumber).ToList())
                    {
                        n = n + 1;
                        var lineItemEntity = new SalesOrderPrintLineItemEntity();
                        // The name is taken from the line itself, not from a linked product, and
                        // the unit is copied alongside it.
                        lineItemEntity.ProductName = lineItem.ProductName;
                        lineItemEntity.Quantity = lineItem.Quantity;
                        lineItemEntity.Unit = lineItem.Unit;
                        lineItemEntity.Rate = lineItem.Rate;
                        lineItemEntity.TaxPercentage = lineItem.Tax;
                        lineItemEntity.Amount = lineItem.Amount;
                        lineItemEntity.Narration = lineItem.Narration;
                        lineItemList.Add(lineItemEntity);

                        // The gross total is the pre-tax sum of quantity times rate; lines (4 ×
                        // 25) and (1 × 9.5) give 109.5.
                        grossTotal = grossTotal + (lineItem.Quantity * lineItem.Rate);
                    }
                }

                salesOrderPrintEntity.GrossTotal = grossTotal;
                // The net and tax totals come from the stored order and are not derived from the
                // printed lines.
                salesOrderPrintEntity.NetTotal = salesOrder.OrderValue;
                salesOrderPrintEntity.ItemTaxTotal = salesOrder.TaxTotal;

                // Bank text is built only when both the account number and the bank name are set;
                // branch and IFSC are then added even if they are empty.
                if(!String.IsNullOrEmpty(SettingVariables.Business.BusinessOptions.BankAccountNumber) 
                    && !String.IsNullOrEmpty(SettingVariables.Business.BusinessOptions.BankName))
                {
                    // AppendLine ends every entry with a newline, so the report receives four
                    // separate lines, for example "Bank A/c : 12345".
                    accountAddress.AppendLine("Bank A/c : " + SettingVariables.Business.BusinessOptions.BankAccountNumber);
                    accountAddress.AppendLine("Bank Name: " + SettingVariables.Business.BusinessOptions.BankName);
                    accountAddress.AppendLine("Branch   : " + SettingVariables.Business.BusinessOptions.BankBranchName);
                    accountAddress.AppendLine("IFSC     : " + SettingVariables.Business.BusinessOptions.BankIFSCode);
                }
               

                // Clearing prevents repeated calls on the same form from leaving earlier sources
                // with the same names.
                reportViewer1.LocalReport.DataSources.Clear();

                var parameters = new List<ReportParameter>();
                parameters.Add(new ReportParameter("MaxRows", "25"));
                parameters.Add(new ReportParameter("HidePrintTime", "True"));
                // Header text, footer text and the flags come from the chosen order type, and
                // Boolean flags become "True" or "False" through ToString.
                parameters.Add(new ReportParameter("OrderType", orderEntity.TypeName));
                parameters.Add(new ReportParameter("HeaderText", orderEntity.HeaderText));
                parameters.Add(new ReportParameter("FooterText", orderEntity.FooterText));
                // PrintBankDetails and BankDetails are separate, so the flag can be "True" while
                // the text is empty when the bank settings are incomplete.
                parameters.Add(new ReportParameter("PrintBankDetails", orderEntity.PrintBankDetails.ToString()));
                parameters.Add(new ReportParameter("BankDetails", accountAddress.ToString()));
                parameters.Add(new ReportParameter("PrintTax", orderEntity.ShowTax.ToString()));
                parameters.Add(new ReportParameter("PrintDueDate", orderEntity.ShowDueDate.ToString()));
                parameters.Add(new ReportParameter("PrintTerms", orderEntity.ShowTerms.ToString()));

                // Source names must match the dataset names in the chosen .rdlc file, so all three
                // layouts need both datasets.
                reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("SalesOrderDataSet", invoicePrintList));
                reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("SalesOrderLineItemDataSet", lineItemList));

                var tmpPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Invoices");
                tmpPath = Path.Combine(tmpPath, "OrderInvoice");
                // Layout 1 selects SalesOrder.rdlc, 2 selects SalesOrderHalf.rdlc, and any other
                // value, including 0 or 3, selects SalesOrderQtr.rdlc.
                tmpPath = Path.Combine(tmpPath, orderEntity.PrintLayoutType == 1 ? "SalesOrder.rdlc" : (orderEntity.PrintLayoutType == 2 ? "SalesOrderHalf.rdlc" : "SalesOrderQtr.rdlc"));

                // The report path is set before SetParameters, because the parameters are checked
                // against the loaded definition.
                reportViewer1.LocalReport.ReportPath = tmpPath;
                reportViewer1.LocalReport.SetParameters(parameters);

                // RefreshReport processes and renders the report with everything set above.
                reportViewer1.RefreshReport();
            }
        }

        
        private void frmSalesInvoicePreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the closing to WindowManager under its SalesOrderPreview entry.
            WindowManager.WindowClosed(WindowManager.WindowInstances.SalesOrderPreview);
        }
    }
}
