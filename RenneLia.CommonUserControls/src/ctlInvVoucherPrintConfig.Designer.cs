namespace RenneLia.CommonUserControls
{
    partial class ctlInvVoucherPrintConfig
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlInvVoucherPrintConfig));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.pnlBody = new RenneLia.CustomControls.NormalPanel();
            this.normalPanel6 = new RenneLia.CustomControls.NormalPanel();
            this.normalLabel21 = new RenneLia.CustomControls.NormalLabel();
            this.cmbSmallFontName = new RenneLia.CustomControls.NormalCombo();
            this.normalLabel20 = new RenneLia.CustomControls.NormalLabel();
            this.cmbBodyFontName = new RenneLia.CustomControls.NormalCombo();
            this.normalLabel9 = new RenneLia.CustomControls.NormalLabel();
            this.normalLabel18 = new RenneLia.CustomControls.NormalLabel();
            this.normalLabel10 = new RenneLia.CustomControls.NormalLabel();
            this.numUpDownSmallFontSize = new System.Windows.Forms.NumericUpDown();
            this.normalLabel17 = new RenneLia.CustomControls.NormalLabel();
            this.cmbTitleFontName = new RenneLia.CustomControls.NormalCombo();
            this.normalLabel16 = new RenneLia.CustomControls.NormalLabel();
            this.normalLabel14 = new RenneLia.CustomControls.NormalLabel();
            this.lblLabel2 = new RenneLia.CustomControls.NormalLabel();
            this.cmbNetAmountColor = new RenneLia.CustomControls.NormalCombo();
            this.numUpDownBodyFontSize = new System.Windows.Forms.NumericUpDown();
            this.normalLabel11 = new RenneLia.CustomControls.NormalLabel();
            this.cmbProductNameColor = new RenneLia.CustomControls.NormalCombo();
            this.cmbPartyNameCOlor = new RenneLia.CustomControls.NormalCombo();
            this.cmbBusinessNameColor = new RenneLia.CustomControls.NormalCombo();
            this.boldLabel7 = new RenneLia.CustomControls.BoldLabel();
            this.numUpDownTitleFontSize = new System.Windows.Forms.NumericUpDown();
            this.normalLabel12 = new RenneLia.CustomControls.NormalLabel();
            this.normalLabel13 = new RenneLia.CustomControls.NormalLabel();
            this.normalPanel5 = new RenneLia.CustomControls.NormalPanel();
            this.chkPrintPageNumber = new System.Windows.Forms.CheckBox();
            this.boldLabel3 = new RenneLia.CustomControls.BoldLabel();
            this.txtFooterText = new RenneLia.CustomControls.CustomTextBox();
            this.normalLabel2 = new RenneLia.CustomControls.NormalLabel();
            this.chkPrintChargesTotal = new System.Windows.Forms.CheckBox();
            this.chkPrintDateTime = new System.Windows.Forms.CheckBox();
            this.normalPanel4 = new RenneLia.CustomControls.NormalPanel();
            this.nudFixCharges = new System.Windows.Forms.NumericUpDown();
            this.chkPrintFixCharge = new System.Windows.Forms.CheckBox();
            this.nudChargePerQty = new System.Windows.Forms.NumericUpDown();
            this.chkPrintChargePerQty = new System.Windows.Forms.CheckBox();
            this.nudAmount = new System.Windows.Forms.NumericUpDown();
            this.chkPrintAmount = new System.Windows.Forms.CheckBox();
            this.nudMRP = new System.Windows.Forms.NumericUpDown();
            this.nudTaxPercentage = new System.Windows.Forms.NumericUpDown();
            this.nudAssessvalue = new System.Windows.Forms.NumericUpDown();
            this.nudHSNCode = new System.Windows.Forms.NumericUpDown();
            this.nudPTR = new System.Windows.Forms.NumericUpDown();
            this.nudDeal = new System.Windows.Forms.NumericUpDown();
            this.nudExpDate = new System.Windows.Forms.NumericUpDown();
            this.nudBatchNo = new System.Windows.Forms.NumericUpDown();
            this.nudQuantity = new System.Windows.Forms.NumericUpDown();
            this.nudPrice = new System.Windows.Forms.NumericUpDown();
            this.nudProductName = new System.Windows.Forms.NumericUpDown();
            this.nudDiscount = new System.Windows.Forms.NumericUpDown();
            this.chkPrintQuantity = new System.Windows.Forms.CheckBox();
            this.chkPrintRate = new System.Windows.Forms.CheckBox();
            this.boldLabel2 = new RenneLia.CustomControls.BoldLabel();
            this.chkPrintProductName = new System.Windows.Forms.CheckBox();
            this.chkPrintExpDate = new System.Windows.Forms.CheckBox();
            this.chkPrintHSNCode = new System.Windows.Forms.CheckBox();
            this.chkPrintDiscount = new System.Windows.Forms.CheckBox();
            this.chkPrintMRP = new System.Windows.Forms.CheckBox();
            this.chkPrintPTR = new System.Windows.Forms.CheckBox();
            this.chkPrintBatchNumber = new System.Windows.Forms.CheckBox();
            this.chkPrintDeal = new System.Windows.Forms.CheckBox();
            this.chkPrintAssessValue = new System.Windows.Forms.CheckBox();
            this.chkPrintTax = new System.Windows.Forms.CheckBox();
            this.normalPanel3 = new RenneLia.CustomControls.NormalPanel();
            this.txtHeaderNote = new RenneLia.CustomControls.CustomTextBox();
            this.boldLabel1 = new RenneLia.CustomControls.BoldLabel();
            this.normalLabel3 = new RenneLia.CustomControls.NormalLabel();
            this.numUpDownPlainTopMargin = new System.Windows.Forms.NumericUpDown();
            this.txtSlogan = new RenneLia.CustomControls.ctlGistTextBox();
            this.chkPlainPaper = new System.Windows.Forms.CheckBox();
            this.rbLeftAlignHeader = new System.Windows.Forms.RadioButton();
            this.chkPrintMS = new System.Windows.Forms.CheckBox();
            this.rbRightAlignHeader = new System.Windows.Forms.RadioButton();
            this.chkPrintOrderAndDate = new System.Windows.Forms.CheckBox();
            this.rbCenterAlignHeader = new System.Windows.Forms.RadioButton();
            this.pnlRight = new RenneLia.CustomControls.NormalPanel();
            this.normalPanel7 = new RenneLia.CustomControls.NormalPanel();
            this.pictureBoxQR = new System.Windows.Forms.PictureBox();
            this.txtPrintQR = new RenneLia.CustomControls.ctlGistTextBox();
            this.boldLabel6 = new RenneLia.CustomControls.BoldLabel();
            this.txtQRPath = new RenneLia.CustomControls.CustomTextBox();
            this.btnUploadQR = new RenneLia.CustomControls.NormalButton();
            this.pnlLogo = new RenneLia.CustomControls.NormalPanel();
            this.txtPrintLogo = new RenneLia.CustomControls.ctlGistTextBox();
            this.boldLabel5 = new RenneLia.CustomControls.BoldLabel();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.txtLogoPath = new RenneLia.CustomControls.CustomTextBox();
            this.numericUpDownLogoHeight = new System.Windows.Forms.NumericUpDown();
            this.btnUploadLogo = new RenneLia.CustomControls.NormalButton();
            this.normalLabel7 = new RenneLia.CustomControls.NormalLabel();
            this.numericUpDownLogoWidth = new System.Windows.Forms.NumericUpDown();
            this.normalLabel8 = new RenneLia.CustomControls.NormalLabel();
            this.normalPanel1 = new RenneLia.CustomControls.NormalPanel();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.pnlHeader = new RenneLia.CustomControls.NormalPanel();
            this.lblTitle = new RenneLia.CustomControls.BoldLabel();
            this.normalLabel1 = new RenneLia.CustomControls.NormalLabel();
            this.rbConfirmPrint = new System.Windows.Forms.RadioButton();
            this.rbDirectPrint = new System.Windows.Forms.RadioButton();
            this.rbNone = new System.Windows.Forms.RadioButton();
            this.panelSizeSection = new RenneLia.CustomControls.NormalPanel();
            this.normalLabel19 = new RenneLia.CustomControls.NormalLabel();
            this.nudBodyLines = new System.Windows.Forms.NumericUpDown();
            this.rbPaperSizeA5 = new System.Windows.Forms.RadioButton();
            this.normalLabel15 = new RenneLia.CustomControls.NormalLabel();
            this.nudTopMargin = new System.Windows.Forms.NumericUpDown();
            this.normalLabel4 = new RenneLia.CustomControls.NormalLabel();
            this.nudLeftMargin = new System.Windows.Forms.NumericUpDown();
            this.rbRollPaper = new System.Windows.Forms.RadioButton();
            this.rbHalfPage = new System.Windows.Forms.RadioButton();
            this.rbA4Size = new System.Windows.Forms.RadioButton();
            this.normalLabel5 = new RenneLia.CustomControls.NormalLabel();
            this.numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
            this.normalLabel6 = new RenneLia.CustomControls.NormalLabel();
            this.numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
            this.boldLabel4 = new RenneLia.CustomControls.BoldLabel();
            this.openFileDialogLogo = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialogQR = new System.Windows.Forms.OpenFileDialog();
            this.pnlMain.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.normalPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownSmallFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownBodyFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownTitleFontSize)).BeginInit();
            this.normalPanel5.SuspendLayout();
            this.normalPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFixCharges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudChargePerQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMRP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTaxPercentage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAssessvalue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHSNCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPTR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDeal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudExpDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBatchNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudProductName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiscount)).BeginInit();
            this.normalPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownPlainTopMargin)).BeginInit();
            this.pnlRight.SuspendLayout();
            this.normalPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxQR)).BeginInit();
            this.pnlLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLogoHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLogoWidth)).BeginInit();
            this.normalPanel1.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.panelSizeSection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBodyLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTopMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLeftMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new System.Drawing.Point(797, 0);
            this.ListViewCtl.Size = new System.Drawing.Size(10, 536);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlBody);
            this.pnlMain.Controls.Add(this.normalPanel1);
            this.pnlMain.Controls.Add(this.pnlHeader);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1209, 748);
            this.pnlMain.TabIndex = 1;
            // 
            // pnlBody
            // 
            this.pnlBody.AutoScroll = true;
            this.pnlBody.Controls.Add(this.normalPanel6);
            this.pnlBody.Controls.Add(this.normalPanel5);
            this.pnlBody.Controls.Add(this.normalPanel4);
            this.pnlBody.Controls.Add(this.normalPanel3);
            this.pnlBody.Controls.Add(this.pnlRight);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 130);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(1209, 573);
            this.pnlBody.TabIndex = 3;
            // 
            // normalPanel6
            // 
            this.normalPanel6.BackColor = System.Drawing.SystemColors.Info;
            this.normalPanel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel6.Controls.Add(this.normalLabel21);
            this.normalPanel6.Controls.Add(this.cmbSmallFontName);
            this.normalPanel6.Controls.Add(this.normalLabel20);
            this.normalPanel6.Controls.Add(this.cmbBodyFontName);
            this.normalPanel6.Controls.Add(this.normalLabel9);
            this.normalPanel6.Controls.Add(this.normalLabel18);
            this.normalPanel6.Controls.Add(this.normalLabel10);
            this.normalPanel6.Controls.Add(this.numUpDownSmallFontSize);
            this.normalPanel6.Controls.Add(this.normalLabel17);
            this.normalPanel6.Controls.Add(this.cmbTitleFontName);
            this.normalPanel6.Controls.Add(this.normalLabel16);
            this.normalPanel6.Controls.Add(this.normalLabel14);
            this.normalPanel6.Controls.Add(this.lblLabel2);
            this.normalPanel6.Controls.Add(this.cmbNetAmountColor);
            this.normalPanel6.Controls.Add(this.numUpDownBodyFontSize);
            this.normalPanel6.Controls.Add(this.normalLabel11);
            this.normalPanel6.Controls.Add(this.cmbProductNameColor);
            this.normalPanel6.Controls.Add(this.cmbPartyNameCOlor);
            this.normalPanel6.Controls.Add(this.cmbBusinessNameColor);
            this.normalPanel6.Controls.Add(this.boldLabel7);
            this.normalPanel6.Controls.Add(this.numUpDownTitleFontSize);
            this.normalPanel6.Controls.Add(this.normalLabel12);
            this.normalPanel6.Controls.Add(this.normalLabel13);
            this.normalPanel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanel6.Location = new System.Drawing.Point(0, 430);
            this.normalPanel6.Name = "normalPanel6";
            this.normalPanel6.Size = new System.Drawing.Size(848, 143);
            this.normalPanel6.TabIndex = 4;
            // 
            // normalLabel21
            // 
            this.normalLabel21.AutoSize = true;
            this.normalLabel21.Location = new System.Drawing.Point(13, 113);
            this.normalLabel21.Name = "normalLabel21";
            this.normalLabel21.Size = new System.Drawing.Size(57, 13);
            this.normalLabel21.TabIndex = 23;
            this.normalLabel21.Text = "Other Font";
            // 
            // cmbSmallFontName
            // 
            this.cmbSmallFontName.Font = new System.Drawing.Font("Arial Narrow", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSmallFontName.FormattingEnabled = true;
            this.cmbSmallFontName.Items.AddRange(new object[] {
            "Times New Roman",
            "Arial",
            "Calibri",
            "Comic Sans MS"});
            this.cmbSmallFontName.Location = new System.Drawing.Point(363, 109);
            this.cmbSmallFontName.Name = "cmbSmallFontName";
            this.cmbSmallFontName.Size = new System.Drawing.Size(121, 28);
            this.cmbSmallFontName.TabIndex = 10;
            // 
            // normalLabel20
            // 
            this.normalLabel20.AutoSize = true;
            this.normalLabel20.Location = new System.Drawing.Point(191, 86);
            this.normalLabel20.Name = "normalLabel20";
            this.normalLabel20.Size = new System.Drawing.Size(27, 13);
            this.normalLabel20.TabIndex = 22;
            this.normalLabel20.Text = "Size";
            // 
            // cmbBodyFontName
            // 
            this.cmbBodyFontName.Font = new System.Drawing.Font("Arial Narrow", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBodyFontName.FormattingEnabled = true;
            this.cmbBodyFontName.Items.AddRange(new object[] {
            "Times New Roman",
            "Arial",
            "Calibri",
            "Comic Sans MS"});
            this.cmbBodyFontName.Location = new System.Drawing.Point(687, 78);
            this.cmbBodyFontName.Name = "cmbBodyFontName";
            this.cmbBodyFontName.Size = new System.Drawing.Size(122, 28);
            this.cmbBodyFontName.TabIndex = 8;
            // 
            // normalLabel9
            // 
            this.normalLabel9.AutoSize = true;
            this.normalLabel9.Location = new System.Drawing.Point(312, 117);
            this.normalLabel9.Name = "normalLabel9";
            this.normalLabel9.Size = new System.Drawing.Size(35, 13);
            this.normalLabel9.TabIndex = 10;
            this.normalLabel9.Text = "Name";
            // 
            // normalLabel18
            // 
            this.normalLabel18.AutoSize = true;
            this.normalLabel18.Location = new System.Drawing.Point(497, 44);
            this.normalLabel18.Name = "normalLabel18";
            this.normalLabel18.Size = new System.Drawing.Size(90, 13);
            this.normalLabel18.TabIndex = 21;
            this.normalLabel18.Text = "Net Amount Color";
            // 
            // normalLabel10
            // 
            this.normalLabel10.AutoSize = true;
            this.normalLabel10.Location = new System.Drawing.Point(191, 115);
            this.normalLabel10.Name = "normalLabel10";
            this.normalLabel10.Size = new System.Drawing.Size(27, 13);
            this.normalLabel10.TabIndex = 9;
            this.normalLabel10.Text = "Size";
            // 
            // numUpDownSmallFontSize
            // 
            this.numUpDownSmallFontSize.Location = new System.Drawing.Point(232, 113);
            this.numUpDownSmallFontSize.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUpDownSmallFontSize.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numUpDownSmallFontSize.Name = "numUpDownSmallFontSize";
            this.numUpDownSmallFontSize.Size = new System.Drawing.Size(42, 20);
            this.numUpDownSmallFontSize.TabIndex = 9;
            this.numUpDownSmallFontSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numUpDownSmallFontSize.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // normalLabel17
            // 
            this.normalLabel17.AutoSize = true;
            this.normalLabel17.Location = new System.Drawing.Point(497, 11);
            this.normalLabel17.Name = "normalLabel17";
            this.normalLabel17.Size = new System.Drawing.Size(102, 13);
            this.normalLabel17.TabIndex = 20;
            this.normalLabel17.Text = "Product Name Color";
            // 
            // cmbTitleFontName
            // 
            this.cmbTitleFontName.Font = new System.Drawing.Font("Arial Narrow", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTitleFontName.FormattingEnabled = true;
            this.cmbTitleFontName.Items.AddRange(new object[] {
            "Times New Roman",
            "Arial",
            "Calibri",
            "Comic Sans MS"});
            this.cmbTitleFontName.Location = new System.Drawing.Point(363, 77);
            this.cmbTitleFontName.Name = "cmbTitleFontName";
            this.cmbTitleFontName.Size = new System.Drawing.Size(121, 28);
            this.cmbTitleFontName.TabIndex = 6;
            // 
            // normalLabel16
            // 
            this.normalLabel16.AutoSize = true;
            this.normalLabel16.Location = new System.Drawing.Point(191, 46);
            this.normalLabel16.Name = "normalLabel16";
            this.normalLabel16.Size = new System.Drawing.Size(89, 13);
            this.normalLabel16.TabIndex = 19;
            this.normalLabel16.Text = "Party Name Color";
            // 
            // normalLabel14
            // 
            this.normalLabel14.AutoSize = true;
            this.normalLabel14.Location = new System.Drawing.Point(191, 11);
            this.normalLabel14.Name = "normalLabel14";
            this.normalLabel14.Size = new System.Drawing.Size(107, 13);
            this.normalLabel14.TabIndex = 18;
            this.normalLabel14.Text = "Business Name Color";
            // 
            // lblLabel2
            // 
            this.lblLabel2.AutoSize = true;
            this.lblLabel2.Location = new System.Drawing.Point(644, 85);
            this.lblLabel2.Name = "lblLabel2";
            this.lblLabel2.Size = new System.Drawing.Size(35, 13);
            this.lblLabel2.TabIndex = 6;
            this.lblLabel2.Text = "Name";
            // 
            // cmbNetAmountColor
            // 
            this.cmbNetAmountColor.Font = new System.Drawing.Font("Arial Narrow", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbNetAmountColor.FormattingEnabled = true;
            this.cmbNetAmountColor.Items.AddRange(new object[] {
            "Black",
            "Blue",
            "Green",
            "Red"});
            this.cmbNetAmountColor.Location = new System.Drawing.Point(688, 36);
            this.cmbNetAmountColor.Name = "cmbNetAmountColor";
            this.cmbNetAmountColor.Size = new System.Drawing.Size(121, 28);
            this.cmbNetAmountColor.TabIndex = 4;
            // 
            // numUpDownBodyFontSize
            // 
            this.numUpDownBodyFontSize.Location = new System.Drawing.Point(581, 82);
            this.numUpDownBodyFontSize.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numUpDownBodyFontSize.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numUpDownBodyFontSize.Name = "numUpDownBodyFontSize";
            this.numUpDownBodyFontSize.Size = new System.Drawing.Size(42, 20);
            this.numUpDownBodyFontSize.TabIndex = 7;
            this.numUpDownBodyFontSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numUpDownBodyFontSize.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // normalLabel11
            // 
            this.normalLabel11.AutoSize = true;
            this.normalLabel11.Location = new System.Drawing.Point(497, 85);
            this.normalLabel11.Name = "normalLabel11";
            this.normalLabel11.Size = new System.Drawing.Size(78, 13);
            this.normalLabel11.TabIndex = 5;
            this.normalLabel11.Text = "Body Font Size";
            // 
            // cmbProductNameColor
            // 
            this.cmbProductNameColor.Font = new System.Drawing.Font("Arial Narrow", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbProductNameColor.FormattingEnabled = true;
            this.cmbProductNameColor.Items.AddRange(new object[] {
            "Black",
            "Blue",
            "Green",
            "Red"});
            this.cmbProductNameColor.Location = new System.Drawing.Point(688, 3);
            this.cmbProductNameColor.Name = "cmbProductNameColor";
            this.cmbProductNameColor.Size = new System.Drawing.Size(121, 28);
            this.cmbProductNameColor.TabIndex = 2;
            // 
            // cmbPartyNameCOlor
            // 
            this.cmbPartyNameCOlor.Font = new System.Drawing.Font("Arial Narrow", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPartyNameCOlor.FormattingEnabled = true;
            this.cmbPartyNameCOlor.Items.AddRange(new object[] {
            "Black",
            "Blue",
            "Green",
            "Red"});
            this.cmbPartyNameCOlor.Location = new System.Drawing.Point(363, 37);
            this.cmbPartyNameCOlor.Name = "cmbPartyNameCOlor";
            this.cmbPartyNameCOlor.Size = new System.Drawing.Size(121, 28);
            this.cmbPartyNameCOlor.TabIndex = 3;
            // 
            // cmbBusinessNameColor
            // 
            this.cmbBusinessNameColor.Font = new System.Drawing.Font("Arial Narrow", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBusinessNameColor.FormattingEnabled = true;
            this.cmbBusinessNameColor.Items.AddRange(new object[] {
            "Black",
            "Blue",
            "Green",
            "Red"});
            this.cmbBusinessNameColor.Location = new System.Drawing.Point(363, 3);
            this.cmbBusinessNameColor.Name = "cmbBusinessNameColor";
            this.cmbBusinessNameColor.Size = new System.Drawing.Size(121, 28);
            this.cmbBusinessNameColor.TabIndex = 1;
            // 
            // boldLabel7
            // 
            this.boldLabel7.AutoSize = true;
            this.boldLabel7.Location = new System.Drawing.Point(13, 5);
            this.boldLabel7.Name = "boldLabel7";
            this.boldLabel7.Size = new System.Drawing.Size(117, 13);
            this.boldLabel7.TabIndex = 9;
            this.boldLabel7.Text = "Color and Font Settings";
            // 
            // numUpDownTitleFontSize
            // 
            this.numUpDownTitleFontSize.Location = new System.Drawing.Point(235, 83);
            this.numUpDownTitleFontSize.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numUpDownTitleFontSize.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numUpDownTitleFontSize.Name = "numUpDownTitleFontSize";
            this.numUpDownTitleFontSize.Size = new System.Drawing.Size(42, 20);
            this.numUpDownTitleFontSize.TabIndex = 5;
            this.numUpDownTitleFontSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numUpDownTitleFontSize.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // normalLabel12
            // 
            this.normalLabel12.AutoSize = true;
            this.normalLabel12.Location = new System.Drawing.Point(312, 85);
            this.normalLabel12.Name = "normalLabel12";
            this.normalLabel12.Size = new System.Drawing.Size(35, 13);
            this.normalLabel12.TabIndex = 2;
            this.normalLabel12.Text = "Name";
            // 
            // normalLabel13
            // 
            this.normalLabel13.AutoSize = true;
            this.normalLabel13.Location = new System.Drawing.Point(10, 83);
            this.normalLabel13.Name = "normalLabel13";
            this.normalLabel13.Size = new System.Drawing.Size(51, 13);
            this.normalLabel13.TabIndex = 1;
            this.normalLabel13.Text = "Title Font";
            // 
            // normalPanel5
            // 
            this.normalPanel5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.normalPanel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel5.Controls.Add(this.chkPrintPageNumber);
            this.normalPanel5.Controls.Add(this.boldLabel3);
            this.normalPanel5.Controls.Add(this.txtFooterText);
            this.normalPanel5.Controls.Add(this.normalLabel2);
            this.normalPanel5.Controls.Add(this.chkPrintChargesTotal);
            this.normalPanel5.Controls.Add(this.chkPrintDateTime);
            this.normalPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanel5.Location = new System.Drawing.Point(0, 310);
            this.normalPanel5.Name = "normalPanel5";
            this.normalPanel5.Size = new System.Drawing.Size(848, 118);
            this.normalPanel5.TabIndex = 3;
            // 
            // chkPrintPageNumber
            // 
            this.chkPrintPageNumber.AutoSize = true;
            this.chkPrintPageNumber.Location = new System.Drawing.Point(551, 7);
            this.chkPrintPageNumber.Name = "chkPrintPageNumber";
            this.chkPrintPageNumber.Size = new System.Drawing.Size(115, 17);
            this.chkPrintPageNumber.TabIndex = 11;
            this.chkPrintPageNumber.Text = "Print Page Number";
            this.chkPrintPageNumber.UseVisualStyleBackColor = true;
            // 
            // boldLabel3
            // 
            this.boldLabel3.AutoSize = true;
            this.boldLabel3.Location = new System.Drawing.Point(18, 6);
            this.boldLabel3.Name = "boldLabel3";
            this.boldLabel3.Size = new System.Drawing.Size(76, 13);
            this.boldLabel3.TabIndex = 8;
            this.boldLabel3.Text = "Footer Section";
            // 
            // txtFooterText
            // 
            this.txtFooterText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFooterText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFooterText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFooterText.Location = new System.Drawing.Point(205, 33);
            this.txtFooterText.MaxLength = 500;
            this.txtFooterText.Multiline = true;
            this.txtFooterText.Name = "txtFooterText";
            this.txtFooterText.Size = new System.Drawing.Size(633, 80);
            this.txtFooterText.TabIndex = 3;
            // 
            // normalLabel2
            // 
            this.normalLabel2.AutoSize = true;
            this.normalLabel2.Location = new System.Drawing.Point(18, 50);
            this.normalLabel2.Name = "normalLabel2";
            this.normalLabel2.Size = new System.Drawing.Size(125, 13);
            this.normalLabel2.TabIndex = 10;
            this.normalLabel2.Text = "Footer Note (Max 5 lines)";
            this.normalLabel2.Click += new System.EventHandler(this.normalLabel2_Click);
            // 
            // chkPrintChargesTotal
            // 
            this.chkPrintChargesTotal.AutoSize = true;
            this.chkPrintChargesTotal.Location = new System.Drawing.Point(385, 7);
            this.chkPrintChargesTotal.Name = "chkPrintChargesTotal";
            this.chkPrintChargesTotal.Size = new System.Drawing.Size(116, 17);
            this.chkPrintChargesTotal.TabIndex = 2;
            this.chkPrintChargesTotal.Text = "Print Charges Total";
            this.chkPrintChargesTotal.UseVisualStyleBackColor = true;
            // 
            // chkPrintDateTime
            // 
            this.chkPrintDateTime.AutoSize = true;
            this.chkPrintDateTime.Location = new System.Drawing.Point(199, 7);
            this.chkPrintDateTime.Name = "chkPrintDateTime";
            this.chkPrintDateTime.Size = new System.Drawing.Size(139, 17);
            this.chkPrintDateTime.TabIndex = 1;
            this.chkPrintDateTime.Text = "Print Current Date&&Time";
            this.chkPrintDateTime.UseVisualStyleBackColor = true;
            // 
            // normalPanel4
            // 
            this.normalPanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel4.Controls.Add(this.nudFixCharges);
            this.normalPanel4.Controls.Add(this.chkPrintFixCharge);
            this.normalPanel4.Controls.Add(this.nudChargePerQty);
            this.normalPanel4.Controls.Add(this.chkPrintChargePerQty);
            this.normalPanel4.Controls.Add(this.nudAmount);
            this.normalPanel4.Controls.Add(this.chkPrintAmount);
            this.normalPanel4.Controls.Add(this.nudMRP);
            this.normalPanel4.Controls.Add(this.nudTaxPercentage);
            this.normalPanel4.Controls.Add(this.nudAssessvalue);
            this.normalPanel4.Controls.Add(this.nudHSNCode);
            this.normalPanel4.Controls.Add(this.nudPTR);
            this.normalPanel4.Controls.Add(this.nudDeal);
            this.normalPanel4.Controls.Add(this.nudExpDate);
            this.normalPanel4.Controls.Add(this.nudBatchNo);
            this.normalPanel4.Controls.Add(this.nudQuantity);
            this.normalPanel4.Controls.Add(this.nudPrice);
            this.normalPanel4.Controls.Add(this.nudProductName);
            this.normalPanel4.Controls.Add(this.nudDiscount);
            this.normalPanel4.Controls.Add(this.chkPrintQuantity);
            this.normalPanel4.Controls.Add(this.chkPrintRate);
            this.normalPanel4.Controls.Add(this.boldLabel2);
            this.normalPanel4.Controls.Add(this.chkPrintProductName);
            this.normalPanel4.Controls.Add(this.chkPrintExpDate);
            this.normalPanel4.Controls.Add(this.chkPrintHSNCode);
            this.normalPanel4.Controls.Add(this.chkPrintDiscount);
            this.normalPanel4.Controls.Add(this.chkPrintMRP);
            this.normalPanel4.Controls.Add(this.chkPrintPTR);
            this.normalPanel4.Controls.Add(this.chkPrintBatchNumber);
            this.normalPanel4.Controls.Add(this.chkPrintDeal);
            this.normalPanel4.Controls.Add(this.chkPrintAssessValue);
            this.normalPanel4.Controls.Add(this.chkPrintTax);
            this.normalPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanel4.Location = new System.Drawing.Point(0, 166);
            this.normalPanel4.Name = "normalPanel4";
            this.normalPanel4.Size = new System.Drawing.Size(848, 144);
            this.normalPanel4.TabIndex = 2;
            // 
            // nudFixCharges
            // 
            this.nudFixCharges.Location = new System.Drawing.Point(746, 116);
            this.nudFixCharges.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.nudFixCharges.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudFixCharges.Name = "nudFixCharges";
            this.nudFixCharges.Size = new System.Drawing.Size(59, 20);
            this.nudFixCharges.TabIndex = 35;
            this.nudFixCharges.Value = new decimal(new int[] {
            55,
            0,
            0,
            0});
            // 
            // chkPrintFixCharge
            // 
            this.chkPrintFixCharge.AutoSize = true;
            this.chkPrintFixCharge.Enabled = false;
            this.chkPrintFixCharge.Location = new System.Drawing.Point(633, 116);
            this.chkPrintFixCharge.Name = "chkPrintFixCharge";
            this.chkPrintFixCharge.Size = new System.Drawing.Size(76, 17);
            this.chkPrintFixCharge.TabIndex = 34;
            this.chkPrintFixCharge.Text = "Fix Charge";
            this.chkPrintFixCharge.UseVisualStyleBackColor = true;
            // 
            // nudChargePerQty
            // 
            this.nudChargePerQty.Location = new System.Drawing.Point(746, 90);
            this.nudChargePerQty.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.nudChargePerQty.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudChargePerQty.Name = "nudChargePerQty";
            this.nudChargePerQty.Size = new System.Drawing.Size(59, 20);
            this.nudChargePerQty.TabIndex = 33;
            this.nudChargePerQty.Value = new decimal(new int[] {
            55,
            0,
            0,
            0});
            // 
            // chkPrintChargePerQty
            // 
            this.chkPrintChargePerQty.AutoSize = true;
            this.chkPrintChargePerQty.Enabled = false;
            this.chkPrintChargePerQty.Location = new System.Drawing.Point(633, 90);
            this.chkPrintChargePerQty.Name = "chkPrintChargePerQty";
            this.chkPrintChargePerQty.Size = new System.Drawing.Size(98, 17);
            this.chkPrintChargePerQty.TabIndex = 32;
            this.chkPrintChargePerQty.Text = "Charge Per Qty";
            this.chkPrintChargePerQty.UseVisualStyleBackColor = true;
            // 
            // nudAmount
            // 
            this.nudAmount.Location = new System.Drawing.Point(310, 116);
            this.nudAmount.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.nudAmount.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudAmount.Name = "nudAmount";
            this.nudAmount.Size = new System.Drawing.Size(59, 20);
            this.nudAmount.TabIndex = 31;
            this.nudAmount.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // chkPrintAmount
            // 
            this.chkPrintAmount.AutoSize = true;
            this.chkPrintAmount.Checked = true;
            this.chkPrintAmount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPrintAmount.Enabled = false;
            this.chkPrintAmount.Location = new System.Drawing.Point(194, 116);
            this.chkPrintAmount.Name = "chkPrintAmount";
            this.chkPrintAmount.Size = new System.Drawing.Size(62, 17);
            this.chkPrintAmount.TabIndex = 30;
            this.chkPrintAmount.Text = "Amount";
            this.chkPrintAmount.UseVisualStyleBackColor = true;
            // 
            // nudMRP
            // 
            this.nudMRP.Location = new System.Drawing.Point(521, 116);
            this.nudMRP.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.nudMRP.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudMRP.Name = "nudMRP";
            this.nudMRP.Size = new System.Drawing.Size(59, 20);
            this.nudMRP.TabIndex = 24;
            this.nudMRP.Value = new decimal(new int[] {
            55,
            0,
            0,
            0});
            // 
            // nudTaxPercentage
            // 
            this.nudTaxPercentage.Location = new System.Drawing.Point(746, 62);
            this.nudTaxPercentage.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.nudTaxPercentage.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudTaxPercentage.Name = "nudTaxPercentage";
            this.nudTaxPercentage.Size = new System.Drawing.Size(59, 20);
            this.nudTaxPercentage.TabIndex = 22;
            this.nudTaxPercentage.Value = new decimal(new int[] {
            55,
            0,
            0,
            0});
            // 
            // nudAssessvalue
            // 
            this.nudAssessvalue.Location = new System.Drawing.Point(746, 34);
            this.nudAssessvalue.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.nudAssessvalue.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudAssessvalue.Name = "nudAssessvalue";
            this.nudAssessvalue.Size = new System.Drawing.Size(59, 20);
            this.nudAssessvalue.TabIndex = 20;
            this.nudAssessvalue.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // nudHSNCode
            // 
            this.nudHSNCode.Location = new System.Drawing.Point(746, 6);
            this.nudHSNCode.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.nudHSNCode.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudHSNCode.Name = "nudHSNCode";
            this.nudHSNCode.Size = new System.Drawing.Size(59, 20);
            this.nudHSNCode.TabIndex = 18;
            this.nudHSNCode.Value = new decimal(new int[] {
            65,
            0,
            0,
            0});
            // 
            // nudPTR
            // 
            this.nudPTR.Location = new System.Drawing.Point(521, 90);
            this.nudPTR.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.nudPTR.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudPTR.Name = "nudPTR";
            this.nudPTR.Size = new System.Drawing.Size(59, 20);
            this.nudPTR.TabIndex = 16;
            this.nudPTR.Value = new decimal(new int[] {
            55,
            0,
            0,
            0});
            // 
            // nudDeal
            // 
            this.nudDeal.Location = new System.Drawing.Point(521, 62);
            this.nudDeal.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.nudDeal.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudDeal.Name = "nudDeal";
            this.nudDeal.Size = new System.Drawing.Size(59, 20);
            this.nudDeal.TabIndex = 14;
            this.nudDeal.Value = new decimal(new int[] {
            65,
            0,
            0,
            0});
            // 
            // nudExpDate
            // 
            this.nudExpDate.Location = new System.Drawing.Point(521, 34);
            this.nudExpDate.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.nudExpDate.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudExpDate.Name = "nudExpDate";
            this.nudExpDate.Size = new System.Drawing.Size(59, 20);
            this.nudExpDate.TabIndex = 12;
            this.nudExpDate.Value = new decimal(new int[] {
            65,
            0,
            0,
            0});
            // 
            // nudBatchNo
            // 
            this.nudBatchNo.Location = new System.Drawing.Point(521, 6);
            this.nudBatchNo.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.nudBatchNo.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudBatchNo.Name = "nudBatchNo";
            this.nudBatchNo.Size = new System.Drawing.Size(59, 20);
            this.nudBatchNo.TabIndex = 10;
            this.nudBatchNo.Value = new decimal(new int[] {
            75,
            0,
            0,
            0});
            // 
            // nudQuantity
            // 
            this.nudQuantity.Location = new System.Drawing.Point(310, 62);
            this.nudQuantity.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.nudQuantity.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudQuantity.Name = "nudQuantity";
            this.nudQuantity.Size = new System.Drawing.Size(59, 20);
            this.nudQuantity.TabIndex = 8;
            this.nudQuantity.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
            // 
            // nudPrice
            // 
            this.nudPrice.Location = new System.Drawing.Point(310, 34);
            this.nudPrice.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.nudPrice.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudPrice.Name = "nudPrice";
            this.nudPrice.Size = new System.Drawing.Size(59, 20);
            this.nudPrice.TabIndex = 6;
            this.nudPrice.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // nudProductName
            // 
            this.nudProductName.Location = new System.Drawing.Point(310, 6);
            this.nudProductName.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.nudProductName.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudProductName.Name = "nudProductName";
            this.nudProductName.Size = new System.Drawing.Size(59, 20);
            this.nudProductName.TabIndex = 4;
            this.nudProductName.Value = new decimal(new int[] {
            305,
            0,
            0,
            0});
            // 
            // nudDiscount
            // 
            this.nudDiscount.Location = new System.Drawing.Point(310, 90);
            this.nudDiscount.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.nudDiscount.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudDiscount.Name = "nudDiscount";
            this.nudDiscount.Size = new System.Drawing.Size(59, 20);
            this.nudDiscount.TabIndex = 2;
            this.nudDiscount.Value = new decimal(new int[] {
            53,
            0,
            0,
            0});
            // 
            // chkPrintQuantity
            // 
            this.chkPrintQuantity.AutoSize = true;
            this.chkPrintQuantity.Checked = true;
            this.chkPrintQuantity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPrintQuantity.Enabled = false;
            this.chkPrintQuantity.Location = new System.Drawing.Point(194, 62);
            this.chkPrintQuantity.Name = "chkPrintQuantity";
            this.chkPrintQuantity.Size = new System.Drawing.Size(65, 17);
            this.chkPrintQuantity.TabIndex = 7;
            this.chkPrintQuantity.Text = "Quantity";
            this.chkPrintQuantity.UseVisualStyleBackColor = true;
            // 
            // chkPrintRate
            // 
            this.chkPrintRate.AutoSize = true;
            this.chkPrintRate.Checked = true;
            this.chkPrintRate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPrintRate.Enabled = false;
            this.chkPrintRate.Location = new System.Drawing.Point(194, 34);
            this.chkPrintRate.Name = "chkPrintRate";
            this.chkPrintRate.Size = new System.Drawing.Size(50, 17);
            this.chkPrintRate.TabIndex = 5;
            this.chkPrintRate.Text = "Price";
            this.chkPrintRate.UseVisualStyleBackColor = true;
            // 
            // boldLabel2
            // 
            this.boldLabel2.AutoSize = true;
            this.boldLabel2.Location = new System.Drawing.Point(18, 18);
            this.boldLabel2.Name = "boldLabel2";
            this.boldLabel2.Size = new System.Drawing.Size(122, 13);
            this.boldLabel2.TabIndex = 29;
            this.boldLabel2.Text = "Item Columns and Width";
            // 
            // chkPrintProductName
            // 
            this.chkPrintProductName.AutoSize = true;
            this.chkPrintProductName.Checked = true;
            this.chkPrintProductName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPrintProductName.Enabled = false;
            this.chkPrintProductName.Location = new System.Drawing.Point(194, 6);
            this.chkPrintProductName.Name = "chkPrintProductName";
            this.chkPrintProductName.Size = new System.Drawing.Size(94, 17);
            this.chkPrintProductName.TabIndex = 3;
            this.chkPrintProductName.Text = "Product Name";
            this.chkPrintProductName.UseVisualStyleBackColor = true;
            // 
            // chkPrintExpDate
            // 
            this.chkPrintExpDate.AutoSize = true;
            this.chkPrintExpDate.Location = new System.Drawing.Point(416, 34);
            this.chkPrintExpDate.Name = "chkPrintExpDate";
            this.chkPrintExpDate.Size = new System.Drawing.Size(71, 17);
            this.chkPrintExpDate.TabIndex = 11;
            this.chkPrintExpDate.Text = "Exp. date";
            this.chkPrintExpDate.UseVisualStyleBackColor = true;
            // 
            // chkPrintHSNCode
            // 
            this.chkPrintHSNCode.AutoSize = true;
            this.chkPrintHSNCode.Location = new System.Drawing.Point(633, 6);
            this.chkPrintHSNCode.Name = "chkPrintHSNCode";
            this.chkPrintHSNCode.Size = new System.Drawing.Size(74, 17);
            this.chkPrintHSNCode.TabIndex = 17;
            this.chkPrintHSNCode.Text = "HSNCode";
            this.chkPrintHSNCode.UseVisualStyleBackColor = true;
            // 
            // chkPrintDiscount
            // 
            this.chkPrintDiscount.AutoSize = true;
            this.chkPrintDiscount.Enabled = false;
            this.chkPrintDiscount.Location = new System.Drawing.Point(194, 90);
            this.chkPrintDiscount.Name = "chkPrintDiscount";
            this.chkPrintDiscount.Size = new System.Drawing.Size(68, 17);
            this.chkPrintDiscount.TabIndex = 1;
            this.chkPrintDiscount.Text = "Discount";
            this.chkPrintDiscount.UseVisualStyleBackColor = true;
            // 
            // chkPrintMRP
            // 
            this.chkPrintMRP.AutoSize = true;
            this.chkPrintMRP.Location = new System.Drawing.Point(416, 116);
            this.chkPrintMRP.Name = "chkPrintMRP";
            this.chkPrintMRP.Size = new System.Drawing.Size(50, 17);
            this.chkPrintMRP.TabIndex = 23;
            this.chkPrintMRP.Text = "MRP";
            this.chkPrintMRP.UseVisualStyleBackColor = true;
            // 
            // chkPrintPTR
            // 
            this.chkPrintPTR.AutoSize = true;
            this.chkPrintPTR.Location = new System.Drawing.Point(416, 90);
            this.chkPrintPTR.Name = "chkPrintPTR";
            this.chkPrintPTR.Size = new System.Drawing.Size(48, 17);
            this.chkPrintPTR.TabIndex = 15;
            this.chkPrintPTR.Text = "PTR";
            this.chkPrintPTR.UseVisualStyleBackColor = true;
            // 
            // chkPrintBatchNumber
            // 
            this.chkPrintBatchNumber.AutoSize = true;
            this.chkPrintBatchNumber.Location = new System.Drawing.Point(416, 6);
            this.chkPrintBatchNumber.Name = "chkPrintBatchNumber";
            this.chkPrintBatchNumber.Size = new System.Drawing.Size(54, 17);
            this.chkPrintBatchNumber.TabIndex = 9;
            this.chkPrintBatchNumber.Text = "Batch";
            this.chkPrintBatchNumber.UseVisualStyleBackColor = true;
            // 
            // chkPrintDeal
            // 
            this.chkPrintDeal.AutoSize = true;
            this.chkPrintDeal.Location = new System.Drawing.Point(416, 62);
            this.chkPrintDeal.Name = "chkPrintDeal";
            this.chkPrintDeal.Size = new System.Drawing.Size(74, 17);
            this.chkPrintDeal.TabIndex = 13;
            this.chkPrintDeal.Text = "Deal/Free";
            this.chkPrintDeal.UseVisualStyleBackColor = true;
            // 
            // chkPrintAssessValue
            // 
            this.chkPrintAssessValue.AutoSize = true;
            this.chkPrintAssessValue.Location = new System.Drawing.Point(633, 34);
            this.chkPrintAssessValue.Name = "chkPrintAssessValue";
            this.chkPrintAssessValue.Size = new System.Drawing.Size(89, 17);
            this.chkPrintAssessValue.TabIndex = 19;
            this.chkPrintAssessValue.Text = "Assess Value";
            this.chkPrintAssessValue.UseVisualStyleBackColor = true;
            // 
            // chkPrintTax
            // 
            this.chkPrintTax.AutoSize = true;
            this.chkPrintTax.Location = new System.Drawing.Point(633, 62);
            this.chkPrintTax.Name = "chkPrintTax";
            this.chkPrintTax.Size = new System.Drawing.Size(52, 17);
            this.chkPrintTax.TabIndex = 21;
            this.chkPrintTax.Text = "Tax%";
            this.chkPrintTax.UseVisualStyleBackColor = true;
            // 
            // normalPanel3
            // 
            this.normalPanel3.BackColor = System.Drawing.SystemColors.Info;
            this.normalPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel3.Controls.Add(this.txtHeaderNote);
            this.normalPanel3.Controls.Add(this.boldLabel1);
            this.normalPanel3.Controls.Add(this.normalLabel3);
            this.normalPanel3.Controls.Add(this.numUpDownPlainTopMargin);
            this.normalPanel3.Controls.Add(this.txtSlogan);
            this.normalPanel3.Controls.Add(this.chkPlainPaper);
            this.normalPanel3.Controls.Add(this.rbLeftAlignHeader);
            this.normalPanel3.Controls.Add(this.chkPrintMS);
            this.normalPanel3.Controls.Add(this.rbRightAlignHeader);
            this.normalPanel3.Controls.Add(this.chkPrintOrderAndDate);
            this.normalPanel3.Controls.Add(this.rbCenterAlignHeader);
            this.normalPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanel3.Location = new System.Drawing.Point(0, 0);
            this.normalPanel3.Name = "normalPanel3";
            this.normalPanel3.Size = new System.Drawing.Size(848, 166);
            this.normalPanel3.TabIndex = 1;
            // 
            // txtHeaderNote
            // 
            this.txtHeaderNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHeaderNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHeaderNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHeaderNote.Location = new System.Drawing.Point(194, 60);
            this.txtHeaderNote.MaxLength = 500;
            this.txtHeaderNote.Multiline = true;
            this.txtHeaderNote.Name = "txtHeaderNote";
            this.txtHeaderNote.Size = new System.Drawing.Size(644, 75);
            this.txtHeaderNote.TabIndex = 4;
            // 
            // boldLabel1
            // 
            this.boldLabel1.AutoSize = true;
            this.boldLabel1.Location = new System.Drawing.Point(15, 13);
            this.boldLabel1.Name = "boldLabel1";
            this.boldLabel1.Size = new System.Drawing.Size(91, 13);
            this.boldLabel1.TabIndex = 11;
            this.boldLabel1.Text = "Header Alignment";
            // 
            // normalLabel3
            // 
            this.normalLabel3.AutoSize = true;
            this.normalLabel3.Location = new System.Drawing.Point(15, 63);
            this.normalLabel3.Name = "normalLabel3";
            this.normalLabel3.Size = new System.Drawing.Size(130, 13);
            this.normalLabel3.TabIndex = 13;
            this.normalLabel3.Text = "Header Note (Max 4 lines)";
            // 
            // numUpDownPlainTopMargin
            // 
            this.numUpDownPlainTopMargin.Enabled = false;
            this.numUpDownPlainTopMargin.Location = new System.Drawing.Point(367, 139);
            this.numUpDownPlainTopMargin.Maximum = new decimal(new int[] {
            800,
            0,
            0,
            0});
            this.numUpDownPlainTopMargin.Name = "numUpDownPlainTopMargin";
            this.numUpDownPlainTopMargin.Size = new System.Drawing.Size(65, 20);
            this.numUpDownPlainTopMargin.TabIndex = 6;
            this.numUpDownPlainTopMargin.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // txtSlogan
            // 
            this.txtSlogan.ActualValue = 0M;
            this.txtSlogan.AddEndOfList = false;
            this.txtSlogan.ColumnIndex = 0;
            this.txtSlogan.ColumnName = null;
            this.txtSlogan.ControlInGrid = false;
            this.txtSlogan.DoNotClearListViewItems = false;
            this.txtSlogan.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.String;
            this.txtSlogan.HideSelection = true;
            this.txtSlogan.IsAllowNegativeValue = false;
            this.txtSlogan.IsBooleanValue = false;
            this.txtSlogan.IsDate = false;
            this.txtSlogan.IsDeal = false;
            this.txtSlogan.IsDrCr = false;
            this.txtSlogan.IsEmailField = false;
            this.txtSlogan.IsExpDate = false;
            this.txtSlogan.IsFirstObject = false;
            this.txtSlogan.IsNotValidateFinancialYear = false;
            this.txtSlogan.IsNumericOnlyField = false;
            this.txtSlogan.IsSpecialCharsNotAllowed = false;
            this.txtSlogan.IsURLField = false;
            this.txtSlogan.IsValidControl = false;
            this.txtSlogan.KeepListVisible = false;
            this.txtSlogan.Label = "Header Slogan";
            this.txtSlogan.ListDataHeaders = null;
            this.txtSlogan.ListDataIdField = null;
            this.txtSlogan.ListDataRows = null;
            this.txtSlogan.ListviewControl = null;
            this.txtSlogan.ListviewControlHeight = 0;
            this.txtSlogan.ListviewControlWidth = 0;
            this.txtSlogan.ListviewOnFocus = false;
            this.txtSlogan.Location = new System.Drawing.Point(11, 36);
            this.txtSlogan.MaxLength = 50;
            this.txtSlogan.Name = "txtSlogan";
            this.txtSlogan.NextFocusControl = null;
            this.txtSlogan.NoProperCasing = false;
            this.txtSlogan.ParentGrid = null;
            this.txtSlogan.PasswordChar = '\0';
            this.txtSlogan.PutCursorToEndOnfocus = false;
            this.txtSlogan.ReadOnly = false;
            this.txtSlogan.ReplacementValueOfSpaceKey = null;
            this.txtSlogan.RequiredField = false;
            this.txtSlogan.SearchByCode = false;
            this.txtSlogan.SearchCode = null;
            this.txtSlogan.SelectedId = null;
            this.txtSlogan.SelectionLength = 0;
            this.txtSlogan.SelectionStart = 0;
            this.txtSlogan.ShowLabel = true;
            this.txtSlogan.ShowListviewActualSize = false;
            this.txtSlogan.Size = new System.Drawing.Size(821, 18);
            this.txtSlogan.StopEnterKey = false;
            this.txtSlogan.SupressValidation = false;
            this.txtSlogan.TabIndex = 14;
            this.txtSlogan.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSlogan.TextBoxBoolean = false;
            this.txtSlogan.TextBoxDate = new System.Nullable<System.DateTime>();
            this.txtSlogan.TextBoxDecimal = 0M;
            this.txtSlogan.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.DEBIT;
            this.txtSlogan.TextBoxExpDateFormat = new System.Nullable<System.DateTime>();
            this.txtSlogan.ToolTipOnFocus = null;
            this.txtSlogan.ValidValue = null;
            this.txtSlogan.WordWrap = true;
            // 
            // chkPlainPaper
            // 
            this.chkPlainPaper.AutoSize = true;
            this.chkPlainPaper.Location = new System.Drawing.Point(194, 141);
            this.chkPlainPaper.Name = "chkPlainPaper";
            this.chkPlainPaper.Size = new System.Drawing.Size(162, 17);
            this.chkPlainPaper.TabIndex = 5;
            this.chkPlainPaper.Text = "Print on Letter Head.  Margin";
            this.chkPlainPaper.UseVisualStyleBackColor = true;
            this.chkPlainPaper.CheckedChanged += new System.EventHandler(this.chkPlainPaper_CheckedChanged);
            // 
            // rbLeftAlignHeader
            // 
            this.rbLeftAlignHeader.AutoSize = true;
            this.rbLeftAlignHeader.Checked = true;
            this.rbLeftAlignHeader.Location = new System.Drawing.Point(199, 13);
            this.rbLeftAlignHeader.Name = "rbLeftAlignHeader";
            this.rbLeftAlignHeader.Size = new System.Drawing.Size(69, 17);
            this.rbLeftAlignHeader.TabIndex = 1;
            this.rbLeftAlignHeader.TabStop = true;
            this.rbLeftAlignHeader.Text = "Left Align";
            this.rbLeftAlignHeader.UseVisualStyleBackColor = true;
            // 
            // chkPrintMS
            // 
            this.chkPrintMS.AutoSize = true;
            this.chkPrintMS.Location = new System.Drawing.Point(675, 141);
            this.chkPrintMS.Name = "chkPrintMS";
            this.chkPrintMS.Size = new System.Drawing.Size(127, 17);
            this.chkPrintMS.TabIndex = 8;
            this.chkPrintMS.Text = "M/s Prefix with Name";
            this.chkPrintMS.UseVisualStyleBackColor = true;
            // 
            // rbRightAlignHeader
            // 
            this.rbRightAlignHeader.AutoSize = true;
            this.rbRightAlignHeader.Enabled = false;
            this.rbRightAlignHeader.Location = new System.Drawing.Point(522, 13);
            this.rbRightAlignHeader.Name = "rbRightAlignHeader";
            this.rbRightAlignHeader.Size = new System.Drawing.Size(76, 17);
            this.rbRightAlignHeader.TabIndex = 3;
            this.rbRightAlignHeader.Text = "Right Align";
            this.rbRightAlignHeader.UseVisualStyleBackColor = true;
            // 
            // chkPrintOrderAndDate
            // 
            this.chkPrintOrderAndDate.AutoSize = true;
            this.chkPrintOrderAndDate.Location = new System.Drawing.Point(502, 141);
            this.chkPrintOrderAndDate.Name = "chkPrintOrderAndDate";
            this.chkPrintOrderAndDate.Size = new System.Drawing.Size(139, 17);
            this.chkPrintOrderAndDate.TabIndex = 7;
            this.chkPrintOrderAndDate.Text = "Order Number && Challan";
            this.chkPrintOrderAndDate.UseVisualStyleBackColor = true;
            // 
            // rbCenterAlignHeader
            // 
            this.rbCenterAlignHeader.AutoSize = true;
            this.rbCenterAlignHeader.Location = new System.Drawing.Point(354, 13);
            this.rbCenterAlignHeader.Name = "rbCenterAlignHeader";
            this.rbCenterAlignHeader.Size = new System.Drawing.Size(82, 17);
            this.rbCenterAlignHeader.TabIndex = 2;
            this.rbCenterAlignHeader.Text = "Center Align";
            this.rbCenterAlignHeader.UseVisualStyleBackColor = true;
            // 
            // pnlRight
            // 
            this.pnlRight.BackColor = System.Drawing.SystemColors.Control;
            this.pnlRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRight.Controls.Add(this.normalPanel7);
            this.pnlRight.Controls.Add(this.pnlLogo);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(848, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(361, 573);
            this.pnlRight.TabIndex = 5;
            // 
            // normalPanel7
            // 
            this.normalPanel7.Controls.Add(this.pictureBoxQR);
            this.normalPanel7.Controls.Add(this.txtPrintQR);
            this.normalPanel7.Controls.Add(this.boldLabel6);
            this.normalPanel7.Controls.Add(this.txtQRPath);
            this.normalPanel7.Controls.Add(this.btnUploadQR);
            this.normalPanel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanel7.Location = new System.Drawing.Point(0, 332);
            this.normalPanel7.Name = "normalPanel7";
            this.normalPanel7.Size = new System.Drawing.Size(359, 239);
            this.normalPanel7.TabIndex = 26;
            // 
            // pictureBoxQR
            // 
            this.pictureBoxQR.Location = new System.Drawing.Point(7, 83);
            this.pictureBoxQR.Name = "pictureBoxQR";
            this.pictureBoxQR.Size = new System.Drawing.Size(335, 120);
            this.pictureBoxQR.TabIndex = 20;
            this.pictureBoxQR.TabStop = false;
            // 
            // txtPrintQR
            // 
            this.txtPrintQR.ActualValue = 0M;
            this.txtPrintQR.AddEndOfList = false;
            this.txtPrintQR.ColumnIndex = 0;
            this.txtPrintQR.ColumnName = null;
            this.txtPrintQR.ControlInGrid = false;
            this.txtPrintQR.DoNotClearListViewItems = false;
            this.txtPrintQR.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.String;
            this.txtPrintQR.HideSelection = true;
            this.txtPrintQR.IsAllowNegativeValue = false;
            this.txtPrintQR.IsBooleanValue = true;
            this.txtPrintQR.IsDate = false;
            this.txtPrintQR.IsDeal = false;
            this.txtPrintQR.IsDrCr = false;
            this.txtPrintQR.IsEmailField = false;
            this.txtPrintQR.IsExpDate = false;
            this.txtPrintQR.IsFirstObject = false;
            this.txtPrintQR.IsNotValidateFinancialYear = false;
            this.txtPrintQR.IsNumericOnlyField = false;
            this.txtPrintQR.IsSpecialCharsNotAllowed = false;
            this.txtPrintQR.IsURLField = false;
            this.txtPrintQR.IsValidControl = false;
            this.txtPrintQR.KeepListVisible = false;
            this.txtPrintQR.Label = "Print QR (Y/N)";
            this.txtPrintQR.ListDataHeaders = null;
            this.txtPrintQR.ListDataIdField = null;
            this.txtPrintQR.ListDataRows = null;
            this.txtPrintQR.ListviewControl = null;
            this.txtPrintQR.ListviewControlHeight = 0;
            this.txtPrintQR.ListviewControlWidth = 0;
            this.txtPrintQR.ListviewOnFocus = false;
            this.txtPrintQR.Location = new System.Drawing.Point(124, 6);
            this.txtPrintQR.MaxLength = 32767;
            this.txtPrintQR.Name = "txtPrintQR";
            this.txtPrintQR.NextFocusControl = null;
            this.txtPrintQR.NoProperCasing = false;
            this.txtPrintQR.ParentGrid = null;
            this.txtPrintQR.PasswordChar = '\0';
            this.txtPrintQR.PutCursorToEndOnfocus = false;
            this.txtPrintQR.ReadOnly = false;
            this.txtPrintQR.ReplacementValueOfSpaceKey = null;
            this.txtPrintQR.RequiredField = false;
            this.txtPrintQR.SearchByCode = false;
            this.txtPrintQR.SearchCode = null;
            this.txtPrintQR.SelectedId = null;
            this.txtPrintQR.SelectionLength = 0;
            this.txtPrintQR.SelectionStart = 0;
            this.txtPrintQR.ShowLabel = true;
            this.txtPrintQR.ShowListviewActualSize = false;
            this.txtPrintQR.Size = new System.Drawing.Size(218, 18);
            this.txtPrintQR.StopEnterKey = false;
            this.txtPrintQR.SupressValidation = false;
            this.txtPrintQR.TabIndex = 1;
            this.txtPrintQR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPrintQR.TextBoxBoolean = false;
            this.txtPrintQR.TextBoxDate = new System.Nullable<System.DateTime>();
            this.txtPrintQR.TextBoxDecimal = 0M;
            this.txtPrintQR.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.DEBIT;
            this.txtPrintQR.TextBoxExpDateFormat = new System.Nullable<System.DateTime>();
            this.txtPrintQR.ToolTipOnFocus = null;
            this.txtPrintQR.ValidValue = null;
            this.txtPrintQR.WordWrap = true;
            // 
            // boldLabel6
            // 
            this.boldLabel6.AutoSize = true;
            this.boldLabel6.Location = new System.Drawing.Point(5, 6);
            this.boldLabel6.Name = "boldLabel6";
            this.boldLabel6.Size = new System.Drawing.Size(92, 13);
            this.boldLabel6.TabIndex = 1;
            this.boldLabel6.Text = "QR Code Settings";
            // 
            // txtQRPath
            // 
            this.txtQRPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQRPath.Font = new System.Drawing.Font("Arial Narrow", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQRPath.Location = new System.Drawing.Point(104, 39);
            this.txtQRPath.Name = "txtQRPath";
            this.txtQRPath.ReadOnly = true;
            this.txtQRPath.Size = new System.Drawing.Size(239, 24);
            this.txtQRPath.TabIndex = 19;
            // 
            // btnUploadQR
            // 
            this.btnUploadQR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUploadQR.Location = new System.Drawing.Point(8, 35);
            this.btnUploadQR.Name = "btnUploadQR";
            this.btnUploadQR.Size = new System.Drawing.Size(91, 35);
            this.btnUploadQR.TabIndex = 1;
            this.btnUploadQR.Text = "Upload QR";
            this.btnUploadQR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUploadQR.UseVisualStyleBackColor = true;
            this.btnUploadQR.Click += new System.EventHandler(this.btnUploadQR_Click);
            // 
            // pnlLogo
            // 
            this.pnlLogo.Controls.Add(this.txtPrintLogo);
            this.pnlLogo.Controls.Add(this.boldLabel5);
            this.pnlLogo.Controls.Add(this.pictureBoxLogo);
            this.pnlLogo.Controls.Add(this.txtLogoPath);
            this.pnlLogo.Controls.Add(this.numericUpDownLogoHeight);
            this.pnlLogo.Controls.Add(this.btnUploadLogo);
            this.pnlLogo.Controls.Add(this.normalLabel7);
            this.pnlLogo.Controls.Add(this.numericUpDownLogoWidth);
            this.pnlLogo.Controls.Add(this.normalLabel8);
            this.pnlLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLogo.Location = new System.Drawing.Point(0, 0);
            this.pnlLogo.Name = "pnlLogo";
            this.pnlLogo.Size = new System.Drawing.Size(359, 239);
            this.pnlLogo.TabIndex = 25;
            // 
            // txtPrintLogo
            // 
            this.txtPrintLogo.ActualValue = 0M;
            this.txtPrintLogo.AddEndOfList = false;
            this.txtPrintLogo.ColumnIndex = 0;
            this.txtPrintLogo.ColumnName = null;
            this.txtPrintLogo.ControlInGrid = false;
            this.txtPrintLogo.DoNotClearListViewItems = false;
            this.txtPrintLogo.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.String;
            this.txtPrintLogo.HideSelection = true;
            this.txtPrintLogo.IsAllowNegativeValue = false;
            this.txtPrintLogo.IsBooleanValue = true;
            this.txtPrintLogo.IsDate = false;
            this.txtPrintLogo.IsDeal = false;
            this.txtPrintLogo.IsDrCr = false;
            this.txtPrintLogo.IsEmailField = false;
            this.txtPrintLogo.IsExpDate = false;
            this.txtPrintLogo.IsFirstObject = false;
            this.txtPrintLogo.IsNotValidateFinancialYear = false;
            this.txtPrintLogo.IsNumericOnlyField = false;
            this.txtPrintLogo.IsSpecialCharsNotAllowed = false;
            this.txtPrintLogo.IsURLField = false;
            this.txtPrintLogo.IsValidControl = false;
            this.txtPrintLogo.KeepListVisible = false;
            this.txtPrintLogo.Label = "Print Logo (Y/N)";
            this.txtPrintLogo.ListDataHeaders = null;
            this.txtPrintLogo.ListDataIdField = null;
            this.txtPrintLogo.ListDataRows = null;
            this.txtPrintLogo.ListviewControl = null;
            this.txtPrintLogo.ListviewControlHeight = 0;
            this.txtPrintLogo.ListviewControlWidth = 0;
            this.txtPrintLogo.ListviewOnFocus = false;
            this.txtPrintLogo.Location = new System.Drawing.Point(124, 6);
            this.txtPrintLogo.MaxLength = 32767;
            this.txtPrintLogo.Name = "txtPrintLogo";
            this.txtPrintLogo.NextFocusControl = null;
            this.txtPrintLogo.NoProperCasing = false;
            this.txtPrintLogo.ParentGrid = null;
            this.txtPrintLogo.PasswordChar = '\0';
            this.txtPrintLogo.PutCursorToEndOnfocus = false;
            this.txtPrintLogo.ReadOnly = false;
            this.txtPrintLogo.ReplacementValueOfSpaceKey = null;
            this.txtPrintLogo.RequiredField = false;
            this.txtPrintLogo.SearchByCode = false;
            this.txtPrintLogo.SearchCode = null;
            this.txtPrintLogo.SelectedId = null;
            this.txtPrintLogo.SelectionLength = 0;
            this.txtPrintLogo.SelectionStart = 0;
            this.txtPrintLogo.ShowLabel = true;
            this.txtPrintLogo.ShowListviewActualSize = false;
            this.txtPrintLogo.Size = new System.Drawing.Size(218, 18);
            this.txtPrintLogo.StopEnterKey = false;
            this.txtPrintLogo.SupressValidation = false;
            this.txtPrintLogo.TabIndex = 1;
            this.txtPrintLogo.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPrintLogo.TextBoxBoolean = false;
            this.txtPrintLogo.TextBoxDate = new System.Nullable<System.DateTime>();
            this.txtPrintLogo.TextBoxDecimal = 0M;
            this.txtPrintLogo.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.DEBIT;
            this.txtPrintLogo.TextBoxExpDateFormat = new System.Nullable<System.DateTime>();
            this.txtPrintLogo.ToolTipOnFocus = null;
            this.txtPrintLogo.ValidValue = null;
            this.txtPrintLogo.WordWrap = true;
            // 
            // boldLabel5
            // 
            this.boldLabel5.AutoSize = true;
            this.boldLabel5.Location = new System.Drawing.Point(5, 6);
            this.boldLabel5.Name = "boldLabel5";
            this.boldLabel5.Size = new System.Drawing.Size(67, 13);
            this.boldLabel5.TabIndex = 1;
            this.boldLabel5.Text = "Logo Setting";
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Location = new System.Drawing.Point(8, 107);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(335, 120);
            this.pictureBoxLogo.TabIndex = 0;
            this.pictureBoxLogo.TabStop = false;
            // 
            // txtLogoPath
            // 
            this.txtLogoPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLogoPath.Font = new System.Drawing.Font("Arial Narrow", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLogoPath.Location = new System.Drawing.Point(104, 39);
            this.txtLogoPath.Name = "txtLogoPath";
            this.txtLogoPath.ReadOnly = true;
            this.txtLogoPath.Size = new System.Drawing.Size(239, 24);
            this.txtLogoPath.TabIndex = 19;
            // 
            // numericUpDownLogoHeight
            // 
            this.numericUpDownLogoHeight.Location = new System.Drawing.Point(241, 78);
            this.numericUpDownLogoHeight.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDownLogoHeight.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownLogoHeight.Name = "numericUpDownLogoHeight";
            this.numericUpDownLogoHeight.Size = new System.Drawing.Size(98, 20);
            this.numericUpDownLogoHeight.TabIndex = 3;
            this.numericUpDownLogoHeight.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDownLogoHeight.ValueChanged += new System.EventHandler(this.numericUpDownLogoHeight_ValueChanged);
            // 
            // btnUploadLogo
            // 
            this.btnUploadLogo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUploadLogo.Location = new System.Drawing.Point(8, 35);
            this.btnUploadLogo.Name = "btnUploadLogo";
            this.btnUploadLogo.Size = new System.Drawing.Size(91, 35);
            this.btnUploadLogo.TabIndex = 1;
            this.btnUploadLogo.Text = "Upload Logo";
            this.btnUploadLogo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUploadLogo.UseVisualStyleBackColor = true;
            this.btnUploadLogo.Click += new System.EventHandler(this.btnUploadLogo_Click);
            // 
            // normalLabel7
            // 
            this.normalLabel7.AutoSize = true;
            this.normalLabel7.Location = new System.Drawing.Point(190, 78);
            this.normalLabel7.Name = "normalLabel7";
            this.normalLabel7.Size = new System.Drawing.Size(38, 13);
            this.normalLabel7.TabIndex = 23;
            this.normalLabel7.Text = "Height";
            // 
            // numericUpDownLogoWidth
            // 
            this.numericUpDownLogoWidth.Location = new System.Drawing.Point(64, 78);
            this.numericUpDownLogoWidth.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDownLogoWidth.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownLogoWidth.Name = "numericUpDownLogoWidth";
            this.numericUpDownLogoWidth.Size = new System.Drawing.Size(93, 20);
            this.numericUpDownLogoWidth.TabIndex = 2;
            this.numericUpDownLogoWidth.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDownLogoWidth.ValueChanged += new System.EventHandler(this.numericUpDownLogoWidth_ValueChanged);
            // 
            // normalLabel8
            // 
            this.normalLabel8.AutoSize = true;
            this.normalLabel8.Location = new System.Drawing.Point(10, 78);
            this.normalLabel8.Name = "normalLabel8";
            this.normalLabel8.Size = new System.Drawing.Size(35, 13);
            this.normalLabel8.TabIndex = 22;
            this.normalLabel8.Text = "Width";
            // 
            // normalPanel1
            // 
            this.normalPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel1.Controls.Add(this.btnClose);
            this.normalPanel1.Controls.Add(this.btnSave);
            this.normalPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanel1.Location = new System.Drawing.Point(0, 703);
            this.normalPanel1.Name = "normalPanel1";
            this.normalPanel1.Size = new System.Drawing.Size(1209, 45);
            this.normalPanel1.TabIndex = 6;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(751, 4);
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
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(626, 4);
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
            this.pnlHeader.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Controls.Add(this.normalLabel1);
            this.pnlHeader.Controls.Add(this.rbConfirmPrint);
            this.pnlHeader.Controls.Add(this.rbDirectPrint);
            this.pnlHeader.Controls.Add(this.rbNone);
            this.pnlHeader.Controls.Add(this.panelSizeSection);
            this.pnlHeader.Controls.Add(this.boldLabel4);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1209, 130);
            this.pnlHeader.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(4, 1);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(136, 13);
            this.lblTitle.TabIndex = 13;
            this.lblTitle.Text = "Voucher Print Configuration";
            // 
            // normalLabel1
            // 
            this.normalLabel1.AutoSize = true;
            this.normalLabel1.Location = new System.Drawing.Point(239, 24);
            this.normalLabel1.Name = "normalLabel1";
            this.normalLabel1.Size = new System.Drawing.Size(62, 13);
            this.normalLabel1.TabIndex = 4;
            this.normalLabel1.Text = "Print Option";
            // 
            // rbConfirmPrint
            // 
            this.rbConfirmPrint.AutoSize = true;
            this.rbConfirmPrint.Checked = true;
            this.rbConfirmPrint.Location = new System.Drawing.Point(438, 24);
            this.rbConfirmPrint.Name = "rbConfirmPrint";
            this.rbConfirmPrint.Size = new System.Drawing.Size(118, 17);
            this.rbConfirmPrint.TabIndex = 1;
            this.rbConfirmPrint.TabStop = true;
            this.rbConfirmPrint.Text = "Confirm Before Print";
            this.rbConfirmPrint.UseVisualStyleBackColor = true;
            // 
            // rbDirectPrint
            // 
            this.rbDirectPrint.AutoSize = true;
            this.rbDirectPrint.Location = new System.Drawing.Point(582, 24);
            this.rbDirectPrint.Name = "rbDirectPrint";
            this.rbDirectPrint.Size = new System.Drawing.Size(84, 17);
            this.rbDirectPrint.TabIndex = 2;
            this.rbDirectPrint.Text = "Print Directly";
            this.rbDirectPrint.UseVisualStyleBackColor = true;
            // 
            // rbNone
            // 
            this.rbNone.AutoSize = true;
            this.rbNone.Location = new System.Drawing.Point(329, 24);
            this.rbNone.Name = "rbNone";
            this.rbNone.Size = new System.Drawing.Size(83, 17);
            this.rbNone.TabIndex = 0;
            this.rbNone.Text = "Do Not Print";
            this.rbNone.UseVisualStyleBackColor = true;
            // 
            // panelSizeSection
            // 
            this.panelSizeSection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSizeSection.Controls.Add(this.normalLabel19);
            this.panelSizeSection.Controls.Add(this.nudBodyLines);
            this.panelSizeSection.Controls.Add(this.rbPaperSizeA5);
            this.panelSizeSection.Controls.Add(this.normalLabel15);
            this.panelSizeSection.Controls.Add(this.nudTopMargin);
            this.panelSizeSection.Controls.Add(this.normalLabel4);
            this.panelSizeSection.Controls.Add(this.nudLeftMargin);
            this.panelSizeSection.Controls.Add(this.rbRollPaper);
            this.panelSizeSection.Controls.Add(this.rbHalfPage);
            this.panelSizeSection.Controls.Add(this.rbA4Size);
            this.panelSizeSection.Controls.Add(this.normalLabel5);
            this.panelSizeSection.Controls.Add(this.numericUpDownWidth);
            this.panelSizeSection.Controls.Add(this.normalLabel6);
            this.panelSizeSection.Controls.Add(this.numericUpDownHeight);
            this.panelSizeSection.Location = new System.Drawing.Point(329, 55);
            this.panelSizeSection.Name = "panelSizeSection";
            this.panelSizeSection.Size = new System.Drawing.Size(657, 66);
            this.panelSizeSection.TabIndex = 14;
            // 
            // normalLabel19
            // 
            this.normalLabel19.AutoSize = true;
            this.normalLabel19.Location = new System.Drawing.Point(32, 41);
            this.normalLabel19.Name = "normalLabel19";
            this.normalLabel19.Size = new System.Drawing.Size(105, 13);
            this.normalLabel19.TabIndex = 33;
            this.normalLabel19.Text = "Product Lines (Body)";
            // 
            // nudBodyLines
            // 
            this.nudBodyLines.Location = new System.Drawing.Point(157, 38);
            this.nudBodyLines.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudBodyLines.Name = "nudBodyLines";
            this.nudBodyLines.Size = new System.Drawing.Size(59, 20);
            this.nudBodyLines.TabIndex = 32;
            this.nudBodyLines.Value = new decimal(new int[] {
            38,
            0,
            0,
            0});
            // 
            // rbPaperSizeA5
            // 
            this.rbPaperSizeA5.AutoSize = true;
            this.rbPaperSizeA5.Location = new System.Drawing.Point(67, 7);
            this.rbPaperSizeA5.Name = "rbPaperSizeA5";
            this.rbPaperSizeA5.Size = new System.Drawing.Size(38, 17);
            this.rbPaperSizeA5.TabIndex = 1;
            this.rbPaperSizeA5.Text = "A5";
            this.rbPaperSizeA5.UseVisualStyleBackColor = true;
            // 
            // normalLabel15
            // 
            this.normalLabel15.AutoSize = true;
            this.normalLabel15.Location = new System.Drawing.Point(344, 41);
            this.normalLabel15.Name = "normalLabel15";
            this.normalLabel15.Size = new System.Drawing.Size(61, 13);
            this.normalLabel15.TabIndex = 31;
            this.normalLabel15.Text = "Top Margin";
            // 
            // nudTopMargin
            // 
            this.nudTopMargin.Location = new System.Drawing.Point(420, 38);
            this.nudTopMargin.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.nudTopMargin.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudTopMargin.Name = "nudTopMargin";
            this.nudTopMargin.Size = new System.Drawing.Size(59, 20);
            this.nudTopMargin.TabIndex = 6;
            this.nudTopMargin.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // normalLabel4
            // 
            this.normalLabel4.AutoSize = true;
            this.normalLabel4.Location = new System.Drawing.Point(497, 41);
            this.normalLabel4.Name = "normalLabel4";
            this.normalLabel4.Size = new System.Drawing.Size(60, 13);
            this.normalLabel4.TabIndex = 29;
            this.normalLabel4.Text = "Left Margin";
            // 
            // nudLeftMargin
            // 
            this.nudLeftMargin.Location = new System.Drawing.Point(575, 38);
            this.nudLeftMargin.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.nudLeftMargin.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudLeftMargin.Name = "nudLeftMargin";
            this.nudLeftMargin.Size = new System.Drawing.Size(70, 20);
            this.nudLeftMargin.TabIndex = 7;
            this.nudLeftMargin.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // rbRollPaper
            // 
            this.rbRollPaper.AutoSize = true;
            this.rbRollPaper.Location = new System.Drawing.Point(251, 7);
            this.rbRollPaper.Name = "rbRollPaper";
            this.rbRollPaper.Size = new System.Drawing.Size(74, 17);
            this.rbRollPaper.TabIndex = 3;
            this.rbRollPaper.Text = "Roll Paper";
            this.rbRollPaper.UseVisualStyleBackColor = true;
            this.rbRollPaper.CheckedChanged += new System.EventHandler(this.rbRollPaper_CheckedChanged);
            // 
            // rbHalfPage
            // 
            this.rbHalfPage.AutoSize = true;
            this.rbHalfPage.Location = new System.Drawing.Point(136, 7);
            this.rbHalfPage.Name = "rbHalfPage";
            this.rbHalfPage.Size = new System.Drawing.Size(94, 17);
            this.rbHalfPage.TabIndex = 2;
            this.rbHalfPage.Text = "Half Page (A4)";
            this.rbHalfPage.UseVisualStyleBackColor = true;
            this.rbHalfPage.CheckedChanged += new System.EventHandler(this.rbHalfPage_CheckedChanged);
            // 
            // rbA4Size
            // 
            this.rbA4Size.AutoSize = true;
            this.rbA4Size.Checked = true;
            this.rbA4Size.Location = new System.Drawing.Point(6, 7);
            this.rbA4Size.Name = "rbA4Size";
            this.rbA4Size.Size = new System.Drawing.Size(38, 17);
            this.rbA4Size.TabIndex = 0;
            this.rbA4Size.TabStop = true;
            this.rbA4Size.Text = "A4";
            this.rbA4Size.UseVisualStyleBackColor = true;
            this.rbA4Size.CheckedChanged += new System.EventHandler(this.rbA4Size_CheckedChanged);
            // 
            // normalLabel5
            // 
            this.normalLabel5.AutoSize = true;
            this.normalLabel5.Location = new System.Drawing.Point(369, 9);
            this.normalLabel5.Name = "normalLabel5";
            this.normalLabel5.Size = new System.Drawing.Size(35, 13);
            this.normalLabel5.TabIndex = 18;
            this.normalLabel5.Text = "Width";
            // 
            // numericUpDownWidth
            // 
            this.numericUpDownWidth.Location = new System.Drawing.Point(419, 6);
            this.numericUpDownWidth.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDownWidth.Minimum = new decimal(new int[] {
            190,
            0,
            0,
            0});
            this.numericUpDownWidth.Name = "numericUpDownWidth";
            this.numericUpDownWidth.Size = new System.Drawing.Size(59, 20);
            this.numericUpDownWidth.TabIndex = 4;
            this.numericUpDownWidth.Value = new decimal(new int[] {
            780,
            0,
            0,
            0});
            // 
            // normalLabel6
            // 
            this.normalLabel6.AutoSize = true;
            this.normalLabel6.Location = new System.Drawing.Point(519, 9);
            this.normalLabel6.Name = "normalLabel6";
            this.normalLabel6.Size = new System.Drawing.Size(38, 13);
            this.normalLabel6.TabIndex = 19;
            this.normalLabel6.Text = "Height";
            // 
            // numericUpDownHeight
            // 
            this.numericUpDownHeight.Location = new System.Drawing.Point(575, 7);
            this.numericUpDownHeight.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDownHeight.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDownHeight.Name = "numericUpDownHeight";
            this.numericUpDownHeight.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownHeight.TabIndex = 5;
            this.numericUpDownHeight.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // boldLabel4
            // 
            this.boldLabel4.AutoSize = true;
            this.boldLabel4.Location = new System.Drawing.Point(239, 59);
            this.boldLabel4.Name = "boldLabel4";
            this.boldLabel4.Size = new System.Drawing.Size(55, 13);
            this.boldLabel4.TabIndex = 16;
            this.boldLabel4.Text = "Page Size";
            // 
            // ctlInvVoucherPrintConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlMain);
            this.Name = "ctlInvVoucherPrintConfig";
            this.Size = new System.Drawing.Size(1209, 748);
            this.Load += new System.EventHandler(this.ctlVoucherPrintConfiguration_Load);
            this.Enter += new System.EventHandler(this.ctlVoucherPrintConfiguration_Enter);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlMain.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.normalPanel6.ResumeLayout(false);
            this.normalPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownSmallFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownBodyFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownTitleFontSize)).EndInit();
            this.normalPanel5.ResumeLayout(false);
            this.normalPanel5.PerformLayout();
            this.normalPanel4.ResumeLayout(false);
            this.normalPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFixCharges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudChargePerQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMRP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTaxPercentage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAssessvalue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHSNCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPTR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDeal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudExpDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBatchNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudProductName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiscount)).EndInit();
            this.normalPanel3.ResumeLayout(false);
            this.normalPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownPlainTopMargin)).EndInit();
            this.pnlRight.ResumeLayout(false);
            this.normalPanel7.ResumeLayout(false);
            this.normalPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxQR)).EndInit();
            this.pnlLogo.ResumeLayout(false);
            this.pnlLogo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLogoHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLogoWidth)).EndInit();
            this.normalPanel1.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.panelSizeSection.ResumeLayout(false);
            this.panelSizeSection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBodyLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTopMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLeftMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.NormalPanel pnlHeader;
        private RenneLia.CustomControls.NormalPanel pnlBody;
        private RenneLia.CustomControls.NormalPanel normalPanel1;
        private RenneLia.CustomControls.CloseButton btnClose;
        private RenneLia.CustomControls.SaveButton btnSave;
        private System.Windows.Forms.RadioButton rbNone;
        private System.Windows.Forms.RadioButton rbDirectPrint;
        private System.Windows.Forms.RadioButton rbConfirmPrint;
        private RenneLia.CustomControls.NormalLabel normalLabel1;
        private RenneLia.CustomControls.NormalLabel normalLabel2;
        private RenneLia.CustomControls.CustomTextBox txtFooterText;
        private RenneLia.CustomControls.BoldLabel boldLabel3;
        private RenneLia.CustomControls.BoldLabel boldLabel1;
        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.CustomTextBox txtHeaderNote;
        private RenneLia.CustomControls.NormalLabel normalLabel3;
        private RenneLia.CustomControls.NormalPanel panelSizeSection;
        private System.Windows.Forms.RadioButton rbHalfPage;
        private System.Windows.Forms.RadioButton rbA4Size;
        private RenneLia.CustomControls.BoldLabel boldLabel4;
        private RenneLia.CustomControls.NormalLabel normalLabel5;
        private System.Windows.Forms.NumericUpDown numericUpDownWidth;
        private System.Windows.Forms.NumericUpDown numericUpDownHeight;
        private RenneLia.CustomControls.NormalLabel normalLabel6;
        private RenneLia.CustomControls.NormalPanel pnlRight;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private RenneLia.CustomControls.BoldLabel boldLabel5;
        private RenneLia.CustomControls.CustomTextBox txtLogoPath;
        private RenneLia.CustomControls.NormalButton btnUploadLogo;
        private System.Windows.Forms.NumericUpDown numericUpDownLogoHeight;
        private RenneLia.CustomControls.NormalLabel normalLabel7;
        private RenneLia.CustomControls.NormalLabel normalLabel8;
        private System.Windows.Forms.NumericUpDown numericUpDownLogoWidth;
        private RenneLia.CustomControls.ctlGistTextBox txtPrintLogo;
        private System.Windows.Forms.OpenFileDialog openFileDialogLogo;
        private RenneLia.CustomControls.ctlGistTextBox txtSlogan;
        private System.Windows.Forms.CheckBox chkPrintDeal;
        private System.Windows.Forms.CheckBox chkPrintExpDate;
        private System.Windows.Forms.CheckBox chkPrintBatchNumber;
        private System.Windows.Forms.CheckBox chkPrintMRP;
        private System.Windows.Forms.CheckBox chkPrintHSNCode;
        private System.Windows.Forms.RadioButton rbCenterAlignHeader;
        private System.Windows.Forms.RadioButton rbRightAlignHeader;
        private System.Windows.Forms.RadioButton rbLeftAlignHeader;
        private System.Windows.Forms.CheckBox chkPrintAssessValue;
        private System.Windows.Forms.CheckBox chkPrintTax;
        private System.Windows.Forms.RadioButton rbRollPaper;
        private RenneLia.CustomControls.NormalLabel normalLabel9;
        private RenneLia.CustomControls.NormalLabel normalLabel10;
        private System.Windows.Forms.NumericUpDown numUpDownSmallFontSize;
        private RenneLia.CustomControls.NormalLabel lblLabel2;
        private RenneLia.CustomControls.NormalLabel normalLabel11;
        private System.Windows.Forms.NumericUpDown numUpDownBodyFontSize;
        private RenneLia.CustomControls.NormalLabel normalLabel12;
        private RenneLia.CustomControls.NormalLabel normalLabel13;
        private System.Windows.Forms.NumericUpDown numUpDownTitleFontSize;
        private System.Windows.Forms.CheckBox chkPrintChargesTotal;
        private System.Windows.Forms.CheckBox chkPrintDateTime;
        private System.Windows.Forms.CheckBox chkPrintOrderAndDate;
        private System.Windows.Forms.CheckBox chkPrintMS;
        private System.Windows.Forms.CheckBox chkPlainPaper;
        private System.Windows.Forms.NumericUpDown numUpDownPlainTopMargin;
        private System.Windows.Forms.CheckBox chkPrintPTR;
        private System.Windows.Forms.CheckBox chkPrintDiscount;
        private RenneLia.CustomControls.NormalLabel normalLabel15;
        private System.Windows.Forms.NumericUpDown nudTopMargin;
        private RenneLia.CustomControls.NormalLabel normalLabel4;
        private System.Windows.Forms.NumericUpDown nudLeftMargin;
        private RenneLia.CustomControls.NormalPanel normalPanel3;
        private RenneLia.CustomControls.NormalPanel normalPanel4;
        private System.Windows.Forms.CheckBox chkPrintProductName;
        private RenneLia.CustomControls.BoldLabel boldLabel2;
        private System.Windows.Forms.CheckBox chkPrintRate;
        private System.Windows.Forms.CheckBox chkPrintQuantity;
        private System.Windows.Forms.NumericUpDown nudQuantity;
        private System.Windows.Forms.NumericUpDown nudPrice;
        private System.Windows.Forms.NumericUpDown nudProductName;
        private System.Windows.Forms.NumericUpDown nudDiscount;
        private System.Windows.Forms.NumericUpDown nudMRP;
        private System.Windows.Forms.NumericUpDown nudTaxPercentage;
        private System.Windows.Forms.NumericUpDown nudAssessvalue;
        private System.Windows.Forms.NumericUpDown nudHSNCode;
        private System.Windows.Forms.NumericUpDown nudPTR;
        private System.Windows.Forms.NumericUpDown nudDeal;
        private System.Windows.Forms.NumericUpDown nudExpDate;
        private System.Windows.Forms.NumericUpDown nudBatchNo;
        private RenneLia.CustomControls.NormalPanel normalPanel5;
        private RenneLia.CustomControls.NormalPanel normalPanel6;
        private RenneLia.CustomControls.BoldLabel boldLabel7;
        private RenneLia.CustomControls.NormalCombo cmbPartyNameCOlor;
        private RenneLia.CustomControls.NormalCombo cmbBusinessNameColor;
        private RenneLia.CustomControls.NormalCombo cmbNetAmountColor;
        private RenneLia.CustomControls.NormalCombo cmbProductNameColor;
        private RenneLia.CustomControls.NormalCombo cmbTitleFontName;
        private RenneLia.CustomControls.NormalCombo cmbSmallFontName;
        private RenneLia.CustomControls.NormalCombo cmbBodyFontName;
        private RenneLia.CustomControls.NormalLabel normalLabel18;
        private RenneLia.CustomControls.NormalLabel normalLabel17;
        private RenneLia.CustomControls.NormalLabel normalLabel16;
        private RenneLia.CustomControls.NormalLabel normalLabel14;
        private System.Windows.Forms.CheckBox chkPrintPageNumber;

        #region Components

        private System.Windows.Forms.NumericUpDown nudAmount;
        private System.Windows.Forms.CheckBox chkPrintAmount;
        private System.Windows.Forms.NumericUpDown nudFixCharges;
        private System.Windows.Forms.CheckBox chkPrintFixCharge;
        private System.Windows.Forms.NumericUpDown nudChargePerQty;
        private System.Windows.Forms.CheckBox chkPrintChargePerQty;
        private System.Windows.Forms.RadioButton rbPaperSizeA5;
        private CustomControls.NormalLabel normalLabel19;
        private System.Windows.Forms.NumericUpDown nudBodyLines;
        private CustomControls.NormalLabel normalLabel20;
        private CustomControls.NormalLabel normalLabel21;
        private CustomControls.NormalPanel pnlLogo;
        private CustomControls.NormalPanel normalPanel7;
        private CustomControls.ctlGistTextBox txtPrintQR;
        private CustomControls.BoldLabel boldLabel6;
        private CustomControls.CustomTextBox txtQRPath;
        private CustomControls.NormalButton btnUploadQR;
        private System.Windows.Forms.PictureBox pictureBoxQR;
        private System.Windows.Forms.OpenFileDialog openFileDialogQR;
        #endregion
    }
}
