/*
 * Lets a user enter, store and test API credentials: email, client id, client secret, GSTIN, user
 * name, password and an e-way-bill-only flag. On load, the form asks one business-layer object for
 * the stored record and fills the text boxes. Save validates the fields and hands their values to
 * the same object. A successful save reveals a "Test Authentication" label. Clicking it asks that
 * object to authenticate, and the form closes when a token comes back, so the expected order is
 * load, save, then test.
 */
namespace RenneLia.Forms.ConfigurationForms
{
    using System;
    using System.Configuration;
    using System.ComponentModel;
    using System.Windows.Forms;
    using RenneLia.BaseDialogs;
    using RenneLia.BAL.GSTAPI.Integration;
    using RenneLia.Common;


    public class frmConfigMasterGSTAPI : BaseEntryForm
    {
        #region Variable Declaration

        /// <summary>
        /// Business-layer object shared by load, save and test. It is created once in the
        /// constructor and bound to the current business id and the configured URL.
        /// </summary>
        private GSTAPIOperationsBAL apiOperationsBAL;
        private System.ComponentModel.IContainer components = null;
        private RenneLia.CustomControls.NormalPanel normalPanel1;
        private RenneLia.CustomControls.HintLabel hintLabel1;
        private RenneLia.CustomControls.ctlGistTextBox txtEmailId;
        private RenneLia.CustomControls.HintLabel hintLabel2;
        private RenneLia.CustomControls.HintLabel hintLabel3;
        private RenneLia.CustomControls.HintLabel hintLabel4;
        private RenneLia.CustomControls.ctlGistTextBox txtClientId;
        private RenneLia.CustomControls.HintLabel hintLabel5;
        private RenneLia.CustomControls.ctlGistTextBox txtClientSecretId;
        private RenneLia.CustomControls.HintLabel hintLabel6;
        private RenneLia.CustomControls.ctlGistTextBox txtGSTIN;
        private RenneLia.CustomControls.HintLabel hintLabel7;
        private RenneLia.CustomControls.ctlGistTextBox txtUserName;
        private RenneLia.CustomControls.HintLabel hintLabel8;
        private RenneLia.CustomControls.ctlGistTextBox txtPassword;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
        private RenneLia.CustomControls.BoldLabel lblTestAuth;
        /// <summary>
        /// Yes/no field (IsBooleanValue is set in the designer); its value is read and written
        /// through TextBoxBoolean, not Text.
        /// </summary>
        private RenneLia.CustomControls.ctlGistTextBox txtIsOnlyEwayBill;
        #endregion

        public frmConfigMasterGSTAPI()
        {
            InitializeComponent();
            this.HideShortKeyActions = true;
            this.txtIsOnlyEwayBill.TextBoxBoolean = false;

            // AppSettings returns null when the GSTAPIURL key is absent, and that value is passed
            // on as is.
            this.apiOperationsBAL = new GSTAPIOperationsBAL(RenneLia.Common.GlobalVariables.BusinessId, ConfigurationManager.AppSettings["GSTAPIURL"]);
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Both validation passes must succeed, the second scoped to the panel holding every
            // input. On failure nothing is saved and focus returns to the email box.
            if (!this.ValidateInput(null, false) || !this.ValidateInput(this.normalPanel1, false))
            {
                this.txtEmailId.SetFocus();
                return;
            }

            bool isSaved = apiOperationsBAL.AddUpdateAPIMaster(
                this.txtEmailId.Text,
                this.txtClientId.Text,
                this.txtClientSecretId.Text,
                this.txtGSTIN.Text,
                this.txtUserName.Text,
                this.txtPassword.Text,
                this.txtIsOnlyEwayBill.TextBoxBoolean
                );

            // On a failed save no message appears here and the test label stays hidden.
            if (isSaved)
            {
                // The label starts hidden and this is the only place that shows it. Authentication
                // can therefore be tested only after a save in this form instance, even when a
                // record already existed at load.
                this.lblTestAuth.Visible = true;
                this.ShowMessage("Data saved successfully. Now test authentication.");
            }
        }

        private void frmConfigMasterGSTAPI_Load(object sender, System.EventArgs e)
        {
            GSTINAPIEntity entity = apiOperationsBAL.GetAPIMasterEntity();
            // With no stored record, the boxes keep their empty designer defaults and the flag
            // stays false.
            if (entity != null)
            {
                this.txtEmailId.Text = entity.EmailId;
                this.txtClientId.Text = entity.ClientId;
                this.txtClientSecretId.Text = entity.ClientSercreteKey;
                this.txtGSTIN.Text = entity.GSTIN;
                this.txtUserName.Text = entity.UserName;
                this.txtPassword.Text = entity.Password;
                this.txtIsOnlyEwayBill.TextBoxBoolean = entity.IsEwayBillOnly;
            }
            this.txtEmailId.SetFocus();
        }

