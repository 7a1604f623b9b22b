/*
 * Shows the most recent sale of one product to one customer in a small panel, and fetches that
 * record off the UI thread. Show resets the labels and sets which optional labels are visible from
 * product settings, then starts the background worker. DoWork queries the sales layer and stores
 * the result in a shared field. RunWorkerCompleted then either fills the labels or reports that no
 * history exists. If Show is called during a fetch, the restartPending flag makes the completed
 * handler start a new fetch with the latest product and customer. All History opens a second
 * control on the parent form, created on first use.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RenneLia.CustomControls;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.Common;
using RenneLia.Common.Settings;

namespace RenneLia.SalesUserControls {
    /// <summary>
    /// User Control to show the information of the Last sales Details
    /// </summary>
    public partial class ctlSalesProductHistory : UserControl {

        #region Declarations
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        /// <summary>
        /// Written by Show on the UI thread and read by DoWork, so a restarted fetch picks up the
        /// latest values.
        /// </summary>
        private Guid productId;
        private Guid customerId;
        /// <summary>
        /// DoWork writes this and the completed handler reads it. Show does not clear it, so the
        /// Error and Cancelled checks decide whether it is displayed.
        /// </summary>
        private SalesHistoryLineItemEntity salesHistoryLineItem;
        /// <summary>
        /// Set by Show when a fetch is already running. The completed handler consumes it once.
        /// </summary>
        private bool restartPending;
        /// <summary>
        /// Created on the first All History click and reused on later clicks.
        /// </summary>
        private InventoryControls.SalesControls.ctlProductPurchaseSalesHistory productPurchaseSalesHistoryControl;
        #endregion

        #region Construtor

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ctlSalesProductHistory() {
            InitializeComponent();
            backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            // Required so that CancelAsync in Show and HideMe does not throw
            // InvalidOperationException.
            backgroundWorker.WorkerSupportsCancellation = true;
        } 
        #endregion

        #region Methods

        /// <summary>
        /// Can be called repeatedly. Each call replaces the product and customer that the next
        /// fetch will query.
        /// </summary>
        public void Show(Guid productId, Guid customerId, string productName) {
            lblProductname.Text = string.Format(" {0} ", productName);
            this.productId = productId;
            this.customerId = customerId;
            lblColor.Visible = SettingVariables.Product.IsColorAllowed;
            lblSize.Visible = SettingVariables.Product.IsSizeAllowed;
            lblBatchNumber.Visible = SettingVariables.Product.IsBatchAllowed;
            lblExpDate.Visible = SettingVariables.Product.IsExpiryDateAllowed;
            lblDeal.Visible = SettingVariables.Product.IsDealAllowed;
            // Clears the previous product's values so they are not shown while the new fetch runs.
            lblSalesRate.Text = string.Empty;
            lblInvoiceDate.Text = string.Empty;
            lblInvoiceNumber.Text = string.Empty;
            lblBatchNumber.Text = string.Empty;
            lblColor.Text = string.Empty;
            lblDeal.Text = string.Empty;
            lblDiscount.Text = string.Empty;
            lblExpDate.Text = string.Empty;
            lblMRP.Text = string.Empty;
            lblQuantity.Text = string.Empty;
            lblSize.Text = string.Empty;
            lblTax.Text = string.Empty;
            pbLoadProductHistory.Visible = true;
            // Only one fetch runs at a time. While one is busy, the title reports that details cannot
            // be loaded yet and a new fetch starts when the running one completes.
            if (!backgroundWorker.IsBusy)
                backgroundWorker.RunWorkerAsync();
            else {
                restartPending = true;
                lblTitle.Text=".....not able to load details....";
                // DoWork never checks CancellationPending, so the running query still finishes.
                // The completed handler then discards it and restarts.
                backgroundWorker.CancelAsync();
            }
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // This branch skips every label update, so the progress bar stays visible and a stale
            // result is never shown.
            if (restartPending) {
                restartPending = false;
                backgroundWorker.RunWorkerAsync();
                return;
            }
            pbLoadProductHistory.Visible = false;
            // A null result from the query, a thrown exception, or a cancelled run all fall
            // through to "History Does Not Exist".
            if (salesHistoryLineItem!=null  && e.Error == null && !e.Cancelled) {
                lblTitle.Text = "Product History (For Party)";
                lblSalesRate.Text = string.Format("Sales Rate {0}", salesHistoryLineItem.SalesRate.ToString(SettingVariables.Business.AmountFormat));
                lblInvoiceDate.Text = string.Format("Invoice Date {0}", salesHistoryLineItem.InvoiceDate.ToString(SettingVariables.Business.DateFormat));
                lblInvoiceNumber.Text = string.Format("Invoice # {0}", salesHistoryLineItem.InvoiceNumber);
                lblBatchNumber.Text = string.Format("Batch # {0}", salesHistoryLineItem.BatchNumber);
                lblColor.Text = string.Format("Color {0}", salesHistoryLineItem.Color);
                lblDeal.Text = string.Format("Deal {0}", salesHistoryLineItem.Deal);
                // Discount and Tax are nullable. When there is no value the label reads just
                // "Discount " with nothing after it.
                lblDiscount.Text = string.Format("Discount {0}", salesHistoryLineItem.Discount.HasValue ? salesHistoryLineItem.Discount.Value.ToString(SettingVariables.Business.AmountFormat) : string.Empty);
                // Shows only the month and two-digit year, not the day.
                lblExpDate.Text = string.Format("Exp. Date {0}", salesHistoryLineItem.ExpDate.HasValue ? salesHistoryLineItem.ExpDate.Value.ToString("MM/yy") : string.Empty);
                lblMRP.Text = string.Format("MRP {0}", salesHistoryLineItem.MRP.ToString(SettingVariables.Business.AmountFormat));
                lblQuantity.Text = string.Format("Quantity {0}", salesHistoryLineItem.Quantity.ToString(SettingVariables.Business.AmountFormat));
                lblSize.Text = string.Format("Size {0}", salesHistoryLineItem.Size);
                lblTax.Text = string.Format("Tax {0}", salesHistoryLineItem.Tax.HasValue ? salesHistoryLineItem.Tax.Value.ToString(SettingVariables.Business.AmountFormat) : string.Empty);
            }
            else {
                lblTitle.Text="History Does Not Exist";
            }
        }

        /// <summary>
        /// Runs on a pool thread and builds a new SalesOperationsBAL for each run. It hands the
        /// result back through the field rather than e.Result.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
            SalesOperationsBAL salesOperations = new SalesOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            salesHistoryLineItem = salesOperations.GetProductLastSalesDetail(productId, customerId);
        }

        private void lblClose_Click(object sender, EventArgs e) {
            HideMe();
        }

        /// <summary>
        /// The control hides immediately. A fetch still in progress completes and updates the now
        /// hidden labels.
        /// </summary>
        public void HideMe() {
            if (this.backgroundWorker.IsBusy) {
                backgroundWorker.CancelAsync();
            }
            this.Visible = false;
        }

        private void lblAllHistory_Click(object sender, EventArgs e)
        {
            if (this.productPurchaseSalesHistoryControl == null)
            {
                productPurchaseSalesHistoryControl = new InventoryControls.SalesControls.ctlProductPurchaseSalesHistory(); 
                this.ParentForm.Controls.Add(productPurchaseSalesHistoryControl);
                productPurchaseSalesHistoryControl.Left = this.Left;
                // Aligns the bottoms of the two controls. For example, Top 300 and Height 109 with
                // a 250-high history control gives Top 159.
                productPurchaseSalesHistoryControl.Top = this.Top + this.Height - productPurchaseSalesHistoryControl.Height;
            }

            // The Tag is copied only when set, so an earlier Tag remains on the reused control
            // otherwise.
            if (this.Tag != null)
            {
                productPurchaseSalesHistoryControl.Tag = this.Tag;
            }
            // The label text passed here includes the surrounding spaces that Show added around
            // the product name.
            productPurchaseSalesHistoryControl.LoadHistory(productId, lblProductname.Text);

            productPurchaseSalesHistoryControl.Visible = true;
            productPurchaseSalesHistoryControl.BringToFront();
            productPurchaseSalesHistoryControl.Focus();
        } 
        #endregion
    }
}
