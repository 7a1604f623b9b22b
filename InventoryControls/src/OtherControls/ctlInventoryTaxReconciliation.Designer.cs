using RenneLia.CustomControls;

namespace InventoryControls.OtherControls {
    partial class ctlInventoryTaxReconciliation {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventoryControls.OtherControls.ctlInventoryTaxReconciliation));
            this.pnlMain = new NormalPanel();
            this.pnlBody = new NormalPanel();
            this.pnlFooter = new NormalPanel();
            this.btnClose = new CloseButton();
            this.btnSave = new SaveButton();
            this.pnlHeader = new NormalPanel();
            this.boldLabel2 = new BoldLabel();
            this.boldLabel1 = new BoldLabel();
            this.normalPanel2 = new NormalPanel();
            this.rbDisplayReconciled = new System.Windows.Forms.RadioButton();
            this.rbDisplayUnReconciled = new System.Windows.Forms.RadioButton();
            this.btnLoad = new NormalButton();
            this.normalPanel1 = new NormalPanel();
            this.rbSales = new System.Windows.Forms.RadioButton();
            this.rbPurchase = new System.Windows.Forms.RadioButton();
            this.txtReconcileDate = new ctlGistTextBox();
            this.hintLabel1 = new HintLabel();
            this.rbPurchaseReturn = new System.Windows.Forms.RadioButton();
            this.rbSalesReturn = new System.Windows.Forms.RadioButton();
            this.pnlMain.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.normalPanel2.SuspendLayout();
            this.normalPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new System.Drawing.Point(1069, 239);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlBody);
            this.pnlMain.Controls.Add(this.pnlFooter);
            this.pnlMain.Controls.Add(this.pnlHeader);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1249, 530);
            this.pnlMain.TabIndex = 1;
            // 
            // pnlBody
            // 
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlBody.Location = new System.Drawing.Point(0, 66);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(1249, 418);
            this.pnlBody.TabIndex = 2;
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.hintLabel1);
            this.pnlFooter.Controls.Add(this.btnClose);
            this.pnlFooter.Controls.Add(this.btnSave);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 484);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1249, 46);
            this.pnlFooter.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Arial Narrow", 10F);
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(710, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Arial Narrow", 10F);
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(574, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 35);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "&Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.boldLabel2);
            this.pnlHeader.Controls.Add(this.boldLabel1);
            this.pnlHeader.Controls.Add(this.normalPanel2);
            this.pnlHeader.Controls.Add(this.btnLoad);
            this.pnlHeader.Controls.Add(this.normalPanel1);
            this.pnlHeader.Controls.Add(this.txtReconcileDate);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1249, 66);
            this.pnlHeader.TabIndex = 0;
            // 
            // boldLabel2
            // 
            this.boldLabel2.AutoSize = true;
            this.boldLabel2.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boldLabel2.Location = new System.Drawing.Point(806, 25);
            this.boldLabel2.Name = "boldLabel2";
            this.boldLabel2.Size = new System.Drawing.Size(64, 17);
            this.boldLabel2.TabIndex = 6;
            this.boldLabel2.Text = "Filter Type";
            // 
            // boldLabel1
            // 
            this.boldLabel1.AutoSize = true;
            this.boldLabel1.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boldLabel1.Location = new System.Drawing.Point(306, 23);
            this.boldLabel1.Name = "boldLabel1";
            this.boldLabel1.Size = new System.Drawing.Size(82, 17);
            this.boldLabel1.TabIndex = 5;
            this.boldLabel1.Text = "Voucher Type";
            // 
            // normalPanel2
            // 
            this.normalPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel2.Controls.Add(this.rbDisplayReconciled);
            this.normalPanel2.Controls.Add(this.rbDisplayUnReconciled);
            this.normalPanel2.Location = new System.Drawing.Point(876, 5);
            this.normalPanel2.Name = "normalPanel2";
            this.normalPanel2.Size = new System.Drawing.Size(271, 51);
            this.normalPanel2.TabIndex = 4;
            // 
            // rbDisplayReconciled
            // 
            this.rbDisplayReconciled.AutoSize = true;
            this.rbDisplayReconciled.Location = new System.Drawing.Point(153, 19);
            this.rbDisplayReconciled.Name = "rbDisplayReconciled";
            this.rbDisplayReconciled.Size = new System.Drawing.Size(103, 17);
            this.rbDisplayReconciled.TabIndex = 6;
            this.rbDisplayReconciled.Text = "Reconciled Only";
            this.rbDisplayReconciled.UseVisualStyleBackColor = true;
            // 
            // rbDisplayUnReconciled
            // 
            this.rbDisplayUnReconciled.AutoSize = true;
            this.rbDisplayUnReconciled.Checked = true;
            this.rbDisplayUnReconciled.Location = new System.Drawing.Point(19, 19);
            this.rbDisplayUnReconciled.Name = "rbDisplayUnReconciled";
            this.rbDisplayUnReconciled.Size = new System.Drawing.Size(120, 17);
            this.rbDisplayUnReconciled.TabIndex = 5;
            this.rbDisplayUnReconciled.TabStop = true;
            this.rbDisplayUnReconciled.Text = "Un-Reconciled Only";
            this.rbDisplayUnReconciled.UseVisualStyleBackColor = true;
            // 
            // btnLoad
            // 
            this.btnLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoad.Font = new System.Drawing.Font("Arial Narrow", 10F);
            this.btnLoad.Location = new System.Drawing.Point(1165, 15);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(60, 35);
            this.btnLoad.TabIndex = 7;
            this.btnLoad.Text = "Load";
            this.btnLoad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // normalPanel1
            // 
            this.normalPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel1.Controls.Add(this.rbSalesReturn);
            this.normalPanel1.Controls.Add(this.rbPurchaseReturn);
            this.normalPanel1.Controls.Add(this.rbSales);
            this.normalPanel1.Controls.Add(this.rbPurchase);
            this.normalPanel1.Location = new System.Drawing.Point(394, 4);
            this.normalPanel1.Name = "normalPanel1";
            this.normalPanel1.Size = new System.Drawing.Size(400, 51);
            this.normalPanel1.TabIndex = 2;
            // 
            // rbSales
            // 
            this.rbSales.AutoSize = true;
            this.rbSales.Location = new System.Drawing.Point(109, 18);
            this.rbSales.Name = "rbSales";
            this.rbSales.Size = new System.Drawing.Size(51, 17);
            this.rbSales.TabIndex = 2;
            this.rbSales.Text = "Sales";
            this.rbSales.UseVisualStyleBackColor = true;
            // 
            // rbPurchase
            // 
            this.rbPurchase.AutoSize = true;
            this.rbPurchase.Checked = true;
            this.rbPurchase.Location = new System.Drawing.Point(19, 19);
            this.rbPurchase.Name = "rbPurchase";
            this.rbPurchase.Size = new System.Drawing.Size(70, 17);
            this.rbPurchase.TabIndex = 1;
            this.rbPurchase.Text = "Purchase";
            this.rbPurchase.UseVisualStyleBackColor = true;
            // 
            // txtReconcileDate
            // 
            this.txtReconcileDate.AddEndOfList = false;
            this.txtReconcileDate.ColumnIndex = 0;
            this.txtReconcileDate.ColumnName = null;
            this.txtReconcileDate.ControlInGrid = false;
            this.txtReconcileDate.DoNotClearListViewItems = false;
            this.txtReconcileDate.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Accounts;
            this.txtReconcileDate.HideSelection = true;
            this.txtReconcileDate.IsAllowNegativeValue = false;
            this.txtReconcileDate.IsBooleanValue = false;
            this.txtReconcileDate.IsDate = true;
            this.txtReconcileDate.IsDeal = false;
            this.txtReconcileDate.IsDrCr = false;
            this.txtReconcileDate.IsEmailField = false;
            this.txtReconcileDate.IsExpDate = false;
            this.txtReconcileDate.IsNotValidateFinancialYear = false;
            this.txtReconcileDate.IsNumericOnlyField = false;
            this.txtReconcileDate.IsSpecialCharsNotAllowed = false;
            this.txtReconcileDate.IsURLField = false;
            this.txtReconcileDate.IsValidControl = false;
            this.txtReconcileDate.KeepListVisible = false;
            this.txtReconcileDate.Label = "Reconcile Date";
            this.txtReconcileDate.ListDataHeaders = null;
            this.txtReconcileDate.ListDataIdField = null;
            this.txtReconcileDate.ListDataRows = null;
            this.txtReconcileDate.ListviewControl = null;
            this.txtReconcileDate.ListviewControlHeight = 0;
            this.txtReconcileDate.ListviewControlWidth = 0;
            this.txtReconcileDate.ListviewOnFocus = false;
            this.txtReconcileDate.Location = new System.Drawing.Point(3, 23);
            this.txtReconcileDate.MaxLength = 32767;
            this.txtReconcileDate.Name = "txtReconcileDate";
            this.txtReconcileDate.NextFocusControl = null;
            this.txtReconcileDate.NoProperCasing = false;
            this.txtReconcileDate.ParentGrid = null;
            this.txtReconcileDate.PasswordChar = '\0';
            this.txtReconcileDate.PutCursorToEndOnfocus = false;
            this.txtReconcileDate.RequiredField = true;
            this.txtReconcileDate.SearchByCode = false;
            this.txtReconcileDate.SearchCode = null;
            this.txtReconcileDate.SelectedId = null;
            this.txtReconcileDate.SelectionLength = 0;
            this.txtReconcileDate.SelectionStart = 0;
            this.txtReconcileDate.ShowLabel = true;
            this.txtReconcileDate.ShowListviewActualSize = false;
            this.txtReconcileDate.Size = new System.Drawing.Size(294, 18);
            this.txtReconcileDate.StopEnterKey = false;
            this.txtReconcileDate.SupressValidation = false;
            this.txtReconcileDate.TabIndex = 0;
            this.txtReconcileDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtReconcileDate.TextBoxBoolean = false;
            this.txtReconcileDate.TextBoxDate = null;
            this.txtReconcileDate.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtReconcileDate.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtReconcileDate.TextBoxExpDateFormat = null;
            this.txtReconcileDate.ToolTipOnFocus = null;
            this.txtReconcileDate.ValidValue = null;
            this.txtReconcileDate.WordWrap = true;
            // 
            // hintLabel1
            // 
            this.hintLabel1.AutoSize = true;
            this.hintLabel1.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hintLabel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel1.Location = new System.Drawing.Point(15, 16);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new System.Drawing.Size(229, 15);
            this.hintLabel1.TabIndex = 9;
            this.hintLabel1.Text = "mark checked and then save to reconcile tax entries.";
            // 
            // rbPurchaseReturn
            // 
            this.rbPurchaseReturn.AutoSize = true;
            this.rbPurchaseReturn.Location = new System.Drawing.Point(177, 18);
            this.rbPurchaseReturn.Name = "rbPurchaseReturn";
            this.rbPurchaseReturn.Size = new System.Drawing.Size(105, 17);
            this.rbPurchaseReturn.TabIndex = 3;
            this.rbPurchaseReturn.Text = "Purchase Return";
            this.rbPurchaseReturn.UseVisualStyleBackColor = true;
            // 
            // rbSalesReturn
            // 
            this.rbSalesReturn.AutoSize = true;
            this.rbSalesReturn.Location = new System.Drawing.Point(298, 18);
            this.rbSalesReturn.Name = "rbSalesReturn";
            this.rbSalesReturn.Size = new System.Drawing.Size(86, 17);
            this.rbSalesReturn.TabIndex = 4;
            this.rbSalesReturn.Text = "Sales Return";
            this.rbSalesReturn.UseVisualStyleBackColor = true;
            // 
            // ctlInventoryTaxReconciliation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Name = "ctlInventoryTaxReconciliation";
            this.Size = new System.Drawing.Size(1249, 530);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlMain.ResumeLayout(false);
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.normalPanel2.ResumeLayout(false);
            this.normalPanel2.PerformLayout();
            this.normalPanel1.ResumeLayout(false);
            this.normalPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private NormalPanel pnlMain;
        private NormalPanel pnlHeader;
        private NormalPanel pnlFooter;
        private NormalPanel pnlBody;
        private ctlGistTextBox txtReconcileDate;
        private System.Windows.Forms.RadioButton rbPurchase;
        private NormalPanel normalPanel1;
        private System.Windows.Forms.RadioButton rbSales;
        private NormalButton btnLoad;
        private NormalPanel normalPanel2;
        private System.Windows.Forms.RadioButton rbDisplayReconciled;
        private System.Windows.Forms.RadioButton rbDisplayUnReconciled;
        private BoldLabel boldLabel2;
        private BoldLabel boldLabel1;
        private CloseButton btnClose;
        private SaveButton btnSave;
        private HintLabel hintLabel1;
        private System.Windows.Forms.RadioButton rbSalesReturn;
        private System.Windows.Forms.RadioButton rbPurchaseReturn;
    }
}
