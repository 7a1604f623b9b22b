namespace RenneLia.Forms.LoginForms
{
    partial class frmConfirmEstimatePassword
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtPassword = new RenneLia.CustomControls.ctlGistTextBox();
            this.SuspendLayout();
            // 
            // txtPassword
            // 
            this.txtPassword.AddEndOfList = false;
            this.txtPassword.ColumnIndex = 0;
            this.txtPassword.ColumnName = null;
            this.txtPassword.ControlInGrid = false;
            this.txtPassword.DoNotClearListViewItems = false;
            this.txtPassword.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtPassword.HideSelection = true;
            this.txtPassword.IsAllowNegativeValue = false;
            this.txtPassword.IsBooleanValue = false;
            this.txtPassword.IsDate = false;
            this.txtPassword.IsDeal = false;
            this.txtPassword.IsDrCr = false;
            this.txtPassword.IsEmailField = false;
            this.txtPassword.IsExpDate = false;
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
            this.txtPassword.Location = new System.Drawing.Point(73, 62);
            this.txtPassword.MaxLength = 32767;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.NextFocusControl = null;
            this.txtPassword.NoProperCasing = true;
            this.txtPassword.ParentGrid = null;
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.PutCursorToEndOnfocus = false;
            this.txtPassword.RequiredField = true;
            this.txtPassword.SearchByCode = false;
            this.txtPassword.SearchCode = null;
            this.txtPassword.SelectedId = null;
            this.txtPassword.SelectionLength = 0;
            this.txtPassword.SelectionStart = 0;
            this.txtPassword.ShowLabel = true;
            this.txtPassword.ShowListviewActualSize = false;
            this.txtPassword.Size = new System.Drawing.Size(388, 18);
            this.txtPassword.StopEnterKey = false;
            this.txtPassword.SupressValidation = false;
            this.txtPassword.TabIndex = 0;
            this.txtPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPassword.TextBoxBoolean = false;
            this.txtPassword.TextBoxDate = null;
            this.txtPassword.TextBoxDecimal = 0M;
            this.txtPassword.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtPassword.TextBoxExpDateFormat = null;
            this.txtPassword.ToolTipOnFocus = null;
            this.txtPassword.ValidValue = null;
            this.txtPassword.WordWrap = true;
            // 
            // frmConfirmEstimatePassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(553, 122);
            this.ControlBox = false;
            this.Controls.Add(this.txtPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IsBusyToLoadCompany = false;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBusinessEstimatePasswordModel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Password (E*)";
            this.TopMost = true;
            this.Controls.SetChildIndex(this.txtPassword, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.ctlGistTextBox txtPassword;
    }
}
