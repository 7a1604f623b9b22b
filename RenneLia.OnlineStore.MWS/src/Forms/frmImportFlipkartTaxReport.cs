/*
 * Reads a Flipkart sales report CSV into a grid and checks its seller GSTIN against the business's
 * tax number. On Next, each row is turned into a sales invoice and the list is opened in
 * frmVerifySalesImport. The grid's DataSource is the only place loaded rows are kept between Load
 * and Next, so Next works on exactly the list Load bound there. The ids given to the second
 * constructor pass through unchanged to the verify form.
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
    /// Loads a Flipkart sales report (CSV, one line per order item) and hands it to the verify form
    /// as sales invoices, one per line, the way the Amazon import does.
    /// </summary>
    public partial class frmImportFlipkartTaxReport : frmBaseForm
    {
        private Guid businessId;
        private Guid yearId;
        private Guid userId;
        /// <summary>
        /// Compared case-insensitively with the report's Seller_Gstin.
        /// </summary>
        private string taxNumber;

        public frmImportFlipkartTaxReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the values; userId, businessId and yearId are used solely when opening
        /// frmVerifySalesImport, and taxNumber solely in the GSTIN check.
        /// </summary>
        public frmImportFlipkartTaxReport(Guid userId, Guid businessId, Guid yearId, string taxNumber)
            : this()
        {
            this.businessId = businessId;
            this.yearId = yearId;
            this.userId = userId;
            this.taxNumber = taxNumber;
        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "CSV (Comma Seperated File)|*.csv";
            // Clearing the name keeps the designer's default text from showing as a preselected
            // file; cancelling the dialog keeps the previous path.
            openFileDialog1.FileName = string.Empty;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // textBoxFilePath is disabled, so this dialog is the only way to fill it.
                textBoxFilePath.Text = openFileDialog1.FileName;
            }
        }

        private void btnImportCSV_Click(object sender, EventArgs e)
        {
            try
            {
                // A missing or empty path does nothing and shows no message; the grid keeps
                // whatever was loaded before.
                if (System.IO.File.Exists(textBoxFilePath.Text))
                {
                    // If parsing throws, the catch below shows the message before the grid is
                    // touched, so earlier rows stay bound.
                    List<FlipkartOrderB2CEntity> records = new MWSFileOperations().GetFlipkartcsvFileContent(textBoxFilePath.Text);
                    // The list itself is bound, because btnSave_Click casts DataSource back to
                    // List<FlipkartOrderB2CEntity>; binding any other type there would make Next
                    // send no invoices.
                    dataGridView1.DataSource = records;
                    // As for Amazon, the first row's seller GSTIN is checked against the business.
                    if (records.Count > 0 && String.Compare(records[0].Seller_Gstin, this.taxNumber, true) != 0)
                    {
                        if (MessageBox.Show("Tax/GST Number is not matching with import records. Do you want still to continue?",
                            "Mismatch Tax/GST Number", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            // Unbinding the rows means nothing from the rejected file can be sent
                            // on.
                            dataGridView1.DataSource = null;
                            return;
                        }
                    }
                    // Reached for a matching GSTIN, an accepted mismatch or an empty file, since
                    // an empty list skips the check.
                    btnSave.Enabled = true;
                    dataGridView1.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Each report row becomes its own invoice with one product line and at most one expense;
        /// rows sharing an order or invoice id are not merged.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                List<SaleImportEntity> invoices = new List<SaleImportEntity>();
                List<FlipkartOrderB2CEntity> records = dataGridView1.DataSource as List<FlipkartOrderB2CEntity>;
                // Null when the rows were unbound after a declined GSTIN check; the verify form
                // then still opens, with an empty list.
                if (records != null)
                {
                    foreach (FlipkartOrderB2CEntity saleRecord in records)
                    {
                        // Adding all three GST amounts covers both intra-state (CGST plus SGST)
                        // and inter-state (IGST) rows without testing which applies.
                        decimal taxAmount = saleRecord.IGST_Amount + saleRecord.CGST_Amount + saleRecord.SGST_Amount;
                        SaleImportEntity saleInvoice = new SaleImportEntity();
                        saleInvoice.TransactionType = saleRecord.Event_Type;
                        saleInvoice.AdditionalDescription = string.Format("Flipkart.Import Order Item Id {0} FSN {1}", saleRecord.Order_Item_Id, saleRecord.FSN);
                        saleInvoice.Narration = string.Format("Fulfilment {0} Order Type {1} Event {2} {3} Order Id {4}",
                                                saleRecord.Fulfilment_Type, saleRecord.Order_Type, saleRecord.Event_Type,
                                                saleRecord.Event_Sub_Type, saleRecord.Order_Id);
                        // For a taxable value of 1000 and 180 IGST, AssessValue is 1000 and
                        // LineItemTotal is 1180.
                        saleInvoice.AssessValue = saleRecord.Taxable_Value;
                        saleInvoice.LineItemTotal = saleRecord.Taxable_Value + taxAmount;
                        // A zero InvoiceValue counts as missing, so Final_Invoice_Amount is used;
                        // GrandTotal is taken from the report and is not reconciled with the line
                        // total or shipping.
                        saleInvoice.GrandTotal = saleRecord.InvoiceValue != 0M ? saleRecord.InvoiceValue : saleRecord.Final_Invoice_Amount;
                        saleInvoice.FormulaType = (short)EnumSalesFormulaType.GrossAmount;
                        // DateTime.MinValue marks a date missing from the row; OrderDate then
                        // keeps the entity's default, and if the invoice date is missing too,
                        // InvoiceDate below gets MinValue.
                        if (saleRecord.Order_Date != DateTime.MinValue) saleInvoice.OrderDate = saleRecord.Order_Date;
                        saleInvoice.OrderNumber = saleRecord.Order_Id;
                        // Without an invoice date the order date stands for it.
                        saleInvoice.InvoiceDate = saleRecord.Invoice_Date != DateTime.MinValue ? saleRecord.Invoice_Date : saleRecord.Order_Date;
                        saleInvoice.InvoiceNumber = saleRecord.Invoice_Id;
                        // A row with a non-zero IGST amount or rate is inter-state; a row with all
                        // taxes at zero counts as intra-state.
                        saleInvoice.IsInterStateSales = saleRecord.IGST_Amount != 0M || saleRecord.IGST_Percentage_Rate != 0M;

                        // Fresh customer, product and expense objects are made for every row, so
                        // no two invoices share them.
                        saleInvoice.CustomerDetail = new SaleImportCustomerEntity();
                        saleInvoice.Products = new List<SaleImportLineItemEntity>();
                        saleInvoice.Expenses = new List<SaleImportExpencesEntity>();

                        saleInvoice.CustomerDetail.CustomerName = saleRecord.Customer_Name;
                        saleInvoice.CustomerDetail.Address1 = saleRecord.Custome_Address;
                        saleInvoice.CustomerDetail.StateName = saleRecord.Customer_Billing_State;
                        saleInvoice.CustomerDetail.PinCode = saleRecord.Customer_PinCode;

                        // Rates are percentages in the report; the verify form expects fractions
                        // (it multiplies by 100), so 18 is passed on as 0.18.
                        string productName = saleRecord.Product_Description ?? string.Empty;
                        // The null guard keeps Length from failing on a missing description. A
                        // 150-character description gives a 99-character ProductName, while
                        // Description keeps the full text. SalesRate is per unit, so a taxable
                        // value of 1000 for quantity 2 gives 500, and quantity zero gives 0
                        // instead of dividing. With CGST 9 and SGST 9, TaxPercentage is 0.18.
                        saleInvoice.Products.Add(new SaleImportLineItemEntity
                        {
                            BatchNumberOrSKUId = saleRecord.SKU,
                            Description = saleRecord.Product_Description,
                            HSNCode = saleRecord.HSN,
                            ProductCodeOrASIN = saleRecord.FSN,
                            ProductName = productName.Length > 100 ? productName.Substring(0, 99) : productName,
                            SoldQuantity = saleRecord.Quantity,
                            SalesRate = saleRecord.Quantity != 0M ? saleRecord.Taxable_Value / saleRecord.Quantity : 0M,
                            TaxAmount = taxAmount,
                            TaxPercentage = (saleRecord.IGST_Percentage_Rate + saleRecord.CGST_Percentage_Rate + saleRecord.SGST_Percentage_Rate) / 100M,
                            Amount = saleRecord.Taxable_Value + taxAmount
                        });
                        // Only a positive shipping charge becomes an expense, marked not taxable;
                        // zero or negative charges are dropped.
                        if (saleRecord.Shipping_Charge > 0M)
                        {
                            saleInvoice.Expenses.Add(new SaleImportExpencesEntity
                            {
                                ExpenseAmount = saleRecord.Shipping_Charge,
                                ExpenseName = "Shipping Charges",
                                IsTaxable = false
                            });
                        }
                        invoices.Add(saleInvoice);
                    }
                }

                // Opened modally even for an empty list; this form stays open afterwards with the
                // same rows, so Next can send them again.
                frmVerifySalesImport newForm = new frmVerifySalesImport(userId, businessId, yearId, invoices);
                newForm.ShowDialog();
            }
            catch (Exception ex)
            {
                // An exception in any row aborts the whole batch, and no invoices reach the verify
                // form.
                MessageBox.Show(ex.Message);
            }
        }

        private void sellerPanelLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://seller.flipkart.com");
        }
    }
}
