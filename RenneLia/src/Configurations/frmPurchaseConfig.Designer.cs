namespace RenneLia.Configurations
{
    partial class frmPurchaseConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.txtSeperateBuyerConsignee = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtProductDescription = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtAccountDescription = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtShowImportDetails = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtMarksContainerNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtKindOfPackages = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtWarnOnNegativeStock = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtUseCRDR = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtEnablePurchaseAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtBackCalculation = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtShowTax2Column = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtShowTax3Column = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtFastProductSelection = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtEnableChargePerQty = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtEnableFixCharge = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtAutoRoundOff = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtAllowTaxRoundOff = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtAllowSalesRateEntry = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtShowAssessValue = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtDefaultPurchaseAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtDefaultDiscountAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtDefaultRoundOffAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtTax2Account = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtTax3Account = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtChargePerQtyAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtFixChargeAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.txtSeperateBuyerConsignee);
            this.pnlMain.Controls.Add(this.txtProductDescription);
            this.pnlMain.Controls.Add(this.txtAccountDescription);
            this.pnlMain.Controls.Add(this.txtShowImportDetails);
            this.pnlMain.Controls.Add(this.txtMarksContainerNumber);
            this.pnlMain.Controls.Add(this.txtKindOfPackages);
            this.pnlMain.Controls.Add(this.txtWarnOnNegativeStock);
            this.pnlMain.Controls.Add(this.txtUseCRDR);
            this.pnlMain.Controls.Add(this.txtEnablePurchaseAccount);
            this.pnlMain.Controls.Add(this.txtBackCalculation);
            this.pnlMain.Controls.Add(this.txtShowTax2Column);
            this.pnlMain.Controls.Add(this.txtShowTax3Column);
            this.pnlMain.Controls.Add(this.txtFastProductSelection);
            this.pnlMain.Controls.Add(this.txtEnableChargePerQty);
            this.pnlMain.Controls.Add(this.txtEnableFixCharge);
            this.pnlMain.Controls.Add(this.txtAutoRoundOff);
            this.pnlMain.Controls.Add(this.txtAllowTaxRoundOff);
            this.pnlMain.Controls.Add(this.txtAllowSalesRateEntry);
            this.pnlMain.Controls.Add(this.txtShowAssessValue);
            this.pnlMain.Controls.Add(this.txtDefaultPurchaseAccount);
            this.pnlMain.Controls.Add(this.txtDefaultDiscountAccount);
            this.pnlMain.Controls.Add(this.txtDefaultRoundOffAccount);
            this.pnlMain.Controls.Add(this.txtTax2Account);
            this.pnlMain.Controls.Add(this.txtTax3Account);
            this.pnlMain.Controls.Add(this.txtChargePerQtyAccount);
            this.pnlMain.Controls.Add(this.txtFixChargeAccount);
            this.pnlMain.Controls.Add(this.btnSave);
            this.pnlMain.Controls.Add(this.btnClose);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.TabIndex = 0;
            // 
            // txtSeperateBuyerConsignee
            // 
            this.txtSeperateBuyerConsignee.Location = new System.Drawing.Point(20, 15);
            this.txtSeperateBuyerConsignee.Name = "txtSeperateBuyerConsignee";
            this.txtSeperateBuyerConsignee.Size = new System.Drawing.Size(440, 38);
            this.txtSeperateBuyerConsignee.TabIndex = 0;
            this.txtSeperateBuyerConsignee.Label = "Separate Buyer And Consignee";
            this.txtSeperateBuyerConsignee.ShowLabel = true;
            this.txtSeperateBuyerConsignee.RequiredField = false;
            this.txtSeperateBuyerConsignee.IsBooleanValue = true;
            this.txtSeperateBuyerConsignee.IsFirstObject = true;
            // 
            // txtProductDescription
            // 
            this.txtProductDescription.Location = new System.Drawing.Point(20, 57);
            this.txtProductDescription.Name = "txtProductDescription";
            this.txtProductDescription.Size = new System.Drawing.Size(440, 38);
            this.txtProductDescription.TabIndex = 1;
            this.txtProductDescription.Label = "Additional Description For Product";
            this.txtProductDescription.ShowLabel = true;
            this.txtProductDescription.RequiredField = false;
            this.txtProductDescription.IsBooleanValue = true;
            // 
            // txtAccountDescription
            // 
            this.txtAccountDescription.Location = new System.Drawing.Point(20, 99);
            this.txtAccountDescription.Name = "txtAccountDescription";
            this.txtAccountDescription.Size = new System.Drawing.Size(440, 38);
            this.txtAccountDescription.TabIndex = 2;
            this.txtAccountDescription.Label = "Additional Description For Account";
            this.txtAccountDescription.ShowLabel = true;
            this.txtAccountDescription.RequiredField = false;
            this.txtAccountDescription.IsBooleanValue = true;
            // 
            // txtShowImportDetails
            // 
            this.txtShowImportDetails.Location = new System.Drawing.Point(20, 141);
            this.txtShowImportDetails.Name = "txtShowImportDetails";
            this.txtShowImportDetails.Size = new System.Drawing.Size(440, 38);
            this.txtShowImportDetails.TabIndex = 3;
            this.txtShowImportDetails.Label = "Show Import Details";
            this.txtShowImportDetails.ShowLabel = true;
            this.txtShowImportDetails.RequiredField = false;
            this.txtShowImportDetails.IsBooleanValue = true;
            // 
            // txtMarksContainerNumber
            // 
            this.txtMarksContainerNumber.Location = new System.Drawing.Point(20, 183);
            this.txtMarksContainerNumber.Name = "txtMarksContainerNumber";
            this.txtMarksContainerNumber.Size = new System.Drawing.Size(440, 38);
            this.txtMarksContainerNumber.TabIndex = 4;
            this.txtMarksContainerNumber.Label = "Marks / Container Number";
            this.txtMarksContainerNumber.ShowLabel = true;
            this.txtMarksContainerNumber.RequiredField = false;
            this.txtMarksContainerNumber.IsBooleanValue = true;
            // 
            // txtKindOfPackages
            // 
            this.txtKindOfPackages.Location = new System.Drawing.Point(20, 225);
            this.txtKindOfPackages.Name = "txtKindOfPackages";
            this.txtKindOfPackages.Size = new System.Drawing.Size(440, 38);
            this.txtKindOfPackages.TabIndex = 5;
            this.txtKindOfPackages.Label = "Kind Of Packages";
            this.txtKindOfPackages.ShowLabel = true;
            this.txtKindOfPackages.RequiredField = false;
            this.txtKindOfPackages.IsBooleanValue = true;
            // 
            // txtWarnOnNegativeStock
            // 
            this.txtWarnOnNegativeStock.Location = new System.Drawing.Point(20, 267);
            this.txtWarnOnNegativeStock.Name = "txtWarnOnNegativeStock";
            this.txtWarnOnNegativeStock.Size = new System.Drawing.Size(440, 38);
            this.txtWarnOnNegativeStock.TabIndex = 6;
            this.txtWarnOnNegativeStock.Label = "Warn On Negative Stock";
            this.txtWarnOnNegativeStock.ShowLabel = true;
            this.txtWarnOnNegativeStock.RequiredField = false;
            this.txtWarnOnNegativeStock.IsBooleanValue = true;
            // 
            // txtUseCRDR
            // 
            this.txtUseCRDR.Location = new System.Drawing.Point(20, 309);
            this.txtUseCRDR.Name = "txtUseCRDR";
            this.txtUseCRDR.Size = new System.Drawing.Size(440, 38);
            this.txtUseCRDR.TabIndex = 7;
            this.txtUseCRDR.Label = "Use Cr / Dr";
            this.txtUseCRDR.ShowLabel = true;
            this.txtUseCRDR.RequiredField = false;
            this.txtUseCRDR.IsBooleanValue = true;
            // 
            // txtEnablePurchaseAccount
            // 
            this.txtEnablePurchaseAccount.Location = new System.Drawing.Point(20, 351);
            this.txtEnablePurchaseAccount.Name = "txtEnablePurchaseAccount";
            this.txtEnablePurchaseAccount.Size = new System.Drawing.Size(440, 38);
            this.txtEnablePurchaseAccount.TabIndex = 8;
            this.txtEnablePurchaseAccount.Label = "Enable Purchase Account Selection";
            this.txtEnablePurchaseAccount.ShowLabel = true;
            this.txtEnablePurchaseAccount.RequiredField = false;
            this.txtEnablePurchaseAccount.IsBooleanValue = true;
            // 
            // txtBackCalculation
            // 
            this.txtBackCalculation.Location = new System.Drawing.Point(20, 393);
            this.txtBackCalculation.Name = "txtBackCalculation";
            this.txtBackCalculation.Size = new System.Drawing.Size(440, 38);
            this.txtBackCalculation.TabIndex = 9;
            this.txtBackCalculation.Label = "Enable Back Calculation";
            this.txtBackCalculation.ShowLabel = true;
            this.txtBackCalculation.RequiredField = false;
            this.txtBackCalculation.IsBooleanValue = true;
            // 
            // txtShowTax2Column
            // 
            this.txtShowTax2Column.Location = new System.Drawing.Point(20, 435);
            this.txtShowTax2Column.Name = "txtShowTax2Column";
            this.txtShowTax2Column.Size = new System.Drawing.Size(440, 38);
            this.txtShowTax2Column.TabIndex = 10;
            this.txtShowTax2Column.Label = "Show Tax 2 Column";
            this.txtShowTax2Column.ShowLabel = true;
            this.txtShowTax2Column.RequiredField = false;
            this.txtShowTax2Column.IsBooleanValue = true;
            // 
            // txtShowTax3Column
            // 
            this.txtShowTax3Column.Location = new System.Drawing.Point(20, 477);
            this.txtShowTax3Column.Name = "txtShowTax3Column";
            this.txtShowTax3Column.Size = new System.Drawing.Size(440, 38);
            this.txtShowTax3Column.TabIndex = 11;
            this.txtShowTax3Column.Label = "Show Tax 3 Column";
            this.txtShowTax3Column.ShowLabel = true;
            this.txtShowTax3Column.RequiredField = false;
            this.txtShowTax3Column.IsBooleanValue = true;
            // 
            // txtFastProductSelection
            // 
            this.txtFastProductSelection.Location = new System.Drawing.Point(20, 519);
            this.txtFastProductSelection.Name = "txtFastProductSelection";
            this.txtFastProductSelection.Size = new System.Drawing.Size(440, 38);
            this.txtFastProductSelection.TabIndex = 12;
            this.txtFastProductSelection.Label = "Fast Product Selection";
            this.txtFastProductSelection.ShowLabel = true;
            this.txtFastProductSelection.RequiredField = false;
            this.txtFastProductSelection.IsBooleanValue = true;
            // 
            // txtEnableChargePerQty
            // 
            this.txtEnableChargePerQty.Location = new System.Drawing.Point(20, 561);
            this.txtEnableChargePerQty.Name = "txtEnableChargePerQty";
            this.txtEnableChargePerQty.Size = new System.Drawing.Size(440, 38);
            this.txtEnableChargePerQty.TabIndex = 13;
            this.txtEnableChargePerQty.Label = "Enable Item Charge Per Quantity";
            this.txtEnableChargePerQty.ShowLabel = true;
            this.txtEnableChargePerQty.RequiredField = false;
            this.txtEnableChargePerQty.IsBooleanValue = true;
            // 
            // txtEnableFixCharge
            // 
            this.txtEnableFixCharge.Location = new System.Drawing.Point(20, 603);
            this.txtEnableFixCharge.Name = "txtEnableFixCharge";
            this.txtEnableFixCharge.Size = new System.Drawing.Size(440, 38);
            this.txtEnableFixCharge.TabIndex = 14;
            this.txtEnableFixCharge.Label = "Enable Item Fixed Charge";
            this.txtEnableFixCharge.ShowLabel = true;
            this.txtEnableFixCharge.RequiredField = false;
            this.txtEnableFixCharge.IsBooleanValue = true;
            // 
            // txtAutoRoundOff
            // 
            this.txtAutoRoundOff.Location = new System.Drawing.Point(20, 645);
            this.txtAutoRoundOff.Name = "txtAutoRoundOff";
            this.txtAutoRoundOff.Size = new System.Drawing.Size(440, 38);
            this.txtAutoRoundOff.TabIndex = 15;
            this.txtAutoRoundOff.Label = "Automatic Round Off";
            this.txtAutoRoundOff.ShowLabel = true;
            this.txtAutoRoundOff.RequiredField = false;
            this.txtAutoRoundOff.IsBooleanValue = true;
            // 
            // txtAllowTaxRoundOff
            // 
            this.txtAllowTaxRoundOff.Location = new System.Drawing.Point(20, 687);
            this.txtAllowTaxRoundOff.Name = "txtAllowTaxRoundOff";
            this.txtAllowTaxRoundOff.Size = new System.Drawing.Size(440, 38);
            this.txtAllowTaxRoundOff.TabIndex = 16;
            this.txtAllowTaxRoundOff.Label = "Allow Tax Round Off";
            this.txtAllowTaxRoundOff.ShowLabel = true;
            this.txtAllowTaxRoundOff.RequiredField = false;
            this.txtAllowTaxRoundOff.IsBooleanValue = true;
            // 
            // txtAllowSalesRateEntry
            // 
            this.txtAllowSalesRateEntry.Location = new System.Drawing.Point(20, 729);
            this.txtAllowSalesRateEntry.Name = "txtAllowSalesRateEntry";
            this.txtAllowSalesRateEntry.Size = new System.Drawing.Size(440, 38);
            this.txtAllowSalesRateEntry.TabIndex = 17;
            this.txtAllowSalesRateEntry.Label = "Allow Sales Rate Entry";
            this.txtAllowSalesRateEntry.ShowLabel = true;
            this.txtAllowSalesRateEntry.RequiredField = false;
            this.txtAllowSalesRateEntry.IsBooleanValue = true;
            // 
            // txtShowAssessValue
            // 
            this.txtShowAssessValue.Location = new System.Drawing.Point(20, 771);
            this.txtShowAssessValue.Name = "txtShowAssessValue";
            this.txtShowAssessValue.Size = new System.Drawing.Size(440, 38);
            this.txtShowAssessValue.TabIndex = 18;
            this.txtShowAssessValue.Label = "Show Assessable Value";
            this.txtShowAssessValue.ShowLabel = true;
            this.txtShowAssessValue.RequiredField = false;
            this.txtShowAssessValue.IsBooleanValue = true;
            // 
            // txtDefaultPurchaseAccount
            // 
            this.txtDefaultPurchaseAccount.Location = new System.Drawing.Point(500, 15);
            this.txtDefaultPurchaseAccount.Name = "txtDefaultPurchaseAccount";
            this.txtDefaultPurchaseAccount.Size = new System.Drawing.Size(440, 40);
            this.txtDefaultPurchaseAccount.TabIndex = 19;
            this.txtDefaultPurchaseAccount.Label = "Default Purchase Account";
            this.txtDefaultPurchaseAccount.ShowLabel = true;
            this.txtDefaultPurchaseAccount.RequiredField = true;
            this.txtDefaultPurchaseAccount.ListviewOnFocus = true;
            this.txtDefaultPurchaseAccount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.LIST_SEARCH;
            // 
            // txtDefaultDiscountAccount
            // 
            this.txtDefaultDiscountAccount.Location = new System.Drawing.Point(500, 67);
            this.txtDefaultDiscountAccount.Name = "txtDefaultDiscountAccount";
            this.txtDefaultDiscountAccount.Size = new System.Drawing.Size(440, 40);
            this.txtDefaultDiscountAccount.TabIndex = 20;
            this.txtDefaultDiscountAccount.Label = "Default Discount Account";
            this.txtDefaultDiscountAccount.ShowLabel = true;
            this.txtDefaultDiscountAccount.RequiredField = true;
            this.txtDefaultDiscountAccount.ListviewOnFocus = true;
            this.txtDefaultDiscountAccount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.LIST_SEARCH;
            // 
            // txtDefaultRoundOffAccount
            // 
            this.txtDefaultRoundOffAccount.Location = new System.Drawing.Point(500, 119);
            this.txtDefaultRoundOffAccount.Name = "txtDefaultRoundOffAccount";
            this.txtDefaultRoundOffAccount.Size = new System.Drawing.Size(440, 40);
            this.txtDefaultRoundOffAccount.TabIndex = 21;
            this.txtDefaultRoundOffAccount.Label = "Default Round Off Account";
            this.txtDefaultRoundOffAccount.ShowLabel = true;
            this.txtDefaultRoundOffAccount.RequiredField = true;
            this.txtDefaultRoundOffAccount.ListviewOnFocus = true;
            this.txtDefaultRoundOffAccount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.LIST_SEARCH;
            // 
            // txtTax2Account
            // 
            this.txtTax2Account.Location = new System.Drawing.Point(500, 171);
            this.txtTax2Account.Name = "txtTax2Account";
            this.txtTax2Account.Size = new System.Drawing.Size(440, 40);
            this.txtTax2Account.TabIndex = 22;
            this.txtTax2Account.Label = "Tax 2 Account";
            this.txtTax2Account.ShowLabel = true;
            this.txtTax2Account.RequiredField = false;
            this.txtTax2Account.ListviewOnFocus = true;
            this.txtTax2Account.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.LIST_SEARCH;
            // 
            // txtTax3Account
            // 
            this.txtTax3Account.Location = new System.Drawing.Point(500, 223);
            this.txtTax3Account.Name = "txtTax3Account";
            this.txtTax3Account.Size = new System.Drawing.Size(440, 40);
            this.txtTax3Account.TabIndex = 23;
            this.txtTax3Account.Label = "Tax 3 Account";
            this.txtTax3Account.ShowLabel = true;
            this.txtTax3Account.RequiredField = false;
            this.txtTax3Account.ListviewOnFocus = true;
            this.txtTax3Account.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.LIST_SEARCH;
            // 
            // txtChargePerQtyAccount
            // 
            this.txtChargePerQtyAccount.Location = new System.Drawing.Point(500, 275);
            this.txtChargePerQtyAccount.Name = "txtChargePerQtyAccount";
            this.txtChargePerQtyAccount.Size = new System.Drawing.Size(440, 40);
            this.txtChargePerQtyAccount.TabIndex = 24;
            this.txtChargePerQtyAccount.Label = "Charge Per Quantity Account";
            this.txtChargePerQtyAccount.ShowLabel = true;
            this.txtChargePerQtyAccount.RequiredField = false;
            this.txtChargePerQtyAccount.ListviewOnFocus = true;
            this.txtChargePerQtyAccount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.LIST_SEARCH;
            // 
            // txtFixChargeAccount
            // 
            this.txtFixChargeAccount.Location = new System.Drawing.Point(500, 327);
            this.txtFixChargeAccount.Name = "txtFixChargeAccount";
            this.txtFixChargeAccount.Size = new System.Drawing.Size(440, 40);
            this.txtFixChargeAccount.TabIndex = 25;
            this.txtFixChargeAccount.Label = "Fixed Charge Account";
            this.txtFixChargeAccount.ShowLabel = true;
            this.txtFixChargeAccount.RequiredField = false;
            this.txtFixChargeAccount.ListviewOnFocus = true;
            this.txtFixChargeAccount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.LIST_SEARCH;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(500, 420);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 35);
            this.btnSave.TabIndex = 26;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(613, 420);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 27;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmPurchaseConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Name = "frmPurchaseConfig";
            this.ClientSize = new System.Drawing.Size(1000, 860);
            this.Text = "Purchase Configuration";
            this.CancelButton = this.btnClose;
            this.Load += new System.EventHandler(this.frmPurchaseConfig_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPurchaseConfig_FormClosed);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.ctlGistTextBox txtSeperateBuyerConsignee;
        private RenneLia.CustomControls.ctlGistTextBox txtProductDescription;
        private RenneLia.CustomControls.ctlGistTextBox txtAccountDescription;
        private RenneLia.CustomControls.ctlGistTextBox txtShowImportDetails;
        private RenneLia.CustomControls.ctlGistTextBox txtMarksContainerNumber;
        private RenneLia.CustomControls.ctlGistTextBox txtKindOfPackages;
        private RenneLia.CustomControls.ctlGistTextBox txtWarnOnNegativeStock;
        private RenneLia.CustomControls.ctlGistTextBox txtUseCRDR;
        private RenneLia.CustomControls.ctlGistTextBox txtEnablePurchaseAccount;
        private RenneLia.CustomControls.ctlGistTextBox txtBackCalculation;
        private RenneLia.CustomControls.ctlGistTextBox txtShowTax2Column;
        private RenneLia.CustomControls.ctlGistTextBox txtShowTax3Column;
        private RenneLia.CustomControls.ctlGistTextBox txtFastProductSelection;
        private RenneLia.CustomControls.ctlGistTextBox txtEnableChargePerQty;
        private RenneLia.CustomControls.ctlGistTextBox txtEnableFixCharge;
        private RenneLia.CustomControls.ctlGistTextBox txtAutoRoundOff;
        private RenneLia.CustomControls.ctlGistTextBox txtAllowTaxRoundOff;
        private RenneLia.CustomControls.ctlGistTextBox txtAllowSalesRateEntry;
        private RenneLia.CustomControls.ctlGistTextBox txtShowAssessValue;
        private RenneLia.CustomControls.ctlGistTextBox txtDefaultPurchaseAccount;
        private RenneLia.CustomControls.ctlGistTextBox txtDefaultDiscountAccount;
        private RenneLia.CustomControls.ctlGistTextBox txtDefaultRoundOffAccount;
        private RenneLia.CustomControls.ctlGistTextBox txtTax2Account;
        private RenneLia.CustomControls.ctlGistTextBox txtTax3Account;
        private RenneLia.CustomControls.ctlGistTextBox txtChargePerQtyAccount;
        private RenneLia.CustomControls.ctlGistTextBox txtFixChargeAccount;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
