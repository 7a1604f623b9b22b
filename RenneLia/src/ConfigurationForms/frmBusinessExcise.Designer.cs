namespace RenneLia.ConfigurationForms
{
    partial class frmBusinessExcise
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
            this.txtUnitMailingName = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtRegistrationNo = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtRegistrationDate = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtRegistrationType = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtManufacturerType = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtAddress1 = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtAddress2 = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtAddress3 = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtAddress4 = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtPinCode = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtPhone = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtLTUCode = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtRangeCode = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtRangeName = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtRangeAddress = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtDivisionCode = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtDivisionName = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtDivisionAddress = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtCommissionRateCode = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtCommissionRateName = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtCommissionRateAddress = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.txtUnitMailingName);
            this.pnlMain.Controls.Add(this.txtRegistrationNo);
            this.pnlMain.Controls.Add(this.txtRegistrationDate);
            this.pnlMain.Controls.Add(this.txtRegistrationType);
            this.pnlMain.Controls.Add(this.txtManufacturerType);
            this.pnlMain.Controls.Add(this.txtAddress1);
            this.pnlMain.Controls.Add(this.txtAddress2);
            this.pnlMain.Controls.Add(this.txtAddress3);
            this.pnlMain.Controls.Add(this.txtAddress4);
            this.pnlMain.Controls.Add(this.txtPinCode);
            this.pnlMain.Controls.Add(this.txtPhone);
            this.pnlMain.Controls.Add(this.txtLTUCode);
            this.pnlMain.Controls.Add(this.txtRangeCode);
            this.pnlMain.Controls.Add(this.txtRangeName);
            this.pnlMain.Controls.Add(this.txtRangeAddress);
            this.pnlMain.Controls.Add(this.txtDivisionCode);
            this.pnlMain.Controls.Add(this.txtDivisionName);
            this.pnlMain.Controls.Add(this.txtDivisionAddress);
            this.pnlMain.Controls.Add(this.txtCommissionRateCode);
            this.pnlMain.Controls.Add(this.txtCommissionRateName);
            this.pnlMain.Controls.Add(this.txtCommissionRateAddress);
            this.pnlMain.Controls.Add(this.btnSave);
            this.pnlMain.Controls.Add(this.btnClose);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.TabIndex = 0;
            // 
            // txtUnitMailingName
            // 
            this.txtUnitMailingName.Location = new System.Drawing.Point(20, 15);
            this.txtUnitMailingName.Name = "txtUnitMailingName";
            this.txtUnitMailingName.Size = new System.Drawing.Size(440, 40);
            this.txtUnitMailingName.TabIndex = 0;
            this.txtUnitMailingName.Label = "Unit Mailing Name";
            this.txtUnitMailingName.ShowLabel = true;
            this.txtUnitMailingName.RequiredField = true;
            this.txtUnitMailingName.IsFirstObject = true;
            // 
            // txtRegistrationNo
            // 
            this.txtRegistrationNo.Location = new System.Drawing.Point(20, 61);
            this.txtRegistrationNo.Name = "txtRegistrationNo";
            this.txtRegistrationNo.Size = new System.Drawing.Size(440, 40);
            this.txtRegistrationNo.TabIndex = 1;
            this.txtRegistrationNo.Label = "Registration No";
            this.txtRegistrationNo.ShowLabel = true;
            this.txtRegistrationNo.RequiredField = true;
            this.txtRegistrationNo.NoProperCasing = true;
            // 
            // txtRegistrationDate
            // 
            this.txtRegistrationDate.Location = new System.Drawing.Point(20, 107);
            this.txtRegistrationDate.Name = "txtRegistrationDate";
            this.txtRegistrationDate.Size = new System.Drawing.Size(440, 40);
            this.txtRegistrationDate.TabIndex = 2;
            this.txtRegistrationDate.Label = "Registration Date";
            this.txtRegistrationDate.ShowLabel = true;
            this.txtRegistrationDate.RequiredField = false;
            this.txtRegistrationDate.IsDate = true;
            this.txtRegistrationDate.IsNotValidateFinancialYear = true;
            // 
            // txtRegistrationType
            // 
            this.txtRegistrationType.Location = new System.Drawing.Point(20, 153);
            this.txtRegistrationType.Name = "txtRegistrationType";
            this.txtRegistrationType.Size = new System.Drawing.Size(440, 40);
            this.txtRegistrationType.TabIndex = 3;
            this.txtRegistrationType.Label = "Registration Type";
            this.txtRegistrationType.ShowLabel = true;
            this.txtRegistrationType.RequiredField = true;
            this.txtRegistrationType.IsNumericOnlyField = true;
            this.txtRegistrationType.MaxLength = 4;
            // 
            // txtManufacturerType
            // 
            this.txtManufacturerType.Location = new System.Drawing.Point(20, 199);
            this.txtManufacturerType.Name = "txtManufacturerType";
            this.txtManufacturerType.Size = new System.Drawing.Size(440, 40);
            this.txtManufacturerType.TabIndex = 4;
            this.txtManufacturerType.Label = "Manufacturer Type";
            this.txtManufacturerType.ShowLabel = true;
            this.txtManufacturerType.RequiredField = false;
            this.txtManufacturerType.IsNumericOnlyField = true;
            this.txtManufacturerType.MaxLength = 4;
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new System.Drawing.Point(20, 245);
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(440, 40);
            this.txtAddress1.TabIndex = 5;
            this.txtAddress1.Label = "Address 1";
            this.txtAddress1.ShowLabel = true;
            this.txtAddress1.RequiredField = false;
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(20, 291);
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(440, 40);
            this.txtAddress2.TabIndex = 6;
            this.txtAddress2.Label = "Address 2";
            this.txtAddress2.ShowLabel = true;
            this.txtAddress2.RequiredField = false;
            // 
            // txtAddress3
            // 
            this.txtAddress3.Location = new System.Drawing.Point(20, 337);
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Size = new System.Drawing.Size(440, 40);
            this.txtAddress3.TabIndex = 7;
            this.txtAddress3.Label = "Address 3";
            this.txtAddress3.ShowLabel = true;
            this.txtAddress3.RequiredField = false;
            // 
            // txtAddress4
            // 
            this.txtAddress4.Location = new System.Drawing.Point(20, 383);
            this.txtAddress4.Name = "txtAddress4";
            this.txtAddress4.Size = new System.Drawing.Size(440, 40);
            this.txtAddress4.TabIndex = 8;
            this.txtAddress4.Label = "Address 4";
            this.txtAddress4.ShowLabel = true;
            this.txtAddress4.RequiredField = false;
            // 
            // txtPinCode
            // 
            this.txtPinCode.Location = new System.Drawing.Point(20, 429);
            this.txtPinCode.Name = "txtPinCode";
            this.txtPinCode.Size = new System.Drawing.Size(440, 40);
            this.txtPinCode.TabIndex = 9;
            this.txtPinCode.Label = "Pin Code";
            this.txtPinCode.ShowLabel = true;
            this.txtPinCode.RequiredField = false;
            this.txtPinCode.IsNumericOnlyField = true;
            this.txtPinCode.MaxLength = 10;
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(20, 475);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(440, 40);
            this.txtPhone.TabIndex = 10;
            this.txtPhone.Label = "Phone";
            this.txtPhone.ShowLabel = true;
            this.txtPhone.RequiredField = false;
            // 
            // txtLTUCode
            // 
            this.txtLTUCode.Location = new System.Drawing.Point(500, 15);
            this.txtLTUCode.Name = "txtLTUCode";
            this.txtLTUCode.Size = new System.Drawing.Size(440, 40);
            this.txtLTUCode.TabIndex = 11;
            this.txtLTUCode.Label = "LTU Code";
            this.txtLTUCode.ShowLabel = true;
            this.txtLTUCode.RequiredField = false;
            this.txtLTUCode.NoProperCasing = true;
            // 
            // txtRangeCode
            // 
            this.txtRangeCode.Location = new System.Drawing.Point(500, 61);
            this.txtRangeCode.Name = "txtRangeCode";
            this.txtRangeCode.Size = new System.Drawing.Size(440, 40);
            this.txtRangeCode.TabIndex = 12;
            this.txtRangeCode.Label = "Range Code";
            this.txtRangeCode.ShowLabel = true;
            this.txtRangeCode.RequiredField = false;
            this.txtRangeCode.NoProperCasing = true;
            // 
            // txtRangeName
            // 
            this.txtRangeName.Location = new System.Drawing.Point(500, 107);
            this.txtRangeName.Name = "txtRangeName";
            this.txtRangeName.Size = new System.Drawing.Size(440, 40);
            this.txtRangeName.TabIndex = 13;
            this.txtRangeName.Label = "Range Name";
            this.txtRangeName.ShowLabel = true;
            this.txtRangeName.RequiredField = false;
            // 
            // txtRangeAddress
            // 
            this.txtRangeAddress.Location = new System.Drawing.Point(500, 153);
            this.txtRangeAddress.Name = "txtRangeAddress";
            this.txtRangeAddress.Size = new System.Drawing.Size(440, 40);
            this.txtRangeAddress.TabIndex = 14;
            this.txtRangeAddress.Label = "Range Address";
            this.txtRangeAddress.ShowLabel = true;
            this.txtRangeAddress.RequiredField = false;
            // 
            // txtDivisionCode
            // 
            this.txtDivisionCode.Location = new System.Drawing.Point(500, 199);
            this.txtDivisionCode.Name = "txtDivisionCode";
            this.txtDivisionCode.Size = new System.Drawing.Size(440, 40);
            this.txtDivisionCode.TabIndex = 15;
            this.txtDivisionCode.Label = "Division Code";
            this.txtDivisionCode.ShowLabel = true;
            this.txtDivisionCode.RequiredField = false;
            this.txtDivisionCode.NoProperCasing = true;
            // 
            // txtDivisionName
            // 
            this.txtDivisionName.Location = new System.Drawing.Point(500, 245);
            this.txtDivisionName.Name = "txtDivisionName";
            this.txtDivisionName.Size = new System.Drawing.Size(440, 40);
            this.txtDivisionName.TabIndex = 16;
            this.txtDivisionName.Label = "Division Name";
            this.txtDivisionName.ShowLabel = true;
            this.txtDivisionName.RequiredField = false;
            // 
            // txtDivisionAddress
            // 
            this.txtDivisionAddress.Location = new System.Drawing.Point(500, 291);
            this.txtDivisionAddress.Name = "txtDivisionAddress";
            this.txtDivisionAddress.Size = new System.Drawing.Size(440, 40);
            this.txtDivisionAddress.TabIndex = 17;
            this.txtDivisionAddress.Label = "Division Address";
            this.txtDivisionAddress.ShowLabel = true;
            this.txtDivisionAddress.RequiredField = false;
            // 
            // txtCommissionRateCode
            // 
            this.txtCommissionRateCode.Location = new System.Drawing.Point(500, 337);
            this.txtCommissionRateCode.Name = "txtCommissionRateCode";
            this.txtCommissionRateCode.Size = new System.Drawing.Size(440, 40);
            this.txtCommissionRateCode.TabIndex = 18;
            this.txtCommissionRateCode.Label = "Commissionerate Code";
            this.txtCommissionRateCode.ShowLabel = true;
            this.txtCommissionRateCode.RequiredField = false;
            this.txtCommissionRateCode.NoProperCasing = true;
            // 
            // txtCommissionRateName
            // 
            this.txtCommissionRateName.Location = new System.Drawing.Point(500, 383);
            this.txtCommissionRateName.Name = "txtCommissionRateName";
            this.txtCommissionRateName.Size = new System.Drawing.Size(440, 40);
            this.txtCommissionRateName.TabIndex = 19;
            this.txtCommissionRateName.Label = "Commissionerate Name";
            this.txtCommissionRateName.ShowLabel = true;
            this.txtCommissionRateName.RequiredField = false;
            // 
            // txtCommissionRateAddress
            // 
            this.txtCommissionRateAddress.Location = new System.Drawing.Point(500, 429);
            this.txtCommissionRateAddress.Name = "txtCommissionRateAddress";
            this.txtCommissionRateAddress.Size = new System.Drawing.Size(440, 40);
            this.txtCommissionRateAddress.TabIndex = 20;
            this.txtCommissionRateAddress.Label = "Commissionerate Address";
            this.txtCommissionRateAddress.ShowLabel = true;
            this.txtCommissionRateAddress.RequiredField = false;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(500, 530);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 35);
            this.btnSave.TabIndex = 21;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(613, 530);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 22;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmBusinessExcise
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Name = "frmBusinessExcise";
            this.ClientSize = new System.Drawing.Size(980, 600);
            this.Text = "Business Excise Details";
            this.CancelButton = this.btnClose;
            this.Load += new System.EventHandler(this.frmBusinessExcise_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBusinessExcise_FormClosed);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.ctlGistTextBox txtUnitMailingName;
        private RenneLia.CustomControls.ctlGistTextBox txtRegistrationNo;
        private RenneLia.CustomControls.ctlGistTextBox txtRegistrationDate;
        private RenneLia.CustomControls.ctlGistTextBox txtRegistrationType;
        private RenneLia.CustomControls.ctlGistTextBox txtManufacturerType;
        private RenneLia.CustomControls.ctlGistTextBox txtAddress1;
        private RenneLia.CustomControls.ctlGistTextBox txtAddress2;
        private RenneLia.CustomControls.ctlGistTextBox txtAddress3;
        private RenneLia.CustomControls.ctlGistTextBox txtAddress4;
        private RenneLia.CustomControls.ctlGistTextBox txtPinCode;
        private RenneLia.CustomControls.ctlGistTextBox txtPhone;
        private RenneLia.CustomControls.ctlGistTextBox txtLTUCode;
        private RenneLia.CustomControls.ctlGistTextBox txtRangeCode;
        private RenneLia.CustomControls.ctlGistTextBox txtRangeName;
        private RenneLia.CustomControls.ctlGistTextBox txtRangeAddress;
        private RenneLia.CustomControls.ctlGistTextBox txtDivisionCode;
        private RenneLia.CustomControls.ctlGistTextBox txtDivisionName;
        private RenneLia.CustomControls.ctlGistTextBox txtDivisionAddress;
        private RenneLia.CustomControls.ctlGistTextBox txtCommissionRateCode;
        private RenneLia.CustomControls.ctlGistTextBox txtCommissionRateName;
        private RenneLia.CustomControls.ctlGistTextBox txtCommissionRateAddress;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
