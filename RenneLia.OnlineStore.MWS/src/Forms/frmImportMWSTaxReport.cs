/*
 * Loads a downloaded marketplace tax report in CSV form, shows its rows in the grid and turns each
 * row into a sale invoice for the verification step. The user picks a file, then Load parses it as
 * B2B or B2C rows according to IsB2BRecord and binds the resulting list to the grid. Load also
 * compares the first row's seller GSTIN with the tax number given at construction, and enables
 * Next only once that check passes or the user accepts the mismatch. The grid's DataSource is the
 * only state passed from Load to Next. Next reads that list back, maps each row to a
 * SaleImportEntity with one product and optional shipping and gift-wrap expenses, and opens
 * frmVerifySalesImport with the ids held by this form.
 */
using System; 
using System.Windows.Forms;
using System.Collections.Generic;
using RenneLia.OnlineStore.MWS.CSVFileHelper;
using RenneLia.OnlineStore.MWS.SqlHelper;
using RenneLia.ExternalRecordImportEntity;
using RenneLia.Common;

namespace RenneLia.OnlineStore.MWS.Forms
{
    public partial class frmImportMWSTaxReport : frmBaseForm
    {
        /// <summary>
        /// Together with yearId and userId this is set only by the parameterised constructor and
        /// passed unchanged to frmVerifySalesImport; with the parameterless constructor all three
        /// stay Guid.Empty.
        /// </summary>
        private Guid businessId;
        private Guid yearId;
        private Guid userId;
        /// <summary>
        /// Expected seller tax number, compared case-insensitively with the first imported row's
        /// Seller_Gstin on Load.
        /// </summary>
        private string taxNumber;
        /// <summary>
        /// Backing field for IsB2BRecord; false by default, so a form whose mode is never set
        /// parses files as B2C.
        /// </summary>
        private bool b2bRecord; 

        /// <summary>
        /// Selects which parser Load calls, so it must be set before the user presses Load; Next
        /// does not read it and decides by the type bound to the grid instead.
        /// </summary>
        public bool IsB2BRecord
        {
            get
            {
                return this.b2bRecord;
            }
            set
            {
                this.b2bRecord = value;
                // Replaces the title text set in InitializeComponent with just "B2B" or "B2C", so
                // the title reflects the last value assigned.
                this.lblTitle.Text = value ? "B2B" : "B2C";
            }
        }

        /// <summary>
        /// Builds the controls only; the ids and tax number keep their default values.
        /// </summary>
        public frmImportMWSTaxReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() so the controls exist before the fields are stored.
        /// </summary>
        public frmImportMWSTaxReport(Guid userId,Guid businessId,Guid yearId,string taxNumber)
            :this()
        {
            this.businessId = businessId;
            this.yearId = yearId;
            this.userId = userId;
            this.taxNumber = taxNumber;
        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            // The filter limits the dialog to .csv files; clearing FileName stops it from showing
            // the previous choice or the designer's default name.
            openFileDialog1.Filter = "CSV (Comma Seperated File)|*.csv";
            openFileDialog1.FileName = string.Empty;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The path box is disabled in the designer, so this is the only way to fill it;
                // Cancel leaves the earlier path in place.
                textBoxFilePath.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Load handler: parses the chosen CSV, binds the rows to the grid and enables Next after
        /// the tax number check.
        /// </summary>
        private void btnImportCSV_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty or non-existent path fails this test and the handler returns without
                // any message or change to the grid.
                if (System.IO.File.Exists(textBoxFilePath.Text))
                {
                    string gstNumber = string.Empty;
                    MWSFileOperations csvHelper = new MWSFileOperations();
                    // Picks the parser by the mode set through IsB2BRecord; each branch binds its
                    // own list type, which Next later recognises.
                    if (this.IsB2BRecord)
                    {
                        List<MWSOrderB2BEntity> b2bRecord = csvHelper.GetB2BcsvFileContent(this.textBoxFilePath.Text);
                        // The grid is bound before the tax number check, so the rows are visible
                        // while the mismatch prompt is open.
                        dataGridView1.DataSource = b2bRecord;
                        if (b2bRecord != null && b2bRecord.Count > 0)
                        {
                            // Only the first row's seller GSTIN is used; later rows are not
                            // compared.
                            gstNumber = b2bRecord[0].Seller_Gstin;
                        }
                    }
                    else
                    {
                        List<MWSOrderB2CEntity> b2cRecord = csvHelper.GetB2CcsvFileContent(this.textBoxFilePath.Text);
                        dataGridView1.DataSource = b2cRecord;
                        if (b2cRecord != null && b2cRecord.Count > 0)
                        {
                            gstNumber = b2cRecord[0].Seller_Gstin;
                        }
                    }

                    // Case-insensitive compare, so "abc" and "ABC" match. With an empty or null
                    // list gstNumber stays empty, so any non-empty taxNumber leads to the prompt.
                    if (String.Compare(gstNumber, this.taxNumber, true) != 0)
                    {
                        if (MessageBox.Show("Tax/GST Number is not matching with import records. Do you want still to continue?",
                            "Mismatch Tax/GST Number", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            // Unbinding on No leaves Next with neither list type to read.
                            dataGridView1.DataSource = null;
                            return;
                        }
                    }
                    // Next stays disabled until a load has passed the check or the user has
                    // accepted the mismatch.
                    btnSave.Enabled = true;
                    dataGridView1.Focus();
                    this.Refresh();
                }
            }            
            catch (Exception ex)
            {
                // Parser exceptions end up here and only their message is shown; anything already
                // bound stays in the grid.
                MessageBox.Show(ex.Message);
            }
        }