        private void lblTestAuth_Click(object sender, System.EventArgs e)
        {
            GSTINAPIEntity entity = apiOperationsBAL.Authenticate();
            // Success needs both a returned entity and a non-empty AuthToken; a null entity counts
            // as failure rather than throwing.
            if (entity != null && !string.IsNullOrEmpty(entity.AuthToken))
            {
                this.ShowMessage(this.txtEmailId, "Success", "Authentication success.", MessageBoxIcon.Error);
                // The form closes only on success; after a failure it stays open so values can be
                // corrected, saved and tested again.
                this.Close();
            }
            else
                this.ShowMessage("Failed to test authenticate. Please check entered values.");
        }

        #region Clean Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; base.Dispose then releases the form
            // and its child controls.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigMasterGSTAPI));
            this.normalPanel1 = new RenneLia.CustomControls.NormalPanel();
            this.lblTestAuth = new RenneLia.CustomControls.BoldLabel();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.hintLabel8 = new RenneLia.CustomControls.HintLabel();
            this.txtPassword = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel7 = new RenneLia.CustomControls.HintLabel();
            this.txtUserName = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel6 = new RenneLia.CustomControls.HintLabel();
            this.txtGSTIN = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel5 = new RenneLia.CustomControls.HintLabel();
            this.txtClientSecretId = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel4 = new RenneLia.CustomControls.HintLabel();
            this.txtClientId = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel3 = new RenneLia.CustomControls.HintLabel();
            this.hintLabel2 = new RenneLia.CustomControls.HintLabel();
            this.hintLabel1 = new RenneLia.CustomControls.HintLabel();
            this.txtEmailId = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtIsOnlyEwayBill = new RenneLia.CustomControls.ctlGistTextBox();
            this.normalPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 572);
            this.normalPanelFooter.Size = new System.Drawing.Size(909, 32);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(480, 0);
            // 
            // normalPanel1
            // 
            this.normalPanel1.Controls.Add(this.txtIsOnlyEwayBill);
            this.normalPanel1.Controls.Add(this.lblTestAuth);
            this.normalPanel1.Controls.Add(this.btnClose);
            this.normalPanel1.Controls.Add(this.btnSave);
            this.normalPanel1.Controls.Add(this.hintLabel8);
            this.normalPanel1.Controls.Add(this.txtPassword);
            this.normalPanel1.Controls.Add(this.hintLabel7);
            this.normalPanel1.Controls.Add(this.txtUserName);
            this.normalPanel1.Controls.Add(this.hintLabel6);
            this.normalPanel1.Controls.Add(this.txtGSTIN);
            this.normalPanel1.Controls.Add(this.hintLabel5);
            this.normalPanel1.Controls.Add(this.txtClientSecretId);
            this.normalPanel1.Controls.Add(this.hintLabel4);
            this.normalPanel1.Controls.Add(this.txtClientId);
            this.normalPanel1.Controls.Add(this.hintLabel3);
            this.normalPanel1.Controls.Add(this.hintLabel2);
            this.normalPanel1.Controls.Add(this.hintLabel1);
            this.normalPanel1.Controls.Add(this.txtEmailId);
            this.normalPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalPanel1.Location = new System.Drawing.Point(0, 47);
            this.normalPanel1.Name = "normalPanel1";
            this.normalPanel1.Size = new System.Drawing.Size(909, 525);
            this.normalPanel1.TabIndex = 33;
            // 
            // lblTestAuth
            // 
            this.lblTestAuth.AutoSize = true;
            this.lblTestAuth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTestAuth.Location = new System.Drawing.Point(12, 483);
            this.lblTestAuth.Name = "lblTestAuth";
            this.lblTestAuth.Size = new System.Drawing.Size(101, 15);
            this.lblTestAuth.TabIndex = 14;
            this.lblTestAuth.Text = "Test Authentication";
            this.lblTestAuth.Visible = false;
            this.lblTestAuth.Click += new System.EventHandler(this.lblTestAuth_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(414, 472);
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
            this.btnSave.Location = new System.Drawing.Point(278, 472);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 35);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "&Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // hintLabel8
            // 
            this.hintLabel8.AutoSize = true;
            this.hintLabel8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel8.Location = new System.Drawing.Point(151, 430);
            this.hintLabel8.Name = "hintLabel8";
            this.hintLabel8.Size = new System.Drawing.Size(338, 13);
            this.hintLabel8.TabIndex = 13;
            this.hintLabel8.Text = "enter password  that you have created on e-invoice government portal";
            // 
            // txtPassword
            // 
            this.txtPassword.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPassword.AddEndOfList = false;
            this.txtPassword.ColumnIndex = 0;
            this.txtPassword.ColumnName = null;
            this.txtPassword.ControlInGrid = false;
            this.txtPassword.DoNotClearListViewItems = false;
            this.txtPassword.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtPassword.HideSelection = true;
            this.txtPassword.IsAllowNegativeValue = false;
            this.txtPassword.IsBooleanValue = false;
            this.txtPassword.IsDate = false;
            this.txtPassword.IsDeal = false;
            this.txtPassword.IsDrCr = false;
            this.txtPassword.IsEmailField = false;
            this.txtPassword.IsExpDate = false;
            this.txtPassword.IsFirstObject = false;
            this.txtPassword.IsNotValidateFinancialYear = false;
            this.txtPassword.IsNumericOnlyField = false;
            this.txtPassword.IsSpecialCharsNotAllowed = false;
            this.txtPassword.IsURLField = false;
            this.txtPassword.IsValidControl = false;
            this.txtPassword.KeepListVisible = false;
            this.txtPassword.Label = "Password";
            this.txtPassword.ListDataHeaders = null;
            this.txtPassword.ListDataIdField = null;
            this.txtPassword.ListDataRows = null;
            this.txtPassword.ListviewControl = null;
            this.txtPassword.ListviewControlHeight = 0;
            this.txtPassword.ListviewControlWidth = 0;
            this.txtPassword.ListviewOnFocus = false;
            this.txtPassword.Location = new System.Drawing.Point(3, 399);
            this.txtPassword.MaxLength = 32767;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.NextFocusControl = null;
            this.txtPassword.NoProperCasing = false;
            this.txtPassword.ParentGrid = null;
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.PutCursorToEndOnfocus = false;
            this.txtPassword.ReadOnly = false;
            this.txtPassword.ReplacementValueOfSpaceKey = null;
            this.txtPassword.RequiredField = true;
            this.txtPassword.SearchByCode = false;
            this.txtPassword.SearchCode = null;
            this.txtPassword.SelectedId = null;
            this.txtPassword.SelectionLength = 0;
            this.txtPassword.SelectionStart = 0;
            this.txtPassword.ShowLabel = true;
            this.txtPassword.ShowListviewActualSize = false;
            this.txtPassword.Size = new System.Drawing.Size(450, 19);
            this.txtPassword.StopEnterKey = false;
            this.txtPassword.SupressValidation = false;
            this.txtPassword.TabIndex = 6;
            this.txtPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPassword.TextBoxBoolean = false;
            this.txtPassword.TextBoxDate = null;
            this.txtPassword.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPassword.TextBoxDrCr = Enums.AmountTypeEnum.Cr;
            this.txtPassword.TextBoxExpDateFormat = null;
            this.txtPassword.ToolTipOnFocus = null;
            this.txtPassword.ValidValue = null;
            this.txtPassword.WordWrap = true;
            // 
            // hintLabel7
            // 
            this.hintLabel7.AutoSize = true;
            this.hintLabel7.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel7.Location = new System.Drawing.Point(151, 373);
            this.hintLabel7.Name = "hintLabel7";
            this.hintLabel7.Size = new System.Drawing.Size(336, 13);
            this.hintLabel7.TabIndex = 11;
            this.hintLabel7.Text = "enter username that you have created on e-invoice government portal";
            // 
            // txtUserName
            // 
            this.txtUserName.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtUserName.AddEndOfList = false;
            this.txtUserName.ColumnIndex = 0;
            this.txtUserName.ColumnName = null;
            this.txtUserName.ControlInGrid = false;
            this.txtUserName.DoNotClearListViewItems = false;
            this.txtUserName.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtUserName.HideSelection = true;
            this.txtUserName.IsAllowNegativeValue = false;
            this.txtUserName.IsBooleanValue = false;
            this.txtUserName.IsDate = false;
            this.txtUserName.IsDeal = false;
            this.txtUserName.IsDrCr = false;
            this.txtUserName.IsEmailField = false;
            this.txtUserName.IsExpDate = false;
            this.txtUserName.IsFirstObject = false;
            this.txtUserName.IsNotValidateFinancialYear = false;
            this.txtUserName.IsNumericOnlyField = false;
            this.txtUserName.IsSpecialCharsNotAllowed = false;
            this.txtUserName.IsURLField = false;
            this.txtUserName.IsValidControl = false;
            this.txtUserName.KeepListVisible = false;
            this.txtUserName.Label = "User Name";
            this.txtUserName.ListDataHeaders = null;
            this.txtUserName.ListDataIdField = null;
            this.txtUserName.ListDataRows = null;
            this.txtUserName.ListviewControl = null;
            this.txtUserName.ListviewControlHeight = 0;
            this.txtUserName.ListviewControlWidth = 0;
            this.txtUserName.ListviewOnFocus = false;
            this.txtUserName.Location = new System.Drawing.Point(3, 342);
            this.txtUserName.MaxLength = 32767;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.NextFocusControl = null;
            this.txtUserName.NoProperCasing = false;
            this.txtUserName.ParentGrid = null;
            this.txtUserName.PasswordChar = '\0';
            this.txtUserName.PutCursorToEndOnfocus = false;
            this.txtUserName.ReadOnly = false;
            this.txtUserName.ReplacementValueOfSpaceKey = null;
            this.txtUserName.RequiredField = true;
            this.txtUserName.SearchByCode = false;
            this.txtUserName.SearchCode = null;
            this.txtUserName.SelectedId = null;
            this.txtUserName.SelectionLength = 0;
            this.txtUserName.SelectionStart = 0;
            this.txtUserName.ShowLabel = true;
            this.txtUserName.ShowListviewActualSize = false;
            this.txtUserName.Size = new System.Drawing.Size(450, 19);
            this.txtUserName.StopEnterKey = false;
            this.txtUserName.SupressValidation = false;
            this.txtUserName.TabIndex = 5;
            this.txtUserName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUserName.TextBoxBoolean = false;
            this.txtUserName.TextBoxDate = null;
            this.txtUserName.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtUserName.TextBoxDrCr = Enums.AmountTypeEnum.Cr;
            this.txtUserName.TextBoxExpDateFormat = null;
            this.txtUserName.ToolTipOnFocus = null;
            this.txtUserName.ValidValue = null;
            this.txtUserName.WordWrap = true;
            // 
            // hintLabel6
            // 
            this.hintLabel6.AutoSize = true;
            this.hintLabel6.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel6.Location = new System.Drawing.Point(151, 309);
            this.hintLabel6.Name = "hintLabel6";
            this.hintLabel6.Size = new System.Drawing.Size(94, 13);
            this.hintLabel6.TabIndex = 9;
            this.hintLabel6.Text = "enter GST number";
            // 
            // txtGSTIN
            // 
            this.txtGSTIN.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtGSTIN.AddEndOfList = false;
            this.txtGSTIN.ColumnIndex = 0;
            this.txtGSTIN.ColumnName = null;
            this.txtGSTIN.ControlInGrid = false;
            this.txtGSTIN.DoNotClearListViewItems = false;
            this.txtGSTIN.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtGSTIN.HideSelection = true;
            this.txtGSTIN.IsAllowNegativeValue = false;
            this.txtGSTIN.IsBooleanValue = false;
            this.txtGSTIN.IsDate = false;
            this.txtGSTIN.IsDeal = false;
            this.txtGSTIN.IsDrCr = false;
            this.txtGSTIN.IsEmailField = false;
            this.txtGSTIN.IsExpDate = false;
            this.txtGSTIN.IsFirstObject = false;
            this.txtGSTIN.IsNotValidateFinancialYear = false;
            this.txtGSTIN.IsNumericOnlyField = false;
            this.txtGSTIN.IsSpecialCharsNotAllowed = false;
            this.txtGSTIN.IsURLField = false;
            this.txtGSTIN.IsValidControl = false;
            this.txtGSTIN.KeepListVisible = false;
            this.txtGSTIN.Label = "GSTIN";
            this.txtGSTIN.ListDataHeaders = null;
            this.txtGSTIN.ListDataIdField = null;
            this.txtGSTIN.ListDataRows = null;
            this.txtGSTIN.ListviewControl = null;
            this.txtGSTIN.ListviewControlHeight = 0;
            this.txtGSTIN.ListviewControlWidth = 0;
            this.txtGSTIN.ListviewOnFocus = false;
            this.txtGSTIN.Location = new System.Drawing.Point(3, 278);
            this.txtGSTIN.MaxLength = 32767;
            this.txtGSTIN.Name = "txtGSTIN";
            this.txtGSTIN.NextFocusControl = null;
            this.txtGSTIN.NoProperCasing = false;
            this.txtGSTIN.ParentGrid = null;
            this.txtGSTIN.PasswordChar = '\0';
            this.txtGSTIN.PutCursorToEndOnfocus = false;
            this.txtGSTIN.ReadOnly = false;
            this.txtGSTIN.ReplacementValueOfSpaceKey = null;
            this.txtGSTIN.RequiredField = true;
            this.txtGSTIN.SearchByCode = false;
            this.txtGSTIN.SearchCode = null;
            this.txtGSTIN.SelectedId = null;
            this.txtGSTIN.SelectionLength = 0;
            this.txtGSTIN.SelectionStart = 0;
            this.txtGSTIN.ShowLabel = true;
            this.txtGSTIN.ShowListviewActualSize = false;
            this.txtGSTIN.Size = new System.Drawing.Size(450, 19);
            this.txtGSTIN.StopEnterKey = false;
            this.txtGSTIN.SupressValidation = false;
            this.txtGSTIN.TabIndex = 4;
            this.txtGSTIN.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtGSTIN.TextBoxBoolean = false;
            this.txtGSTIN.TextBoxDate = null;
            this.txtGSTIN.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtGSTIN.TextBoxDrCr = Enums.AmountTypeEnum.Cr;
            this.txtGSTIN.TextBoxExpDateFormat = null;
            this.txtGSTIN.ToolTipOnFocus = null;
            this.txtGSTIN.ValidValue = null;
            this.txtGSTIN.WordWrap = true;
            // 
            // hintLabel5
            // 
            this.hintLabel5.AutoSize = true;
            this.hintLabel5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel5.Location = new System.Drawing.Point(151, 247);
            this.hintLabel5.Name = "hintLabel5";
            this.hintLabel5.Size = new System.Drawing.Size(326, 13);
            this.hintLabel5.TabIndex = 7;
            this.hintLabel5.Text = "enter the client secret id that you have received from mastergst.com";
            // 
            // txtClientSecretId
            // 
            this.txtClientSecretId.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtClientSecretId.AddEndOfList = false;
            this.txtClientSecretId.ColumnIndex = 0;
            this.txtClientSecretId.ColumnName = null;
            this.txtClientSecretId.ControlInGrid = false;
            this.txtClientSecretId.DoNotClearListViewItems = false;
            this.txtClientSecretId.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtClientSecretId.HideSelection = true;
            this.txtClientSecretId.IsAllowNegativeValue = false;
            this.txtClientSecretId.IsBooleanValue = false;
            this.txtClientSecretId.IsDate = false;
            this.txtClientSecretId.IsDeal = false;
            this.txtClientSecretId.IsDrCr = false;
            this.txtClientSecretId.IsEmailField = false;
            this.txtClientSecretId.IsExpDate = false;
            this.txtClientSecretId.IsFirstObject = false;
            this.txtClientSecretId.IsNotValidateFinancialYear = false;
            this.txtClientSecretId.IsNumericOnlyField = false;
            this.txtClientSecretId.IsSpecialCharsNotAllowed = false;
            this.txtClientSecretId.IsURLField = false;
            this.txtClientSecretId.IsValidControl = false;
            this.txtClientSecretId.KeepListVisible = false;
            this.txtClientSecretId.Label = "Client Secret Id";
            this.txtClientSecretId.ListDataHeaders = null;
            this.txtClientSecretId.ListDataIdField = null;
            this.txtClientSecretId.ListDataRows = null;
            this.txtClientSecretId.ListviewControl = null;
            this.txtClientSecretId.ListviewControlHeight = 0;
            this.txtClientSecretId.ListviewControlWidth = 0;
            this.txtClientSecretId.ListviewOnFocus = false;
            this.txtClientSecretId.Location = new System.Drawing.Point(3, 216);
            this.txtClientSecretId.MaxLength = 32767;
            this.txtClientSecretId.Name = "txtClientSecretId";
            this.txtClientSecretId.NextFocusControl = null;
            this.txtClientSecretId.NoProperCasing = false;
            this.txtClientSecretId.ParentGrid = null;
            this.txtClientSecretId.PasswordChar = '\0';
            this.txtClientSecretId.PutCursorToEndOnfocus = false;
            this.txtClientSecretId.ReadOnly = false;
            this.txtClientSecretId.ReplacementValueOfSpaceKey = null;
            this.txtClientSecretId.RequiredField = true;
            this.txtClientSecretId.SearchByCode = false;
            this.txtClientSecretId.SearchCode = null;
            this.txtClientSecretId.SelectedId = null;
            this.txtClientSecretId.SelectionLength = 0;
            this.txtClientSecretId.SelectionStart = 0;
            this.txtClientSecretId.ShowLabel = true;
            this.txtClientSecretId.ShowListviewActualSize = false;
            this.txtClientSecretId.Size = new System.Drawing.Size(450, 19);
            this.txtClientSecretId.StopEnterKey = false;
            this.txtClientSecretId.SupressValidation = false;
            this.txtClientSecretId.TabIndex = 3;
            this.txtClientSecretId.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtClientSecretId.TextBoxBoolean = false;
            this.txtClientSecretId.TextBoxDate = null;
            this.txtClientSecretId.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtClientSecretId.TextBoxDrCr = Enums.AmountTypeEnum.Cr;
            this.txtClientSecretId.TextBoxExpDateFormat = null;
            this.txtClientSecretId.ToolTipOnFocus = null;
            this.txtClientSecretId.ValidValue = null;
            this.txtClientSecretId.WordWrap = true;
            // 
            // hintLabel4
            // 
            this.hintLabel4.AutoSize = true;
            this.hintLabel4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel4.Location = new System.Drawing.Point(151, 183);
            this.hintLabel4.Name = "hintLabel4";
            this.hintLabel4.Size = new System.Drawing.Size(294, 13);
            this.hintLabel4.TabIndex = 5;
            this.hintLabel4.Text = "enter the client id that you have received from mastergst.com";
            // 
            // txtClientId
            // 
            this.txtClientId.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtClientId.AddEndOfList = false;
            this.txtClientId.ColumnIndex = 0;
            this.txtClientId.ColumnName = null;
            this.txtClientId.ControlInGrid = false;
            this.txtClientId.DoNotClearListViewItems = false;
            this.txtClientId.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtClientId.HideSelection = true;
            this.txtClientId.IsAllowNegativeValue = false;
            this.txtClientId.IsBooleanValue = false;
            this.txtClientId.IsDate = false;
            this.txtClientId.IsDeal = false;
            this.txtClientId.IsDrCr = false;
            this.txtClientId.IsEmailField = false;
            this.txtClientId.IsExpDate = false;
            this.txtClientId.IsFirstObject = false;
            this.txtClientId.IsNotValidateFinancialYear = false;
            this.txtClientId.IsNumericOnlyField = false;
            this.txtClientId.IsSpecialCharsNotAllowed = false;
            this.txtClientId.IsURLField = false;
            this.txtClientId.IsValidControl = false;
            this.txtClientId.KeepListVisible = false;
            this.txtClientId.Label = "Client Id";
            this.txtClientId.ListDataHeaders = null;
            this.txtClientId.ListDataIdField = null;
            this.txtClientId.ListDataRows = null;
            this.txtClientId.ListviewControl = null;
            this.txtClientId.ListviewControlHeight = 0;
            this.txtClientId.ListviewControlWidth = 0;
            this.txtClientId.ListviewOnFocus = false;
            this.txtClientId.Location = new System.Drawing.Point(3, 152);
            this.txtClientId.MaxLength = 32767;
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.NextFocusControl = null;
            this.txtClientId.NoProperCasing = false;
            this.txtClientId.ParentGrid = null;
            this.txtClientId.PasswordChar = '\0';
            this.txtClientId.PutCursorToEndOnfocus = false;
            this.txtClientId.ReadOnly = false;
            this.txtClientId.ReplacementValueOfSpaceKey = null;
            this.txtClientId.RequiredField = true;
            this.txtClientId.SearchByCode = false;
            this.txtClientId.SearchCode = null;
            this.txtClientId.SelectedId = null;
            this.txtClientId.SelectionLength = 0;
            this.txtClientId.SelectionStart = 0;
            this.txtClientId.ShowLabel = true;
            this.txtClientId.ShowListviewActualSize = false;
            this.txtClientId.Size = new System.Drawing.Size(450, 19);
            this.txtClientId.StopEnterKey = false;
            this.txtClientId.SupressValidation = false;
            this.txtClientId.TabIndex = 2;
            this.txtClientId.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtClientId.TextBoxBoolean = false;
            this.txtClientId.TextBoxDate = null;
            this.txtClientId.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtClientId.TextBoxDrCr = Enums.AmountTypeEnum.Cr;
            this.txtClientId.TextBoxExpDateFormat = null;
            this.txtClientId.ToolTipOnFocus = null;
            this.txtClientId.ValidValue = null;
            this.txtClientId.WordWrap = true;
            // 
            // hintLabel3
            // 
            this.hintLabel3.AutoSize = true;
            this.hintLabel3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel3.Location = new System.Drawing.Point(156, 32);
            this.hintLabel3.Name = "hintLabel3";
            this.hintLabel3.Size = new System.Drawing.Size(278, 13);
            this.hintLabel3.TabIndex = 3;
            this.hintLabel3.Text = "2) You need to register with government  E-Invoice portal.";
            // 
            // hintLabel2
            // 
            this.hintLabel2.AutoSize = true;
            this.hintLabel2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel2.Location = new System.Drawing.Point(156, 8);
            this.hintLabel2.Name = "hintLabel2";
            this.hintLabel2.Size = new System.Drawing.Size(389, 13);
            this.hintLabel2.TabIndex = 2;
            this.hintLabel2.Text = "1) You need to register with MasterGST website. Please visit www.mastergst.com";
            // 
            // hintLabel1
            // 
            this.hintLabel1.AutoSize = true;
            this.hintLabel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel1.Location = new System.Drawing.Point(151, 119);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new System.Drawing.Size(325, 13);
            this.hintLabel1.TabIndex = 1;
            this.hintLabel1.Text = "enter the same email id that you have registered with mastergst.com";
            // 
            // txtEmailId
            // 
            this.txtEmailId.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtEmailId.AddEndOfList = false;
            this.txtEmailId.ColumnIndex = 0;
            this.txtEmailId.ColumnName = null;
            this.txtEmailId.ControlInGrid = false;
            this.txtEmailId.DoNotClearListViewItems = false;
            this.txtEmailId.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtEmailId.HideSelection = true;
            this.txtEmailId.IsAllowNegativeValue = false;
            this.txtEmailId.IsBooleanValue = false;
            this.txtEmailId.IsDate = false;
            this.txtEmailId.IsDeal = false;
            this.txtEmailId.IsDrCr = false;
            this.txtEmailId.IsEmailField = true;
            this.txtEmailId.IsExpDate = false;
            this.txtEmailId.IsFirstObject = false;
            this.txtEmailId.IsNotValidateFinancialYear = false;
            this.txtEmailId.IsNumericOnlyField = false;
            this.txtEmailId.IsSpecialCharsNotAllowed = false;
            this.txtEmailId.IsURLField = false;
            this.txtEmailId.IsValidControl = false;
            this.txtEmailId.KeepListVisible = false;
            this.txtEmailId.Label = "Email Id";
            this.txtEmailId.ListDataHeaders = null;
            this.txtEmailId.ListDataIdField = null;
            this.txtEmailId.ListDataRows = null;
            this.txtEmailId.ListviewControl = null;
            this.txtEmailId.ListviewControlHeight = 0;
            this.txtEmailId.ListviewControlWidth = 0;
            this.txtEmailId.ListviewOnFocus = false;
            this.txtEmailId.Location = new System.Drawing.Point(3, 88);
            this.txtEmailId.MaxLength = 32767;
            this.txtEmailId.Name = "txtEmailId";
            this.txtEmailId.NextFocusControl = null;
            this.txtEmailId.NoProperCasing = false;
            this.txtEmailId.ParentGrid = null;
            this.txtEmailId.PasswordChar = '\0';
            this.txtEmailId.PutCursorToEndOnfocus = false;
            this.txtEmailId.ReadOnly = false;
            this.txtEmailId.ReplacementValueOfSpaceKey = null;
            this.txtEmailId.RequiredField = true;
            this.txtEmailId.SearchByCode = false;
            this.txtEmailId.SearchCode = null;
            this.txtEmailId.SelectedId = null;
            this.txtEmailId.SelectionLength = 0;
            this.txtEmailId.SelectionStart = 0;
            this.txtEmailId.ShowLabel = true;
            this.txtEmailId.ShowListviewActualSize = false;
            this.txtEmailId.Size = new System.Drawing.Size(450, 19);
            this.txtEmailId.StopEnterKey = false;
            this.txtEmailId.SupressValidation = false;
            this.txtEmailId.TabIndex = 1;
            this.txtEmailId.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtEmailId.TextBoxBoolean = false;
            this.txtEmailId.TextBoxDate = null;
            this.txtEmailId.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtEmailId.TextBoxDrCr = Enums.AmountTypeEnum.Cr;
            this.txtEmailId.TextBoxExpDateFormat = null;
            this.txtEmailId.ToolTipOnFocus = null;
            this.txtEmailId.ValidValue = null;
            this.txtEmailId.WordWrap = true;
            // 
            // txtIsOnlyEwayBill
            // 
            this.txtIsOnlyEwayBill.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtIsOnlyEwayBill.AddEndOfList = false;
            this.txtIsOnlyEwayBill.ColumnIndex = 0;
            this.txtIsOnlyEwayBill.ColumnName = null;
            this.txtIsOnlyEwayBill.ControlInGrid = false;
            this.txtIsOnlyEwayBill.DoNotClearListViewItems = false;
            this.txtIsOnlyEwayBill.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtIsOnlyEwayBill.HideSelection = true;
            this.txtIsOnlyEwayBill.IsAllowNegativeValue = false;
            this.txtIsOnlyEwayBill.IsBooleanValue = true;
            this.txtIsOnlyEwayBill.IsDate = false;
            this.txtIsOnlyEwayBill.IsDeal = false;
            this.txtIsOnlyEwayBill.IsDrCr = false;
            this.txtIsOnlyEwayBill.IsEmailField = false;
            this.txtIsOnlyEwayBill.IsExpDate = false;
            this.txtIsOnlyEwayBill.IsFirstObject = false;
            this.txtIsOnlyEwayBill.IsNotValidateFinancialYear = false;
            this.txtIsOnlyEwayBill.IsNumericOnlyField = false;
            this.txtIsOnlyEwayBill.IsSpecialCharsNotAllowed = false;
            this.txtIsOnlyEwayBill.IsURLField = false;
            this.txtIsOnlyEwayBill.IsValidControl = false;
            this.txtIsOnlyEwayBill.KeepListVisible = false;
            this.txtIsOnlyEwayBill.Label = "Eway Bill Only ?";
            this.txtIsOnlyEwayBill.ListDataHeaders = null;
            this.txtIsOnlyEwayBill.ListDataIdField = null;
            this.txtIsOnlyEwayBill.ListDataRows = null;
            this.txtIsOnlyEwayBill.ListviewControl = null;
            this.txtIsOnlyEwayBill.ListviewControlHeight = 0;
            this.txtIsOnlyEwayBill.ListviewControlWidth = 0;
            this.txtIsOnlyEwayBill.ListviewOnFocus = false;
            this.txtIsOnlyEwayBill.Location = new System.Drawing.Point(3, 58);
            this.txtIsOnlyEwayBill.MaxLength = 32767;
            this.txtIsOnlyEwayBill.Name = "txtIsOnlyEwayBill";
            this.txtIsOnlyEwayBill.NextFocusControl = null;
            this.txtIsOnlyEwayBill.NoProperCasing = false;
            this.txtIsOnlyEwayBill.ParentGrid = null;
            this.txtIsOnlyEwayBill.PasswordChar = '\0';
            this.txtIsOnlyEwayBill.PutCursorToEndOnfocus = false;
            this.txtIsOnlyEwayBill.ReadOnly = false;
            this.txtIsOnlyEwayBill.ReplacementValueOfSpaceKey = null;
            this.txtIsOnlyEwayBill.RequiredField = true;
            this.txtIsOnlyEwayBill.SearchByCode = false;
            this.txtIsOnlyEwayBill.SearchCode = null;
            this.txtIsOnlyEwayBill.SelectedId = null;
            this.txtIsOnlyEwayBill.SelectionLength = 0;
            this.txtIsOnlyEwayBill.SelectionStart = 0;
            this.txtIsOnlyEwayBill.ShowLabel = true;
            this.txtIsOnlyEwayBill.ShowListviewActualSize = false;
            this.txtIsOnlyEwayBill.Size = new System.Drawing.Size(256, 19);
            this.txtIsOnlyEwayBill.StopEnterKey = false;
            this.txtIsOnlyEwayBill.SupressValidation = false;
            this.txtIsOnlyEwayBill.TabIndex = 0;
            this.txtIsOnlyEwayBill.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtIsOnlyEwayBill.TextBoxBoolean = false;
            this.txtIsOnlyEwayBill.TextBoxDate = null;
            this.txtIsOnlyEwayBill.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtIsOnlyEwayBill.TextBoxDrCr = Enums.AmountTypeEnum.Cr;
            this.txtIsOnlyEwayBill.TextBoxExpDateFormat = null;
            this.txtIsOnlyEwayBill.ToolTipOnFocus = null;
            this.txtIsOnlyEwayBill.ValidValue = null;
            this.txtIsOnlyEwayBill.WordWrap = true;
            // 
            // frmConfigMasterGSTAPI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(909, 604);
            this.Controls.Add(this.normalPanel1);
            this.Margin = new System.Windows.Forms.Padding(12, 13, 12, 13);
            this.Name = "frmConfigMasterGSTAPI";
            this.Text = "E-Invoice API Credentials";
            this.Title = "Configure E-Invoice API Credentials";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmConfigMasterGSTAPI_Load);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.normalPanel1, 0);
            this.normalPanel1.ResumeLayout(false);
            this.normalPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
