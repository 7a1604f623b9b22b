/*
 * Loads a batch of imported sales and returns into a WinForms grid, lets the user choose voucher
 * types, godowns and a product group, and then posts the batch through two import operation
 * objects. Control runs in a fixed chain: the constructor starts backgroundWorkerVerifyExisting,
 * whose completion enables the import button; the click handler resolves IDs and starts
 * backgroundWorkerImport, whose completion starts backgroundWorkerSalesReturn. Every stage reads
 * and mutates the same SaleImportEntity objects in lstSalesAndReturn, and both import workers
 * append to the shared importResult list that the grid finally shows. The SaveAccountEvent
 * handlers turn per-record callbacks into progress percentages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Vouchers.ImportBAL;
using RenneLia.BusinessEntities;
using RenneLia.CommonEntities;
using RenneLia.ExternalRecordImportEntity;
using RenneLia.Master.InventoryMasterEntities;

namespace RenneLia.OnlineStore.MWS.Forms
{
    public partial class frmVerifySalesImport : frmBaseForm
    {
        /// <summary>
        /// Parameterless constructor used by the designer and chained by the main constructor; it
        /// builds the controls and gives the cancel and refund invoice lists non-null starting
        /// values.
        /// </summary>
        public frmVerifySalesImport()
        {
            InitializeComponent();
            strCancelInvoice = new List<string>();
            strRefundInvoice = new List<string>();
        }

        /// <summary>
        /// Main entry point: chains to this() so every control exists before it is touched, then
        /// wires the operation objects and starts verification right away, before the Load event
        /// runs.
        /// </summary>
        public frmVerifySalesImport(System.Guid userId, System.Guid businessId, System.Guid yearId, List<SaleImportEntity> sales)
            : this()
        {
            this.userId = userId;
            this.yearId = yearId;
            this.businessId = businessId;
            // The caller's list is kept by reference, so every entity mutated by the workers and
            // the click handler is the caller's own object.
            this.lstSalesAndReturn = sales;
            // The grid is bound to the same list, so flags and IDs set later on the entities show
            // up after a Refresh.
            dataGridViewSales.DataSource = sales;
            importSalesOperations = new ImportSalesOperations(this.userId, this.businessId, yearId);
            // The import object reports each saved record through this event, which drives the
            // sales progress bar.
            importSalesOperations.SaveAccountEvent += new EventHandler<EventArgs>(ImportSalesOperations_SaveAccountEvent);
            importSalesReturnOperations = new ImportSalesReturnOperations(this.userId, this.businessId, this.yearId);
            importSalesReturnOperations.SaveAccountEvent += new EventHandler<EventArgs>(ImportSalesReturnOperations_SaveAccountEvent);
            importResult = new List<VoucherImportResultEntity>();
            // Temporary label text; the verification completion handler replaces it with the sales
            // count.
            lblSalesRecordCount.Text = string.Format("Total Records: {0}", sales.Count);
            backgroundWorkerVerifyExisting.RunWorkerAsync();
            progressBarSales.Visible = true;
            // Initial value on the default 0–100 scale; the verify worker then reports 20, 40, 70
            // and 100.
            progressBarSales.Value = 10;
        }

        /// <summary>
        /// Only the member names matter in the code shown: each is compared via ToString() against
        /// the string TransactionType of an entity, so a comparison such as "Sale" is exact and
        /// case-sensitive and the numeric values are not used.
        /// </summary>
        enum TransactionTypeEnum
        {
            Shipment =1,
            Refund,
            MFNShipment,
            Cancel,
            Sale,
            Delivered,
            Return,
            Ordered,
            Shipped
        }

        private Guid userId;
        private Guid yearId;
        private Guid businessId;

        /// <summary>
        /// Invoice numbers of Cancel and Refund rows, filled by the verify worker and read by its
        /// completion handler to flag rows.
        /// </summary>
        private List<string> strCancelInvoice;
        private List<string> strRefundInvoice;
        
        /// <summary>
        /// Lookup keys gathered by the verify worker; they are cleared and rebuilt on every
        /// verification run.
        /// </summary>
        private List<string> lstProductBatches = new List<string>();
        private List<string> lstSalesNumbers = new List<string> ();
        private List<string> lstBuyersNames = new List<string>();
        private List<string> lstAccountsNames = new List<string>();

        /// <summary>
        /// Shared result list; the sales worker appends first, then the return worker, and the grid
        /// is rebound to it when each finishes.
        /// </summary>
        private List<VoucherImportResultEntity> importResult;
        private ImportSalesOperations importSalesOperations;
        private ImportSalesReturnOperations importSalesReturnOperations;
        private List<SaleImportEntity> lstSalesAndReturn;

        /// <summary>
        /// Denominators for the progress percentages; each is set by its worker just before Import
        /// runs.
        /// </summary>
        private int totalSalesRecords;
        private int totalSalesReturnRecords;

        /// <summary>
        /// Fills the six combo boxes; each list starts with a blank entity at index 0 so the user
        /// must pick, and index 1 is preselected when exactly one real option exists.
        /// </summary>
        private void frmVerifySalesImport_Load(object sender, EventArgs e)
        {
            comboBoxSelfEasyShipVoucherType.ValueMember = "VoucherTypeId";
            comboBoxSelfEasyShipVoucherType.DisplayMember = "VoucherTypeName";

            comboBoxReturnVoucherType.ValueMember = "VoucherTypeId";
            comboBoxReturnVoucherType.DisplayMember = "VoucherTypeName";

            comboBoxFBAVoucherType.ValueMember = "VoucherTypeId";
            comboBoxFBAVoucherType.DisplayMember = "VoucherTypeName";

            comboBoxEasyShipGodown.ValueMember = "GodownId";
            comboBoxEasyShipGodown.DisplayMember = "GodownName";

            comboBoxFBAGodown.ValueMember = "GodownId";
            comboBoxFBAGodown.DisplayMember = "GodownName";

            comboBoxProductGroup.ValueMember = "GroupId";
            comboBoxProductGroup.DisplayMember = "GroupName";

            var productGroupItems = new List<ProductGroupEntity>();
            var productGroups = this.importSalesOperations.GetProductGroups();
            var selectProductGroups = productGroups.Count == 1;
            if (productGroups != null)
            {
                productGroupItems.Add(new ProductGroupEntity());
                productGroupItems.AddRange(productGroups);
            }

            // Two separate godown lists are built because two controls bound to the same list on
            // one form share a currency position, which would tie their selections together.
            var godownsItems = new List<GodownEntity>();
            var godownsItemsReturn = new List<GodownEntity>();
            var godowns = this.importSalesOperations.GetGodowns();
            var selectGodowns = godowns.Count == 1;
            godownsItems.Add(new GodownEntity());
            godownsItems.AddRange(godowns);
            godownsItemsReturn.Add(new GodownEntity());
            godownsItemsReturn.AddRange(godowns);
            comboBoxEasyShipGodown.DataSource = godownsItems;
            comboBoxFBAGodown.DataSource = godownsItemsReturn;
            // Example: with one godown the list is [blank, G], so index 1 selects G; with three
            // godowns it stays on the blank entry.
            comboBoxEasyShipGodown.SelectedIndex = selectGodowns ? 1 : 0;
            comboBoxFBAGodown.SelectedIndex = selectGodowns ? 1 : 0;
            comboBoxProductGroup.DataSource = productGroupItems;
            comboBoxProductGroup.SelectedIndex = selectProductGroups ? 1 : 0;
            
            List<VoucherTypeEntity> vItems = new List<VoucherTypeEntity>();
            List<VoucherTypeEntity> vItemsReturn = new List<VoucherTypeEntity>();
            List<VoucherTypeEntity> vItemsFbaType = new List<VoucherTypeEntity>();

            var voucherTypes = this.importSalesOperations.GetVoucherTypes();
            // Return voucher types come from the return operations object, while the self-ship and
            // marketplace boxes share the sales voucher types.
            var voucherTypesReturn = this.importSalesReturnOperations.GetVoucherTypes();
            
            var selectVoucherType = voucherTypes.Count == 1;
            if (voucherTypes != null)
            {
                vItems.Add(new VoucherTypeEntity());
                vItems.AddRange(voucherTypes);
                vItemsReturn.Add(new VoucherTypeEntity());
                vItemsReturn.AddRange(voucherTypesReturn);

                vItemsFbaType.Add(new VoucherTypeEntity());
                vItemsFbaType.AddRange(voucherTypes);

                comboBoxSelfEasyShipVoucherType.DataSource = vItems;
                comboBoxReturnVoucherType.DataSource = vItemsReturn;
                comboBoxFBAVoucherType.DataSource = vItemsFbaType;

                comboBoxSelfEasyShipVoucherType.SelectedIndex = selectVoucherType ? 1 : 0;
                // The return voucher type preselects index 1 whenever at least one return type
                // exists, unlike the other two voucher boxes.
                comboBoxReturnVoucherType.SelectedIndex = vItemsReturn.Count < 2 ? 0 : 1;
                comboBoxFBAVoucherType.SelectedIndex = selectVoucherType ? 1 : 0;
            }
        }

        /// <summary>
        /// Validates the selections, fills in customer, account, batch and voucher IDs on every
        /// entity, assigns voucher type, godown and group per row, scales tax values, and finally
        /// starts the sales import worker.
        /// </summary>
        private void btnStartImport_Click(object sender, EventArgs e)
        {
            // The blank first entry shows empty text, so these checks stop the import while any of
            // these five boxes is still on the placeholder.
            if (string.IsNullOrEmpty(comboBoxEasyShipGodown.Text) ||
                string.IsNullOrEmpty(comboBoxFBAGodown.Text)||
                string.IsNullOrEmpty(comboBoxProductGroup.Text) ||
                string.IsNullOrEmpty(comboBoxSelfEasyShipVoucherType.Text)||
                string.IsNullOrEmpty(comboBoxFBAVoucherType.Text))
            {
                MessageBox.Show("Select Godown/Group/Voucher Type and then try again.");
                return;
            }

            btnStartImport.Text = "Processing..";

            progressBarSales.Visible = true;
            progressBarSales.Value = 20;

            List<string> invNosUnique = new List<string>();
            List<string> invNosReturnUnique = new List<string>();
            List<string> customersUnique = new List<string>();
            List<string> productBatchesUnique = new List<string>();
            List<string> accountsUnique = new List<string>();

            // First pass: gives every entity a customer with a name and collects the names, batch
            // numbers, expense names and invoice numbers that are looked up in bulk below.
            foreach (SaleImportEntity se in lstSalesAndReturn)
            {
                if (se.CustomerDetail == null)
                {
                    se.CustomerDetail = new SaleImportCustomerEntity();
                }
                if (string.IsNullOrEmpty(se.CustomerDetail.CustomerName))
                {
                    // Rows without a buyer name all share this default name, so they resolve to
                    // one party in the lookup below.
                    se.CustomerDetail.CustomerName = "Retail Buyer - Ecomm Buyer";
                }


                if (se.Products != null)
                {
                    foreach (var batch in se.Products)
                    {
                        productBatchesUnique.Add(batch.BatchNumberOrSKUId);
                    }
                }

                if (se.Expenses != null)
                {
                    foreach (var expense in se.Expenses)
                    {
                        accountsUnique.Add(expense.ExpenseName);
                    }
                }
                customersUnique.Add(se.CustomerDetail.CustomerName);

                // Sales and returns are split here because they are looked up against different
                // voucher sets.
                if (se.IsRefundOrReturn)
                {
                    invNosReturnUnique.Add(se.InvoiceNumber);
                }
                else
                {
                    invNosUnique.Add(se.InvoiceNumber);
                }
            }

            // select distinct
            customersUnique = customersUnique.Distinct().ToList();
            accountsUnique = accountsUnique.Distinct().ToList();
            productBatchesUnique = productBatchesUnique.Distinct().ToList();
            invNosUnique = invNosUnique.Distinct().ToList();
            
            // Bulk lookups return name-to-ID maps; a key with no match is simply absent, and the
            // entity field it would fill is left as it was.
            var dicAccountDetail = importSalesOperations.CheckExistingAccountIds(accountsUnique);
            var dicCustomers = importSalesOperations.CheckExistingPartyIds(customersUnique);
            var dicProductBatches = importSalesOperations.CheckExistingProductBatchIds(productBatchesUnique);
            var dicInv = importSalesOperations.CheckExistingVoucherIds(invNosUnique);
            var dicInvSalesReturn = importSalesReturnOperations.CheckExistingVoucherIds(invNosReturnUnique);
           
            // Second pass: copies the resolved IDs onto each entity and picks its voucher type
            // from its transaction type.
            foreach (SaleImportEntity se in lstSalesAndReturn)
            {
                if (dicCustomers.ContainsKey(se.CustomerDetail.CustomerName))
                {
                    se.CustomerDetail.CustomerId = dicCustomers[se.CustomerDetail.CustomerName];
                }

                // A return resolves only against return vouchers and a sale only against sales
                // vouchers, so the same invoice number can map to different IDs depending on
                // IsRefundOrReturn.
                if (!se.IsRefundOrReturn && dicInv.ContainsKey(se.InvoiceNumber))
                {
                    se.SalesId = dicInv[se.InvoiceNumber];
                }
                else if (se.IsRefundOrReturn && dicInvSalesReturn.ContainsKey(se.InvoiceNumber))
                {
                    se.SalesId = dicInvSalesReturn[se.InvoiceNumber];
                }
                if (se.TransactionType == TransactionTypeEnum.MFNShipment.ToString()
                    || se.TransactionType == TransactionTypeEnum.Sale.ToString()
                    || se.TransactionType == TransactionTypeEnum.Delivered.ToString()
                    || se.TransactionType == TransactionTypeEnum.Cancel.ToString() 
                    || se.TransactionType == TransactionTypeEnum.Ordered.ToString()
                    || se.TransactionType == TransactionTypeEnum.Shipped.ToString())
                {
                    // The unboxing cast succeeds only when SelectedValue holds an Int16, so
                    // VoucherTypeId on VoucherTypeEntity must be that type.
                    se.VoucherTypeId = (Int16)comboBoxSelfEasyShipVoucherType.SelectedValue;
                }
                else if (se.TransactionType == TransactionTypeEnum.Shipment.ToString())
                {
                    se.VoucherTypeId = (Int16)comboBoxFBAVoucherType.SelectedValue;
                }
                else if (se.TransactionType == TransactionTypeEnum.Refund.ToString() || se.TransactionType == TransactionTypeEnum.Return.ToString())
                {
                    se.VoucherTypeId = (Int16)comboBoxReturnVoucherType.SelectedValue;
                }
                else
                {

                    MessageBox.Show("Skipping!!Undefined transaction type " +se.TransactionType);
                    // A row with any other transaction type keeps its raw expense and product
                    // values and gets no voucher type, godown or group here, yet it stays in
                    // lstSalesAndReturn for the workers.
                    continue;
                }
                if (se.Expenses != null)
                {
                    foreach (SaleImportExpencesEntity ex in se.Expenses)
                    {
                        // Each tax value is multiplied in place, so a stored 0.18 becomes 18;
                        // running this pass twice on the same entities would give 1800.
                        ex.TaxPercentage = ex.TaxPercentage * 100;
                        if (dicAccountDetail.ContainsKey(ex.ExpenseName))
                        {
                            ex.AccountId = dicAccountDetail[ex.ExpenseName];
                        }
                    }
                }

                if (se.Products != null)
                {
                    foreach (SaleImportLineItemEntity sil in se.Products)
                    {
                        if (dicProductBatches.ContainsKey(sil.BatchNumberOrSKUId))
                        {
                            sil.BatchId = dicProductBatches[sil.BatchNumberOrSKUId];
                        }
                        // The group ID round-trips through a string; Guid.Parse throws a
                        // FormatException if the selected value is not a GUID string.
                        sil.ProductGroupId = Guid.Parse(Convert.ToString(comboBoxProductGroup.SelectedValue));
                        // Shipment, Refund and Return lines take the godown from
                        // comboBoxFBAGodown. All other types take comboBoxEasyShipGodown.
                        if (se.TransactionType == TransactionTypeEnum.Shipment.ToString()
                            || se.TransactionType == TransactionTypeEnum.Refund.ToString()
                            || se.TransactionType == TransactionTypeEnum.Return.ToString())
                        {
                            sil.GodownId = Guid.Parse(Convert.ToString(comboBoxFBAGodown.SelectedValue));
                        }
                        else
                        {
                            sil.GodownId= Guid.Parse(Convert.ToString(comboBoxEasyShipGodown.SelectedValue));
                        }
                        sil.TaxPercentage = sil.TaxPercentage * 100;
                    }
                }
            }

            // The button is disabled before the worker starts, so a second click cannot start
            // another import or scale the tax values again.
            btnStartImport.Enabled = false;
            progressBarSales.Visible = true;
            progressBarSales.Value = 30;
            backgroundWorkerImport.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread: gathers keys from the whole batch, looks up existing batches,
        /// vouchers, parties and accounts, and writes the IDs found back onto the entities.
        /// </summary>
        private void backgroundWorkerVerifyExisting_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            if (lstSalesAndReturn != null)
            {

                this.lstProductBatches.Clear();
                this.lstSalesNumbers.Clear();
                this.lstBuyersNames.Clear();
                this.lstAccountsNames.Clear();

                var transCancelString = TransactionTypeEnum.Cancel.ToString();
                var transRefundString = TransactionTypeEnum.Refund.ToString();
                
                strCancelInvoice = new List<string>();
                strRefundInvoice = new List<string>();
                
                // Matching is by invoice number, so in the completion handler every row sharing an
                // invoice number with a Cancel or Refund row is flagged, not just that row.
                strCancelInvoice = lstSalesAndReturn.Where(w => w.TransactionType == transCancelString).Select(s => s.InvoiceNumber).ToList();
                strRefundInvoice = lstSalesAndReturn.Where(w => w.TransactionType == transRefundString).Select(s => s.InvoiceNumber).ToList();

                foreach (SaleImportEntity se in lstSalesAndReturn)
                {
                    if (se.Products != null)
                    {
                        lstProductBatches.AddRange(se.Products.Select(s => s.BatchNumberOrSKUId).ToList());
                    }
                    if (se.Expenses != null)
                    {
                        lstAccountsNames.AddRange(se.Expenses.Select(s => s.ExpenseName).ToList());
                    }
                    lstSalesNumbers.Add(se.InvoiceNumber);
                    // CustomerDetail can be null at this stage. The import click later creates
                    // it and sets the default name.
                    if (se.CustomerDetail != null)
                    {
                        lstBuyersNames.Add(se.CustomerDetail.CustomerName);
                    }
                }

                lstProductBatches = lstProductBatches.Distinct().ToList();
                lstAccountsNames = lstAccountsNames.Distinct().ToList();

                // Progress is reported after each lookup as 20, 40, 70 and 100, giving the user a
                // rough stage indicator.
                var dicProductBatches = importSalesOperations.CheckExistingProductBatchIds(lstProductBatches);
                backgroundWorkerVerifyExisting.ReportProgress(20);

                var dicVoucherNos = importSalesOperations.CheckExistingVoucherIds(lstSalesNumbers);
                backgroundWorkerVerifyExisting.ReportProgress(40);

                var dicParty = importSalesOperations.CheckExistingPartyIds(lstBuyersNames);
                backgroundWorkerVerifyExisting.ReportProgress(70);

                var dicAccount = importSalesOperations.CheckExistingAccountIds(lstAccountsNames);
                backgroundWorkerVerifyExisting.ReportProgress(100);
                
                foreach (SaleImportEntity se in lstSalesAndReturn)
                {
                    if (se.Products != null)
                    {
                        foreach (SaleImportLineItemEntity sil in se.Products)
                        {
                            if (dicProductBatches.ContainsKey(sil.BatchNumberOrSKUId))
                            {
                                sil.BatchId = dicProductBatches[sil.BatchNumberOrSKUId];
                            }
                        }
                    }

                    if (se.Expenses != null)
                    {
                        foreach (SaleImportExpencesEntity ex in se.Expenses)
                        {
                            if (dicAccount.ContainsKey(ex.ExpenseName))
                            {
                                ex.AccountId = dicAccount[ex.ExpenseName];
                            }
                        }
                    }

                    if (se.CustomerDetail != null)
                    {
                        if (dicParty.ContainsKey(se.CustomerDetail.CustomerName))
                        {
                            se.CustomerDetail.CustomerId = dicParty[se.CustomerDetail.CustomerName];
                        }
                    }

                    // Empty invoice numbers skip the lookup, and a match sets SalesId to the
                    // existing voucher's ID.
                    if (!string.IsNullOrEmpty(se.InvoiceNumber) && dicVoucherNos.ContainsKey(se.InvoiceNumber))
                    {
                        se.SalesId = dicVoucherNos[se.InvoiceNumber];
                    }
                }
            }
        }

        /// <summary>
        /// ReportProgress delivers this event on the UI thread, so the progress bar can be set
        /// directly.
        /// </summary>
        private void backgroundWorkerVerifyExisting_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            progressBarSales.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs on the UI thread once verification ends; on error nothing changes and the import
        /// button stays disabled.
        /// </summary>
        private void backgroundWorkerVerifyExisting_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                btnStartImport.Enabled = true;
                progressBarSales.Visible = false;

                // Colours the first cell red for rows whose invoice is in the cancel or refund
                // lists and green for rows already linked to a voucher; a cancel match wins over a
                // refund match.
                foreach (DataGridViewRow r in dataGridViewSales.Rows)
                {
                   
                    SaleImportEntity se = r.DataBoundItem as SaleImportEntity;
                    if (strCancelInvoice.Contains(se.InvoiceNumber))
                    {
                        r.Cells[0].Style = new DataGridViewCellStyle { ForeColor = Color.Red};
                        se.IsCancelled = true;
                    }
                    else if (strRefundInvoice.Contains(se.InvoiceNumber))
                    {
                        r.Cells[0].Style = new DataGridViewCellStyle { ForeColor = Color.Red };
                        // Setting this flag moves the row from the sales worker to the return
                        // worker, since each worker filters on IsRefundOrReturn.
                        se.IsRefundOrReturn = true;
                    }
                    else if (se.SalesId.HasValue)
                    {
                        // A SalesId equal to Guid.Empty counts as not found and leaves the row
                        // uncoloured.
                        if (se.SalesId.Value != Guid.Empty)
                        {
                            r.Cells[0].Style = new DataGridViewCellStyle { ForeColor = Color.Green };
                        }
                    }
                }
                // Counts are taken after the flags above are set, so rows flagged as refunds here
                // are counted as returns.
                var salesCount = lstSalesAndReturn.Where(w => !w.IsRefundOrReturn).ToList();
                lblSalesRecordCount.Text = string.Format("Sales Count: {0}", salesCount != null ? salesCount.Count : 0);
                var returnCount = lstSalesAndReturn.Where(w => w.IsRefundOrReturn).ToList();
                lblSalesReturnRecordCount.Text = string.Format("Returns Count: {0}", returnCount != null ? returnCount.Count : 0);
                dataGridViewSales.Refresh();
                dataGridViewSalesItem.Refresh();
            }
        }

        /// <summary>
        /// Shows the product lines and the customer of the selected sale in the two side grids; the
        /// single customer is wrapped in a list because the grid binds to a list.
        /// </summary>
        private void dataGridViewSales_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            SaleImportEntity se = dataGridViewSales.Rows[e.RowIndex].DataBoundItem as SaleImportEntity;
            if (se != null)
            {
                dataGridViewSalesItem.DataSource = se.Products;
                var customerList = new List<SaleImportCustomerEntity>();
                customerList.Add(se.CustomerDetail);
                dataGridViewCustomer.DataSource = customerList;
                this.Refresh();
            }
        }

        private void dataGridViewSales_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Chains the return import: backgroundWorkerSalesReturn starts first thing, whether or not
        /// the sales import failed.
        /// </summary>
        private void backgroundWorkerImport_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            backgroundWorkerSalesReturn.RunWorkerAsync();
            progressBarSalesReturn.Visible = true;
            progressBarSalesReturn.Value = 15;
           
            if (e.Error == null)
            {
                // Rebinds the main grid to the results gathered so far; the return worker later
                // adds to the same list.
                dataGridViewSales.DataSource = importResult;
                progressBarSales.Value = 100;
            }
            else
            {
                MessageBox.Show(e.Error.Message);
            }
            this.Refresh();

            progressBarSales.Visible = false;
            btnStartImport.Enabled = false;
            dataGridViewSalesItem.Visible = false;
        }

        /// <summary>
        /// Imports only rows not flagged as returns, cancelled rows included, and records their
        /// count for the progress handler.
        /// </summary>
        private void backgroundWorkerImport_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var salesOnly = lstSalesAndReturn.Where(w => !w.IsRefundOrReturn).ToList();
            if (salesOnly != null)
            {
                totalSalesRecords = salesOnly.Count;
                var result = importSalesOperations.Import(salesOnly);
                if (result != null)
                {
                    importResult.AddRange(result);
                }
            }
        }

        private void backgroundWorkerImport_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            progressBarSales.Value = e.ProgressPercentage;
            progressBarSales.Refresh();
        }

        /// <summary>
        /// Turns a record count into a percentage; sender is unboxed as an int, e.g. 3 of 12
        /// records gives 25. ReportProgress routes it to backgroundWorkerImport_ProgressChanged.
        /// </summary>
        void ImportSalesOperations_SaveAccountEvent(object sender, EventArgs e)
        {
            // Once cancellation is requested, progress reports stop.
            if (sender != null && !backgroundWorkerImport.CancellationPending)
            {
                int percentComplete = ((int)sender * 100) / totalSalesRecords;
                backgroundWorkerImport.ReportProgress(percentComplete);
            }
        }

        /// <summary>
        /// Same calculation as the sales handler, but divided by the return total and reported
        /// through the return worker.
        /// </summary>
        void ImportSalesReturnOperations_SaveAccountEvent(object sender, EventArgs e)
        {
            if (sender != null && !backgroundWorkerSalesReturn.CancellationPending)
            {
                int percentComplete = ((int)sender * 100) / totalSalesReturnRecords;
                backgroundWorkerSalesReturn.ReportProgress(percentComplete);
            }
        }

        /// <summary>
        /// Imports only rows flagged as returns and appends their results after the sales results.
        /// </summary>
        private void backgroundWorkerSalesReturn_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var returnOnly = lstSalesAndReturn.Where(w => w.IsRefundOrReturn).ToList();
            if (returnOnly != null)
            {
                totalSalesReturnRecords = returnOnly.Count;
                var result = importSalesReturnOperations.Import(returnOnly);
                if (result != null)
                {
                    importResult.AddRange(result);
                }
            }
        }

        private void backgroundWorkerSalesReturn_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            progressBarSalesReturn.Value = e.ProgressPercentage;
            progressBarSalesReturn.Refresh();
        }

        /// <summary>
        /// Final stage of the chain: shows the combined results, hides the return progress bar and
        /// marks the button Done while leaving it disabled.
        /// </summary>
        private void backgroundWorkerSalesReturn_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                dataGridViewSales.DataSource = importResult;
                progressBarSalesReturn.Value = 100;
            }
            else
            {
                MessageBox.Show(e.Error.Message);
            }
            this.Refresh();

            progressBarSalesReturn.Visible = false;
            btnStartImport.Enabled = false;
            dataGridViewSalesItem.Visible = false;
            btnStartImport.Text = "Done";
        }

        /// <summary>
        /// On close, sets the Cancelled flag on each operations object whose worker is still busy
        /// and requests worker cancellation; CancelAsync only sets CancellationPending, which the
        /// progress handlers check.
        /// </summary>
        private void frmVerifySalesImport_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.backgroundWorkerImport.IsBusy)
            {
                if (this.importSalesOperations != null)
                    this.importSalesOperations.Cancelled = true;
                this.backgroundWorkerImport.CancelAsync();
            }
            if (this.backgroundWorkerSalesReturn.IsBusy)
            {
                if (this.importSalesReturnOperations != null)
                    this.importSalesReturnOperations.Cancelled = true;
                this.backgroundWorkerSalesReturn.CancelAsync();
            }
        }
    }
}
