/*
 * Reads a CSV orders report chosen through the file dialog, shows its rows in the grid, and turns
 * each row into one sales invoice for frmVerifySalesImport. The grid's DataSource is the only
 * state shared between the Load and Next steps: Load fills it and enables Next, and Next reads it
 * back. Calls must therefore come in the order browse, Load, then Next. The user, business and
 * year ids given to the constructor are passed on unchanged to the verify form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia.ExternalRecordImportEntity;
using RenneLia.OnlineStore.MWS.CSVFileHelper;
using RenneLia.OnlineStore.SqlHelper;

namespace RenneLia.OnlineStore.MWS.Forms
{
    /// <summary>
    /// Loads a Meesho orders report (CSV, one line per sub-order) and hands it to the verify form as
    /// sales invoices, one per sub-order; the order status is the transaction type.
    /// </summary>
    public partial class frmImportMeeshoTaxReport : frmBaseForm
    {
        private Guid businessId;
        private Guid yearId;
        private Guid userId;
        private string taxNumber;

        public frmImportMeeshoTaxReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the controls exist before the ids are
        /// stored.
        /// </summary>
        public frmImportMeeshoTaxReport(Guid userId, Guid businessId, Guid yearId, string taxNumber)
            : this()
        {
            this.businessId = businessId;
            this.yearId = yearId;
            this.userId = userId;
            this.taxNumber = taxNumber;
        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            // The filter is reset on every click, so the dialog only offers .csv files. The path
            // box is disabled, so this dialog is the only way to fill it.
            openFileDialog1.Filter = "CSV (Comma Seperated File)|*.csv";
            openFileDialog1.FileName = string.Empty;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxFilePath.Text = openFileDialog1.FileName;
            }
        }

        private void btnImportCSV_Click(object sender, EventArgs e)
        {
            try
            {
                // The Meesho report carries no seller GSTIN, so there is nothing to match with
                // taxNumber here.
                if (System.IO.File.Exists(textBoxFilePath.Text))
                {
                    // btnSave_Click only reads the rows if this source is a
                    // List<MeeshoOrderB2CEntity>; any other type gives an empty invoice list.
                    dataGridView1.DataSource = new MWSFileOperations().GetMeeshocsvFileContent(textBoxFilePath.Text);
                    btnSave.Enabled = true;
                    dataGridView1.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                List<SaleImportEntity> invoices = new List<SaleImportEntity>();
                // A null result from the as-cast skips the loop. The verify form is still opened,
                // with no invoices.
                List<MeeshoOrderB2CEntity> records = dataGridView1.DataSource as List<MeeshoOrderB2CEntity>;
                if (records != null)
                {
                    foreach (MeeshoOrderB2CEntity saleRecord in records)
                    {
                        SaleImportEntity saleInvoice = new SaleImportEntity();
                        saleInvoice.TransactionType = saleRecord.Status;
                        saleInvoice.AdditionalDescription = string.Format("Meesho.Import Sub Order {0} Dt {1}", saleRecord.SubOrderNo, saleRecord.OrderDateStr);
                        saleInvoice.Narration = string.Format("Type {0} Status {1} Verified {2} Sub Order {3}",
                                                saleRecord.Type, saleRecord.Status, saleRecord.OrderVerificationDate, saleRecord.SubOrderNo);
                        saleInvoice.AssessValue = saleRecord.ProductTaxableValue;
                        // Worked example: a taxable value of 100 plus GST of 5 gives a line total
                        // of 105. Adding delivery of 20 and its GST of 1 gives a grand total of
                        // 126.
                        saleInvoice.LineItemTotal = saleRecord.ProductTaxableValue + saleRecord.GSTProductAmount;
                        saleInvoice.GrandTotal = saleInvoice.LineItemTotal + saleRecord.DeliveryTaxableValue + saleRecord.GSTDeliveryAmount;
                        saleInvoice.FormulaType = (short)EnumSalesFormulaType.GrossAmount;
                        // A report date that parsed to DateTime.MinValue leaves OrderDate at its
                        // default.
                        if (saleRecord.OrderDate != DateTime.MinValue) saleInvoice.OrderDate = saleRecord.OrderDate;
                        saleInvoice.OrderNumber = saleRecord.SubOrderNo;
                        // The report has no invoice number or date: the sub-order stands for both.
                        saleInvoice.InvoiceDate = saleRecord.OrderDate;
                        saleInvoice.InvoiceNumber = saleRecord.SubOrderNo;
                        saleInvoice.IsInterStateSales = saleRecord.IsIGST;

                        saleInvoice.CustomerDetail = new SaleImportCustomerEntity();
                        saleInvoice.Products = new List<SaleImportLineItemEntity>();
                        saleInvoice.Expenses = new List<SaleImportExpencesEntity>();

                        saleInvoice.CustomerDetail.CustomerName = saleRecord.CustomerName;
                        saleInvoice.CustomerDetail.Address1 = saleRecord.CustomerAddress;
                        saleInvoice.CustomerDetail.StateName = saleRecord.ResellerState;

                        // The GST rate is a percentage in the report; the verify form expects a
                        // fraction (it multiplies by 100).
                        string productName = saleRecord.ProductName ?? string.Empty;
                        saleInvoice.Products.Add(new SaleImportLineItemEntity
                        {
                            BatchNumberOrSKUId = saleRecord.SKU,
                            Description = string.IsNullOrEmpty(saleRecord.Size) ? productName : string.Format("{0} ({1})", productName, saleRecord.Size),
                            ProductCodeOrASIN = saleRecord.SKU,
                            ProductName = productName.Length > 100 ? productName.Substring(0, 99) : productName,
                            SoldQuantity = saleRecord.Quantity,
                            SalesRate = saleRecord.Quantity != 0M ? saleRecord.ProductTaxableValue / saleRecord.Quantity : 0M,
                            TaxAmount = saleRecord.GSTProductAmount,
                            TaxPercentage = saleRecord.GSTPercentage / 100M,
                            Amount = saleRecord.ProductTaxableValue + saleRecord.GSTProductAmount
                        });
                        // Shipping is added only when the delivery value is positive. It is taxed
                        // at the product's GST rate, so a report rate of 5 becomes 0.05 here too.
                        if (saleRecord.DeliveryTaxableValue > 0M)
                        {
                            saleInvoice.Expenses.Add(new SaleImportExpencesEntity
                            {
                                ExpenseAmount = saleRecord.DeliveryTaxableValue,
                                ExpenseName = "Shipping Charges",
                                IsTaxable = true,
                                TaxAmount = saleRecord.GSTDeliveryAmount,
                                TaxPercentage = saleRecord.GSTPercentage / 100M
                            });
                        }
                        invoices.Add(saleInvoice);
                    }
                }

                frmVerifySalesImport newForm = new frmVerifySalesImport(userId, businessId, yearId, invoices);
                // The verify form is modal, so this form waits until it closes.
                newForm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void sellerPanelLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the supplier panel address with the shell, which normally means the default
            // browser.
            System.Diagnostics.Process.Start("https://supplier.meesho.com");
        }
    }
}
