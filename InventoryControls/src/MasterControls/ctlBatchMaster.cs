/*
 * Creates one new batch for a product. A host calls SetValue to fix the product and prefill its
 * rates from the product's default batch. The Load handler binds the product field, so a product
 * can also be chosen there. Save takes the product from that field, or else from the SetValue id.
 * It then validates, rejects a duplicate number, stores the batch and raises SaveAccountEvent with
 * the new id and number.
 */
using System;
using System.Windows.Forms;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.Common.Settings;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;

namespace InventoryControls
{
    /// <summary>
    /// Entry of a new batch for one product (number, dates, rates, bar code). Used on its own by
    /// the product batch form and as a popup by the batch pickers.
    /// </summary>
    public partial class ctlBatchMaster : InventoryControlBase
    {
        /// <summary>
        /// Set by SetValue. Save replaces it with the product field's selection when there is one.
        /// If it is still Guid.Empty, the save stops.
        /// </summary>
        private Guid productId;

        /// <summary>
        /// Raised after a save with Id = the batch id and Text = the batch number.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        /// <summary>
        /// Raised by Close without saving.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;

        public ctlBatchMaster()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The product field lists the active products, for a batch entered from the menu.
        /// </summary>
        private void ctlBatchMaster_Load(object sender, EventArgs e)
        {
            ProductOperationsBAL productOperationsBAL = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // Runs on every Load, independently of SetValue, so the field can offer any active
            // product.
            txtProductName.BindProduct(productOperationsBAL.GetActiveProducts(), false, false);
        }

        /// <summary>
        /// Starts a new batch for the product, its rates prefilled from the product's default batch.
        /// </summary>
        public void SetValue(Guid productId)
        {
            this.productId = productId;
            // Cleared before the prefill so that an earlier entry's number, dates and bar code do
            // not carry over. ClearInput leaves the product field alone, and it is set just below.
            ClearInput();
            ProductOperationsBAL productOperationsBAL = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            ProductEntity product = productOperationsBAL.GetProduct(productId);
            lblTitle.Text = product != null ? string.Format("New Batch of {0}", product.ProductName) : "New Batch";
            txtProductName.Text = product != null ? product.ProductName : string.Empty;
            // Cleared when the product is not found, so Save then falls back to the stored
            // productId.
            txtProductName.SelectedId = product != null ? (object)productId : null;
            ProductBatchEntity defaultBatch = productOperationsBAL.GetProductDefaultBatch(productId);
            if (defaultBatch != null)
            {
                // Only the rates are copied, formatted with the business amount format. With no
                // default batch, all four rates stay empty.
                txtPurchaseRate.Text = defaultBatch.PurchaseRate.ToString(SettingVariables.Business.AmountFormat);
                txtSalesRate.Text = defaultBatch.SalesRate.ToString(SettingVariables.Business.AmountFormat);
                txtMRP.Text = defaultBatch.MRP.ToString(SettingVariables.Business.AmountFormat);
                txtPTR.Text = defaultBatch.PTR.ToString(SettingVariables.Business.AmountFormat);
            }
        }

        public override void ClearInput()
        {
            // Null means no batch has been saved yet. Save sets it to the new batch id.
            Id = null;
            txtBatchNumber.Text = string.Empty;
            txtMfgDate.Text = string.Empty;
            txtExpDate.Text = string.Empty;
            txtPurchaseRate.Text = string.Empty;
            txtSalesRate.Text = string.Empty;
            txtMRP.Text = string.Empty;
            txtPTR.Text = string.Empty;
            txtBarCode.Text = string.Empty;
        }

        public new void Focus()
        {
            txtBatchNumber.Focus();
        }

        public override void Save()
        {
            if (txtProductName.SelectedId != null)
            {
                // Converting through the string form accepts either a Guid or its text. Text that
                // is not a Guid makes Parse throw.
                productId = Guid.Parse(Convert.ToString(txtProductName.SelectedId));
            }
            // Form validation runs first. A missing product returns without any message.
            if (!((RenneLia.BaseWindow)ParentForm).ValidateInput(this) || productId == Guid.Empty)
            {
                return;
            }
            BeforeMasterSave();
            ProductOperationsBAL productOperationsBAL = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            string batchNumber = txtBatchNumber.Text.Trim();
            // The check uses the trimmed number, which is the same value stored and raised in the
            // event, and it is scoped to productId.
            if (productOperationsBAL.IsDuplicateBatchNumber(productId, batchNumber))
            {
                ShowMessage(txtBatchNumber, GistResource.DuplicateRecordTitle, string.Format(GistResource.DuplicateRecordMessage, batchNumber), MessageBoxIcon.Warning);
                return;
            }
            // Dates come from the text boxes' expiry-format parsing and rates come as decimals.
            // The returned id is kept in Id and passed in the event.
            Guid batchId = productOperationsBAL.AddUpdateBatch(productId, null, batchNumber, txtExpDate.TextBoxExpDateFormat, txtMfgDate.TextBoxExpDateFormat, null, null,
                txtPurchaseRate.TextBoxDecimal, txtSalesRate.TextBoxDecimal, 0, 0, null, null, txtMRP.TextBoxDecimal, txtPTR.TextBoxDecimal,
                txtBarCode.Text.Trim(), true, true);
            Id = batchId;
            if (SaveAccountEvent != null)
            {
                SaveAccountEvent(this, new SaveEventArgs { Id = batchId, Text = batchNumber, DialogAnswer = DialogResult.Yes });
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (ControlCloseEvent != null)
            {
                ControlCloseEvent(this, new WindowCloseEventArgs { Result = DialogResult.Cancel });
            }
        }
    }
}
