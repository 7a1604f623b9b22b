// Quick entry of a new stock batch for the product shown in ctlBatchSelect ("New Batch"): batch
// number, dates, colour, size and rates, saved through ProductOperationsBAL.AddUpdateBatch.
// SaveAccountEvent reports the new batch, ControlCloseEvent a cancel.
using RenneLia;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RenneLia.CommonUserControls
{
    /// <summary>
    /// BindData must be called before Save. It creates productOperationsBAL and sets
    /// selectedProduct, and btnSave_Click relies on both.
    /// </summary>
    public class ctlBatchRuntimeMaster : UserControl
    {
        #region Private Variable
        private IContainer components;
        /// <summary>
        /// Set by BindData; until then btnSave_Click returns without doing anything.
        /// </summary>
        private ProductEntity selectedProduct;
        /// <summary>
        /// Created anew on every BindData, together with selectedProduct.
        /// </summary>
        private ProductOperationsBAL productOperationsBAL;
        #endregion

        public ctlBatchRuntimeMaster()
        {
            InitializeComponent();
        }

        #region Event based Method

        /// <summary>
        /// Clears the inputs for a new batch of product. Colour and size are offered only when the
        /// product keeps them; the rates start from the product's default batch.
        /// </summary>
        public void BindData(ProductEntity product)
        {
            productOperationsBAL = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            selectedProduct = product;

            lblProductName.Text = product.ProductName;
            txtBatchNumber.Text = string.Empty;
            txtExpDate.Text = string.Empty;
            txtMfgDate.Text = string.Empty;

            // The batch number needs both the business setting and the product option. Expiry also
            // needs batch entry on, plus its own setting and product flag. The manufacture date
            // depends only on the business setting. Example: IsBatchAllowed true with
            // MaintainBatch false disables both batch and expiry, while the manufacture date can
            // stay enabled.
            bool maintainBatch = SettingVariables.Product.IsBatchAllowed && product.ProductOption.MaintainBatch;
            txtBatchNumber.Enabled = maintainBatch;
            txtExpDate.Enabled = maintainBatch && SettingVariables.Product.IsExpiryDateAllowed && product.ProductOption.ShowExpiry;
            txtMfgDate.Enabled = SettingVariables.Product.ShowMfd;

            // The list is cleared before the Enabled test, so a product without colours keeps no
            // list from an earlier BindData; SelectedValue is then null and the batch is saved
            // with no colour.
            cmbColor.DataSource = null;
            cmbColor.Enabled = SettingVariables.Product.IsColorAllowed && product.ProductOption.MaintainColor;
            if (cmbColor.Enabled)
            {
                cmbColor.DisplayMember = "ColorName";
                cmbColor.ValueMember = "ColorId";
                cmbColor.DataSource = new ColorOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List();
            }

            cmbSize.DataSource = null;
            cmbSize.Enabled = SettingVariables.Product.IsSizeAllowed && product.ProductOption.MaintainSize;
            if (cmbSize.Enabled)
            {
                cmbSize.DisplayMember = "SizeName";
                cmbSize.ValueMember = "SizeId";
                cmbSize.DataSource = new SizeOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List();
            }

            // The rates start from the product's default batch, formatted with AmountFormat; with
            // no default batch the three boxes are left empty.
            ProductBatchEntity defaultBatch = productOperationsBAL.GetProductDefaultBatch(product.ProductId);
            txtPurchaseRate.Text = defaultBatch == null ? string.Empty : defaultBatch.PurchaseRate.ToString(SettingVariables.Business.AmountFormat);
            txtSalesRate.Text = defaultBatch == null ? string.Empty : defaultBatch.SalesRate.ToString(SettingVariables.Business.AmountFormat);
            txtMRP.Text = defaultBatch == null ? string.Empty : defaultBatch.MRP.ToString(SettingVariables.Business.AmountFormat);

            // Focus goes to the first enabled input: the batch number, otherwise the purchase
            // rate.
            if (txtBatchNumber.Enabled)
                txtBatchNumber.SetFocus();
            else
                txtPurchaseRate.SetFocus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (selectedProduct == null)
                return;

            // When batch entry is disabled, any text left in the box is ignored.
            string batchNumber = txtBatchNumber.Enabled ? txtBatchNumber.Text.Trim() : string.Empty;
            if (txtBatchNumber.Enabled && string.IsNullOrEmpty(batchNumber))
            {
                txtBatchNumber.ShowToolTip("Enter the batch number.");
                txtBatchNumber.SetFocus();
                return;
            }
            // The duplicate check runs only on an entered number and only within this product's
            // batches.
            if (txtBatchNumber.Enabled && productOperationsBAL.IsDuplicateBatchNumber(selectedProduct.ProductId, batchNumber))
            {
                txtBatchNumber.ShowToolTip(string.Format("Batch {0} already exists.", batchNumber));
                txtBatchNumber.SetFocus();
                return;
            }
            if (string.IsNullOrEmpty(batchNumber))
            {
                // Colour or size batches without a batch number are kept under "-".
                batchNumber = "-";
            }

            // SelectedValue holds the ColorId value member; it is cast to Guid? and left null when
            // the combo is off or nothing is selected.
            Guid? colorId = cmbColor.Enabled && cmbColor.SelectedValue != null ? (Guid?)cmbColor.SelectedValue : null;
            Guid? sizeId = cmbSize.Enabled && cmbSize.SelectedValue != null ? (Guid?)cmbSize.SelectedValue : null;
            decimal purchaseRate = txtPurchaseRate.TextBoxDecimal;
            decimal salesRate = txtSalesRate.TextBoxDecimal;
            // A conversion rate of 0 is read as 1. Example: purchase 50, sales 60 and conversion
            // 12 pass 600 and 720 after the entered rates; with conversion 0 they pass 50 and 60.
            decimal conversion = selectedProduct.UnitConversionRate == 0 ? 1 : selectedProduct.UnitConversionRate;

            // The finally block restores the button even if AddUpdateBatch throws; the exception
            // still propagates, and no event is raised.
            btnSave.SetWait();
            try
            {
                Guid batchId = productOperationsBAL.AddUpdateBatch(selectedProduct.ProductId, null, batchNumber,
                    txtExpDate.Enabled ? txtExpDate.TextBoxExpDateFormat : null,
                    txtMfgDate.Enabled ? txtMfgDate.TextBoxExpDateFormat : null,
                    colorId, sizeId, purchaseRate, salesRate, purchaseRate * conversion, salesRate * conversion,
                    null, null, txtMRP.TextBoxDecimal, 0, null, true, true);

                if (SaveAccountEvent != null)
                {
                    // Text carries "-" when the batch was saved without a number. Form lets the
                    // subscriber reach the hosting form.
                    SaveAccountEvent(this, new SaveEventArgs { Id = batchId, Text = batchNumber, Form = FindForm(), DialogAnswer = DialogResult.OK });
                }
            }
            finally
            {
                btnSave.WaitOver();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (ControlCloseEvent != null)
            {
                ControlCloseEvent(this, new WindowCloseEventArgs { Result = DialogResult.Cancel });
            }
        }

        private void ctlBatchRuntimeMaster_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape follows the same path as the Close button.
                btnClose_Click(sender, e);
            }
        }
        #endregion

        #region Event

        /// <summary>
        /// Raised after the batch is saved: Id is the new BatchId, Text its number.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;
        #endregion

        #region Component_Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.lblProductName = new RenneLia.CustomControls.BoldLabel();
            this.txtBatchNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtExpDate = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtMfgDate = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblColor = new RenneLia.CustomControls.NormalLabel();
            this.cmbColor = new RenneLia.CustomControls.NormalCombo();
            this.lblSize = new RenneLia.CustomControls.NormalLabel();
            this.cmbSize = new RenneLia.CustomControls.NormalCombo();
            this.txtPurchaseRate = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtSalesRate = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtMRP = new RenneLia.CustomControls.ctlGistTextBox();
            this.normalPanel2 = new RenneLia.CustomControls.NormalPanel();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.pnlMain.SuspendLayout();
            this.normalPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.lblProductName);
            this.pnlMain.Controls.Add(this.txtBatchNumber);
            this.pnlMain.Controls.Add(this.txtExpDate);
            this.pnlMain.Controls.Add(this.txtMfgDate);
            this.pnlMain.Controls.Add(this.lblColor);
            this.pnlMain.Controls.Add(this.cmbColor);
            this.pnlMain.Controls.Add(this.lblSize);
            this.pnlMain.Controls.Add(this.cmbSize);
            this.pnlMain.Controls.Add(this.txtPurchaseRate);
            this.pnlMain.Controls.Add(this.txtSalesRate);
            this.pnlMain.Controls.Add(this.txtMRP);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(751, 359);
            this.pnlMain.TabIndex = 0;
            // 
            // lblProductName
            // 
            this.lblProductName.Location = new System.Drawing.Point(19, 14);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(700, 20);
            this.lblProductName.TabIndex = 0;
            // 
            // txtBatchNumber
            // 
            this.txtBatchNumber.Label = "Batch Number";
            this.txtBatchNumber.ShowLabel = true;
            this.txtBatchNumber.Location = new System.Drawing.Point(19, 44);
            this.txtBatchNumber.MaxLength = 50;
            this.txtBatchNumber.Name = "txtBatchNumber";
            this.txtBatchNumber.Size = new System.Drawing.Size(220, 25);
            this.txtBatchNumber.TabIndex = 1;
            // 
            // txtExpDate
            // 
            this.txtExpDate.IsExpDate = true;
            this.txtExpDate.Label = "Exp. Date (MM/yy)";
            this.txtExpDate.ShowLabel = true;
            this.txtExpDate.Location = new System.Drawing.Point(259, 44);
            this.txtExpDate.Name = "txtExpDate";
            this.txtExpDate.Size = new System.Drawing.Size(140, 25);
            this.txtExpDate.TabIndex = 2;
            // 
            // txtMfgDate
            // 
            this.txtMfgDate.IsExpDate = true;
            this.txtMfgDate.Label = "Mfg. Date (MM/yy)";
            this.txtMfgDate.ShowLabel = true;
            this.txtMfgDate.Location = new System.Drawing.Point(419, 44);
            this.txtMfgDate.Name = "txtMfgDate";
            this.txtMfgDate.Size = new System.Drawing.Size(140, 25);
            this.txtMfgDate.TabIndex = 3;
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(19, 88);
            this.lblColor.Name = "lblColor";
            this.lblColor.Text = "Color";
            // 
            // cmbColor
            // 
            this.cmbColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColor.Location = new System.Drawing.Point(79, 84);
            this.cmbColor.Name = "cmbColor";
            this.cmbColor.Size = new System.Drawing.Size(160, 21);
            this.cmbColor.TabIndex = 4;
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(259, 88);
            this.lblSize.Name = "lblSize";
            this.lblSize.Text = "Size";
            // 
            // cmbSize
            // 
            this.cmbSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSize.Location = new System.Drawing.Point(319, 84);
            this.cmbSize.Name = "cmbSize";
            this.cmbSize.Size = new System.Drawing.Size(160, 21);
            this.cmbSize.TabIndex = 5;
            // 
            // txtPurchaseRate
            // 
            this.txtPurchaseRate.IsNumericOnlyField = true;
            this.txtPurchaseRate.Label = "Pur. Rate";
            this.txtPurchaseRate.ShowLabel = true;
            this.txtPurchaseRate.Location = new System.Drawing.Point(19, 124);
            this.txtPurchaseRate.Name = "txtPurchaseRate";
            this.txtPurchaseRate.Size = new System.Drawing.Size(140, 25);
            this.txtPurchaseRate.TabIndex = 6;
            // 
            // txtSalesRate
            // 
            this.txtSalesRate.IsNumericOnlyField = true;
            this.txtSalesRate.Label = "Sales Rate";
            this.txtSalesRate.ShowLabel = true;
            this.txtSalesRate.Location = new System.Drawing.Point(179, 124);
            this.txtSalesRate.Name = "txtSalesRate";
            this.txtSalesRate.Size = new System.Drawing.Size(140, 25);
            this.txtSalesRate.TabIndex = 7;
            // 
            // txtMRP
            // 
            this.txtMRP.IsNumericOnlyField = true;
            this.txtMRP.Label = "MRP";
            this.txtMRP.ShowLabel = true;
            this.txtMRP.Location = new System.Drawing.Point(339, 124);
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.Size = new System.Drawing.Size(140, 25);
            this.txtMRP.TabIndex = 8;
            // 
            // normalPanel2
            // 
            this.normalPanel2.Controls.Add(this.btnSave);
            this.normalPanel2.Controls.Add(this.btnClose);
            this.normalPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanel2.Location = new System.Drawing.Point(0, 359);
            this.normalPanel2.Name = "normalPanel2";
            this.normalPanel2.Size = new System.Drawing.Size(751, 41);
            this.normalPanel2.TabIndex = 9;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Location = new System.Drawing.Point(549, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 35);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(650, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlBatchRuntimeMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.normalPanel2);
            this.Name = "ctlBatchRuntimeMaster";
            this.Size = new System.Drawing.Size(751, 400);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlBatchRuntimeMaster_KeyDown);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.normalPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private NormalPanel pnlMain;
        private BoldLabel lblProductName;
        private ctlGistTextBox txtBatchNumber;
        private ctlGistTextBox txtExpDate;
        private ctlGistTextBox txtMfgDate;
        private NormalLabel lblColor;
        private NormalCombo cmbColor;
        private NormalLabel lblSize;
        private NormalCombo cmbSize;
        private ctlGistTextBox txtPurchaseRate;
        private ctlGistTextBox txtSalesRate;
        private ctlGistTextBox txtMRP;
        private NormalPanel normalPanel2;
        private SaveButton btnSave;
        private CloseButton btnClose;
        #endregion
    }
}