        private void frmImportTaxReport_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Next handler: converts the bound rows into SaleImportEntity objects and passes them to
        /// the verification form.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {                
                List<SaleImportEntity> invoices = new List<SaleImportEntity>();
                SaleImportEntity saleInvoice;                

                // The branch is chosen by the runtime type of the grid's DataSource. When it is
                // null, both casts give null, no rows are mapped and an empty list still reaches
                // frmVerifySalesImport.
                List<MWSOrderB2CEntity> b2cRecord = dataGridView1.DataSource as List<MWSOrderB2CEntity>;
                if (b2cRecord == null)
                {
                    List<MWSOrderB2BEntity> b2bRecord = dataGridView1.DataSource as List<MWSOrderB2BEntity>;
                    if (b2bRecord != null)
                    {
                        foreach (MWSOrderB2BEntity saleRecord in b2bRecord)
                        {
                            // Each CSV row becomes its own invoice holding a single product line.
                            saleInvoice = new SaleImportEntity();
                            saleInvoice.TransactionType = saleRecord.Transaction_Type;
                            saleInvoice.AdditionalDescription = string.Format("Amazon.Import Ship.Dt {0} Ship.Id {1}",
                                                               saleRecord.Shipment_Date, saleRecord.Shipment_Id);

                            // The B2B narration ends with the order id, which the B2C narration
                            // leaves out.
                            saleInvoice.Narration = string.Format("Channel {0} Pay. Mode {1} Trans. Type {2} Warehouse {3} Order Id {4}",
                                                    saleRecord.Fulfillment_Channel,saleRecord.Payment_Method_Code,
                                                    saleRecord.Transaction_Type,saleRecord.Warehouse_Id,saleRecord.Order_Id);


                            // Empty amounts become 0. Non-empty text goes through Decimal.Parse
                            // with the current culture, so text it cannot read throws, and the
                            // catch below stops the whole batch.
                            saleInvoice.AssessValue = String.IsNullOrEmpty(saleRecord.Principal_Amount_Basis)
                                                      ? 0M : Decimal.Parse(saleRecord.Principal_Amount_Basis);
                            saleInvoice.LineItemTotal = String.IsNullOrEmpty(saleRecord.Principal_Amount)
                                                     ? 0M : Decimal.Parse(saleRecord.Principal_Amount);
                            saleInvoice.GrandTotal = String.IsNullOrEmpty(saleRecord.Invoice_Amount)
                                                    ? 0M : Decimal.Parse(saleRecord.Invoice_Amount);
                            // Marks the invoice as using the gross-amount formula, stored as a
                            // short.
                            saleInvoice.FormulaType = (short)EnumSalesFormulaType.GrossAmount;

                            // OrderDate is set only when the column has text; otherwise it keeps
                            // the entity's default.
                            if (!string.IsNullOrEmpty(saleRecord.Order_Date)) saleInvoice.OrderDate = DateTime.Parse(saleRecord.Order_Date);
                            saleInvoice.OrderNumber = saleRecord.Order_Id; 

                            // Unlike the order date, the invoice date is parsed with no empty
                            // check, so a blank value throws and no invoices are passed on.
                            saleInvoice.InvoiceDate = DateTime.Parse(saleRecord.Invoice_Date);
                            saleInvoice.InvoiceNumber = saleRecord.Invoice_Number;
                            // Ordinal, case-sensitive comparison: "Karnataka" against "KARNATAKA"
                            // counts as inter-state.
                            saleInvoice.IsInterStateSales = saleRecord.Bill_From_State != saleRecord.Ship_To_State;

                            saleInvoice.CustomerDetail = new SaleImportCustomerEntity();
                            saleInvoice.Products = new List<SaleImportLineItemEntity>();                            
                            saleInvoice.Expenses = new List<SaleImportExpencesEntity>();

                            saleInvoice.CustomerDetail.CustomerName = saleRecord.Buyer_Name;                            
                            // Address1 receives the ship-to city, the same value as City.
                            saleInvoice.CustomerDetail.Address1 = saleRecord.Ship_To_City;
                            saleInvoice.CustomerDetail.City = saleRecord.Ship_To_City;
                            saleInvoice.CustomerDetail.StateName = saleRecord.Ship_To_State;
                            // B2B invoices keep the buyer's ship-to GSTIN; the B2C branch leaves
                            // it blank.
                            saleInvoice.CustomerDetail.GSTIN = saleRecord.Customer_Ship_To_Gstid;
                            saleInvoice.CustomerDetail.PinCode = saleRecord.Ship_To_Postal_Code;
                            saleInvoice.CustomerDetail.CountryName = saleRecord.Ship_To_Country;

                            // ProductName keeps the first 99 characters of a description longer
                            // than 100, and a 100-character one is kept whole. SalesRate is basis
                            // over quantity, e.g. 1000 / 4 = 250, and a quantity of "0" throws.
                            // Tax is IGST + CGST + SGST, and the rates add the same way, e.g. 9 +
                            // 9 + 0 = 18.
                            saleInvoice.Products.Add(new SaleImportLineItemEntity
                            {
                                BatchNumberOrSKUId = saleRecord.Sku,
                                Description = saleRecord.Item_Description,
                                HSNCode = saleRecord.Hsn_sac,
                                ProductCodeOrASIN = saleRecord.Asin,
                                ProductName = (saleRecord.Item_Description.Length) > 100 ?
                                saleRecord.Item_Description.Substring(0, 99) : saleRecord.Item_Description,
                                SoldQuantity = String.IsNullOrEmpty(saleRecord.Quantity) ? 0M : Decimal.Parse(saleRecord.Quantity),
                                SalesRate = String.IsNullOrEmpty(saleRecord.Principal_Amount_Basis) ||
                                            string.IsNullOrEmpty(saleRecord.Quantity) ? 0M :
                                            Decimal.Parse(saleRecord.Principal_Amount_Basis) /
                                            Decimal.Parse(saleRecord.Quantity),
                                TaxAmount = (String.IsNullOrEmpty(saleRecord.Igst_Tax) ? 0M : Decimal.Parse(saleRecord.Igst_Tax)) +
                                                (String.IsNullOrEmpty(saleRecord.Cgst_Tax) ? 0M :  Decimal.Parse(saleRecord.Cgst_Tax)) +
                                                (String.IsNullOrEmpty(saleRecord.Sgst_Tax) ? 0M : Decimal.Parse(saleRecord.Sgst_Tax)),
                                TaxPercentage = (String.IsNullOrEmpty(saleRecord.Igst_Rate) ? 0M : Decimal.Parse(saleRecord.Igst_Rate)) +
                                                (String.IsNullOrEmpty(saleRecord.Cgst_Rate) ? 0M : (Decimal.Parse(saleRecord.Cgst_Rate))) +
                                                (String.IsNullOrEmpty(saleRecord.Sgst_Rate) ? 0M : Decimal.Parse(saleRecord.Sgst_Rate)),

                                Amount = String.IsNullOrEmpty(saleRecord.Principal_Amount) ? 0M : Decimal.Parse(saleRecord.Principal_Amount)
                            });
                            //Shipping
                             if ((String.IsNullOrEmpty(saleRecord.Shipping_Amount) ? 0M : Decimal.Parse(saleRecord.Shipping_Amount)) >
                                 (String.IsNullOrEmpty(saleRecord.Shipping_Promo_Discount) ? 0M : Decimal.Parse(saleRecord.Shipping_Promo_Discount)))
                             {
                                 // Shipping is added only when Shipping_Amount exceeds its promo
                                 // discount, e.g. 50 against 20, but not 50 against 50. The
                                 // expense is basis minus promo basis, its tax is the three
                                 // shipping taxes minus the promo tax, and its rate is the item's
                                 // summed rate.
                                 saleInvoice.Expenses.Add(new SaleImportExpencesEntity
                                 {
                                     ExpenseAmount =
                                    ( String.IsNullOrEmpty(saleRecord.Shipping_Amount_Basis) ? 0M : Decimal.Parse(saleRecord.Shipping_Amount_Basis)) -
                                    (string.IsNullOrEmpty(saleRecord.Shipping_Promo_Discount_Basis) ? 0M : Decimal.Parse(saleRecord.Shipping_Promo_Discount_Basis)),
                                     ExpenseName = "Shipping Charges",
                                     IsTaxable = true,
                                     TaxAmount = (String.IsNullOrEmpty(saleRecord.Shipping_Igst_Tax) ? 0M : Decimal.Parse(saleRecord.Shipping_Igst_Tax)) +
                                                 (String.IsNullOrEmpty(saleRecord.Shipping_Sgst_Tax) ? 0M : Decimal.Parse(saleRecord.Shipping_Sgst_Tax)) +
                                                 (string.IsNullOrEmpty(saleRecord.Shipping_Cgst_Tax) ? 0M :  Decimal.Parse(saleRecord.Shipping_Cgst_Tax))-
                                                 (string.IsNullOrEmpty(saleRecord.Shipping_Promo_Tax) ? 0M :  Decimal.Parse(saleRecord.Shipping_Promo_Tax)),
                                     TaxPercentage =
                                                (String.IsNullOrEmpty(saleRecord.Igst_Rate) ? 0M : Decimal.Parse(saleRecord.Igst_Rate)) +
                                                 (String.IsNullOrEmpty(saleRecord.Cgst_Rate) ? 0M : Decimal.Parse(saleRecord.Cgst_Rate)) +
                                                (String.IsNullOrEmpty(saleRecord.Sgst_Rate) ? 0M : Decimal.Parse(saleRecord.Sgst_Rate))
                                 });
                             }
                             //Gift
                             if ((String.IsNullOrEmpty(saleRecord.Gift_Wrap_Amount) ? 0M : Decimal.Parse(saleRecord.Gift_Wrap_Amount)) >
                                 (String.IsNullOrEmpty(saleRecord.Gift_Wrap_Promo_Discount) ? 0M : Decimal.Parse(saleRecord.Gift_Wrap_Promo_Discount)))
                             {
                                 // Same rule as shipping, applied to the gift-wrap columns: added
                                 // only when the amount exceeds its promo discount, with the
                                 // amount taken from the basis columns net of the promo basis.
                                 saleInvoice.Expenses.Add(new SaleImportExpencesEntity
                                 {     ExpenseAmount = (String.IsNullOrEmpty(saleRecord.Gift_Wrap_Amount_Basis) ? 0M : Decimal.Parse(saleRecord.Gift_Wrap_Amount_Basis)) -
                                               (string.IsNullOrEmpty(saleRecord.Gift_Wrap_Promo_Discount_Basis) ? 0M : Decimal.Parse(saleRecord.Gift_Wrap_Promo_Discount_Basis)),
                                       ExpenseName = "Gift Wrap",
                                       IsTaxable = true,
                                       TaxAmount = (string.IsNullOrEmpty(saleRecord.Gift_Wrap_Igst_Tax) ? 0M : Decimal.Parse(saleRecord.Gift_Wrap_Igst_Tax)) +
                                                (String.IsNullOrEmpty(saleRecord.Gift_Wrap_Sgst_Tax) ? 0M : Decimal.Parse(saleRecord.Gift_Wrap_Sgst_Tax)) +
                                                (string.IsNullOrEmpty(saleRecord.Gift_Wrap_Cgst_Tax) ? 0M : Decimal.Parse(saleRecord.Gift_Wrap_Cgst_Tax))-
                                                 (string.IsNullOrEmpty(saleRecord.Gift_Wrap_Promo_Tax) ? 0M : Decimal.Parse(saleRecord.Gift_Wrap_Promo_Tax)),
                                       TaxPercentage = (String.IsNullOrEmpty(saleRecord.Igst_Rate) ? 0M : Decimal.Parse(saleRecord.Igst_Rate)) +
                                                (String.IsNullOrEmpty(saleRecord.Cgst_Rate) ? 0M : Decimal.Parse(saleRecord.Cgst_Rate)) +
                                                (String.IsNullOrEmpty(saleRecord.Sgst_Rate) ? 0M : Decimal.Parse(saleRecord.Sgst_Rate))
                                 });
                             }
                            
                            // The invoice is added whether it has zero, one or two expenses.
                            invoices.Add(saleInvoice);
                        }
                    }
                }
                else //B2C Records
                {
                     // Mirrors the B2B mapping row by row, except for the narration, customer name
                     // and GSTIN.
                     foreach (MWSOrderB2CEntity saleRecord in b2cRecord)
                     {
                         saleInvoice = new SaleImportEntity();
                         saleInvoice.TransactionType = saleRecord.Transaction_Type;
                         saleInvoice.AdditionalDescription = string.Format("Amazon.Import Ship.Dt {0} Ship.Id {1}",
                                                            saleRecord.Shipment_Date, saleRecord.Shipment_Id);

                         saleInvoice.Narration = string.Format("Channel {0} Pay. Mode {1} Trans. Type {2} Warehouse {3}",
                                                 saleRecord.Fulfillment_Channel, saleRecord.Payment_Method_Code,
                                                 saleRecord.Transaction_Type, saleRecord.Warehouse_Id);


                         saleInvoice.AssessValue = String.IsNullOrEmpty(saleRecord.Principal_Amount_Basis)
                                                   ? 0M : Decimal.Parse(saleRecord.Principal_Amount_Basis);
                         saleInvoice.LineItemTotal = String.IsNullOrEmpty(saleRecord.Principal_Amount)
                                                  ? 0M : Decimal.Parse(saleRecord.Principal_Amount);
                         saleInvoice.GrandTotal = String.IsNullOrEmpty(saleRecord.Invoice_Amount)
                                                 ? 0M : Decimal.Parse(saleRecord.Invoice_Amount);
                         saleInvoice.FormulaType = (short)EnumSalesFormulaType.GrossAmount;

                         if (!string.IsNullOrEmpty(saleRecord.Order_Date)) saleInvoice.OrderDate = DateTime.Parse(saleRecord.Order_Date);
                         saleInvoice.OrderNumber = saleRecord.Order_Id;

                         saleInvoice.InvoiceDate = DateTime.Parse(saleRecord.Invoice_Date);
                         saleInvoice.InvoiceNumber = saleRecord.Invoice_Number;
                         saleInvoice.IsInterStateSales = saleRecord.Bill_From_State != saleRecord.Ship_To_State;

                         saleInvoice.CustomerDetail = new SaleImportCustomerEntity();
                         saleInvoice.Products = new List<SaleImportLineItemEntity>();                            
                         saleInvoice.Expenses = new List<SaleImportExpencesEntity>();

                         // B2C rows carry no buyer name or buyer GSTIN here, so both are set to
                         // empty strings rather than left null.
                         saleInvoice.CustomerDetail.CustomerName = string.Empty;
                         saleInvoice.CustomerDetail.Address1 = saleRecord.Ship_To_City;
                         saleInvoice.CustomerDetail.City = saleRecord.Ship_To_City;
                         saleInvoice.CustomerDetail.StateName = saleRecord.Ship_To_State;
                         saleInvoice.CustomerDetail.GSTIN = string.Empty; 
                         saleInvoice.CustomerDetail.PinCode = saleRecord.Ship_To_Postal_Code;
                         saleInvoice.CustomerDetail.CountryName = saleRecord.Ship_To_Country;

                         // Same line-item mapping as the B2B branch: ProductName truncation,
                         // SalesRate as basis divided by quantity, and summed tax amounts and
                         // rates.
                         saleInvoice.Products.Add(new SaleImportLineItemEntity
                         {
                             BatchNumberOrSKUId = saleRecord.Sku,
                             Description = saleRecord.Item_Description,
                             HSNCode = saleRecord.Hsn_sac,
                             ProductCodeOrASIN = saleRecord.Asin,
                             ProductName = (saleRecord.Item_Description.Length) > 100 ?
                             saleRecord.Item_Description.Substring(0, 99) : saleRecord.Item_Description,
                             SoldQuantity = String.IsNullOrEmpty(saleRecord.Quantity) ? 0M : Decimal.Parse(saleRecord.Quantity),
                             SalesRate = String.IsNullOrEmpty(saleRecord.Principal_Amount_Basis) ||
                                         string.IsNullOrEmpty(saleRecord.Quantity) ? 0M :
                                         Decimal.Parse(saleRecord.Principal_Amount_Basis) /
                                         Decimal.Parse(saleRecord.Quantity),
                             Amount = String.IsNullOrEmpty(saleRecord.Principal_Amount) ? 0M : Decimal.Parse(saleRecord.Principal_Amount),
                             TaxAmount = (String.IsNullOrEmpty(saleRecord.Igst_Tax) ? 0M : Decimal.Parse(saleRecord.Igst_Tax)) +
                                                (String.IsNullOrEmpty(saleRecord.Cgst_Tax) ? 0M : Decimal.Parse(saleRecord.Cgst_Tax)) +
                                                (String.IsNullOrEmpty(saleRecord.Sgst_Tax) ? 0M : Decimal.Parse(saleRecord.Sgst_Tax)),
                             TaxPercentage = (String.IsNullOrEmpty(saleRecord.Igst_Rate) ? 0M : Decimal.Parse(saleRecord.Igst_Rate)) +
                                                (String.IsNullOrEmpty(saleRecord.Cgst_Rate) ? 0M : (Decimal.Parse(saleRecord.Cgst_Rate))) +
                                                (String.IsNullOrEmpty(saleRecord.Sgst_Rate) ? 0M : Decimal.Parse(saleRecord.Sgst_Rate))                             
                             
                         });
                         //Shipping
                         decimal shippingAmount = !string.IsNullOrEmpty(saleRecord.Shipping_Amount) ?
                                                    decimal.Parse(saleRecord.Shipping_Amount) : 0M;
                         // Shipping amount and promo are read into locals first. The test is the
                         // same as in the B2B branch, with empty columns read as 0.
                         decimal shippingPromoDiscount = !string.IsNullOrEmpty(saleRecord.Shipping_Promo_Discount) ?
                                                    decimal.Parse(saleRecord.Shipping_Promo_Discount) : 0M;
                         // For example, an amount of 40 and a promo of 40 add no shipping expense,
                         // while 40 and 0 add one.
                         if (shippingAmount > shippingPromoDiscount)
                         {
                             // The expense uses the basis columns, not the amounts just compared,
                             // and its rate is the product's summed rate.
                             saleInvoice.Expenses.Add(new SaleImportExpencesEntity
                             {
                                 ExpenseAmount =
                                (String.IsNullOrEmpty(saleRecord.Shipping_Amount_Basis) ? 0M : Decimal.Parse(saleRecord.Shipping_Amount_Basis)) -
                                (string.IsNullOrEmpty(saleRecord.Shipping_Promo_Discount_Basis) ? 0M : Decimal.Parse(saleRecord.Shipping_Promo_Discount_Basis)),
                                 ExpenseName = "Shipping Charges",
                                 IsTaxable = true,
                                 TaxAmount = (String.IsNullOrEmpty(saleRecord.Shipping_Igst_Tax) ? 0M : Decimal.Parse(saleRecord.Shipping_Igst_Tax)) +
                                             (String.IsNullOrEmpty(saleRecord.Shipping_Sgst_Tax) ? 0M : Decimal.Parse(saleRecord.Shipping_Sgst_Tax)) +
                                             (string.IsNullOrEmpty(saleRecord.Shipping_Cgst_Tax) ? 0M : Decimal.Parse(saleRecord.Shipping_Cgst_Tax))-
                                             (string.IsNullOrEmpty(saleRecord.Shipping_Promo_Tax) ? 0M : Decimal.Parse(saleRecord.Shipping_Promo_Tax)),
                                 TaxPercentage =
                                            (String.IsNullOrEmpty(saleRecord.Igst_Rate) ? 0M : Decimal.Parse(saleRecord.Igst_Rate)) +
                                             (String.IsNullOrEmpty(saleRecord.Cgst_Rate) ? 0M : Decimal.Parse(saleRecord.Cgst_Rate)) +
                                            (String.IsNullOrEmpty(saleRecord.Sgst_Rate) ? 0M : Decimal.Parse(saleRecord.Sgst_Rate))
                             });
                         }
                         //Gift
                         decimal giftAmount = !string.IsNullOrEmpty(saleRecord.Gift_Wrap_Amount) ?
                                                    decimal.Parse(saleRecord.Gift_Wrap_Amount) : 0M;
                         // Gift-wrap promo discount, read the same way as the shipping promo
                         // discount above.
                         decimal giftPromoDiscount = !string.IsNullOrEmpty(saleRecord.Gift_Wrap_Promo_Discount) ?
                                                    decimal.Parse(saleRecord.Gift_Wrap_Promo_Discount) : 0M;
                         // A gift-wrap expense is added only when the amount is strictly greater
                         // than its promo discount.
                         if (giftAmount > giftPromoDiscount)
                         {
                             // Amount is gift-wrap basis minus promo basis, and tax is the three
                             // gift-wrap taxes minus the promo tax.
                             saleInvoice.Expenses.Add(new SaleImportExpencesEntity
                             {
                                 ExpenseAmount = (String.IsNullOrEmpty(saleRecord.Gift_Wrap_Amount_Basis) ? 0M : Decimal.Parse(saleRecord.Gift_Wrap_Amount_Basis)) -
                                          (string.IsNullOrEmpty(saleRecord.Gift_Wrap_Promo_Discount_Basis) ? 0M : Decimal.Parse(saleRecord.Gift_Wrap_Promo_Discount_Basis)),
                                 ExpenseName = "Gift Wrap",
                                 IsTaxable = true,
                                 TaxAmount = (string.IsNullOrEmpty(saleRecord.Gift_Wrap_Igst_Tax) ? 0M : Decimal.Parse(saleRecord.Gift_Wrap_Igst_Tax)) +
                                           (String.IsNullOrEmpty(saleRecord.Gift_Wrap_Sgst_Tax) ? 0M : Decimal.Parse(saleRecord.Gift_Wrap_Sgst_Tax)) +
                                           (string.IsNullOrEmpty(saleRecord.Gift_Wrap_Cgst_Tax) ? 0M : Decimal.Parse(saleRecord.Gift_Wrap_Cgst_Tax))-
                                            (string.IsNullOrEmpty(saleRecord.Gift_Wrap_Promo_Tax) ? 0M : Decimal.Parse(saleRecord.Gift_Wrap_Promo_Tax)),
                                 TaxPercentage = (String.IsNullOrEmpty(saleRecord.Igst_Rate) ? 0M : Decimal.Parse(saleRecord.Igst_Rate)) +
                                           (String.IsNullOrEmpty(saleRecord.Cgst_Rate) ? 0M : Decimal.Parse(saleRecord.Cgst_Rate)) +
                                           (String.IsNullOrEmpty(saleRecord.Sgst_Rate) ? 0M : Decimal.Parse(saleRecord.Sgst_Rate))
                             });
                         }

                         // Each mapped row becomes one invoice in the batch passed to the
                         // verification form.
                         invoices.Add(saleInvoice);
                     }
                }

                // Passes the ids stored at construction with the mapped invoices. ShowDialog
                // blocks this handler until the verification form closes, and this form stays open
                // behind it.
                frmVerifySalesImport newForm = new frmVerifySalesImport(userId, businessId, yearId, invoices);
                newForm.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any parse failure during mapping stops the handler here, so the verification
                // form opens only when every row maps without error.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Handler for the link label that shows the seller portal name.
        /// </summary>
        private void amazonSellerPanelLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start hands the portal address to the shell, which opens it in the default
            // browser.
            System.Diagnostics.Process.Start("https://sellercentral.amazon.in");
        }
    }
}
