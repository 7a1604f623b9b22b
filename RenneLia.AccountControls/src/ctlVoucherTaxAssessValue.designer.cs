using System;
using System.Drawing;
using System.Windows.Forms;
using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia.CustomControls;
using RenneLia.EventArguments;

using RenneLia.Vouchers.AccountEntities;
using RenneLia.CommonEntities;
using RenneLia.Common.Settings;
using RenneLia.Enums;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.BAL.SystemBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.Common.DeleteOperations;

namespace RenneLia.AccountControls
{
    public partial class ctlVoucherTaxAssessValue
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlVoucherTaxAssessValue));
            this.lblAccountName = new BoldLabel();
            this.txtAssessValue = new ctlGistTextBox();
            this.lblHint = new HintLabel();
            this.btnSave = new SaveButton();
            this.txtTaxPercentage = new ctlGistTextBox();
            this.lblTaxAmount = new BoldLabel();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new System.Drawing.Point(405, 0);
            this.ListViewCtl.Size = new System.Drawing.Size(10, 124);
            // 
            // lblAccountName
            // 
            this.lblAccountName.AutoSize = true;
            this.lblAccountName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAccountName.Location = new System.Drawing.Point(0, 0);
            this.lblAccountName.Name = "lblAccountName";
            this.lblAccountName.Size = new System.Drawing.Size(85, 13);
            this.lblAccountName.TabIndex = 8;
            this.lblAccountName.Text = "lblAccountName";
            // 
            // txtAssessValue
            // 
            this.txtAssessValue.AddEndOfList = false;
            this.txtAssessValue.ColumnIndex = 0;
            this.txtAssessValue.ColumnName = null;
            this.txtAssessValue.ControlInGrid = false;
            this.txtAssessValue.DoNotClearListViewItems = false;
            this.txtAssessValue.F2TypeEnum = ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtAssessValue.HideSelection = true;
            this.txtAssessValue.IsAllowNegativeValue = false;
            this.txtAssessValue.IsBooleanValue = false;
            this.txtAssessValue.IsDate = false;
            this.txtAssessValue.IsDeal = false;
            this.txtAssessValue.IsDrCr = false;
            this.txtAssessValue.IsEmailField = false;
            this.txtAssessValue.IsExpDate = false;
            this.txtAssessValue.IsFirstObject = true;
            this.txtAssessValue.IsNotValidateFinancialYear = false;
            this.txtAssessValue.IsNumericOnlyField = true;
            this.txtAssessValue.IsSpecialCharsNotAllowed = false;
            this.txtAssessValue.IsURLField = false;
            this.txtAssessValue.IsValidControl = false;
            this.txtAssessValue.KeepListVisible = false;
            this.txtAssessValue.Label = "Assess. Value";
            this.txtAssessValue.ListDataHeaders = null;
            this.txtAssessValue.ListDataIdField = null;
            this.txtAssessValue.ListDataRows = null;
            this.txtAssessValue.ListviewControl = null;
            this.txtAssessValue.ListviewControlHeight = 0;
            this.txtAssessValue.ListviewControlWidth = 0;
            this.txtAssessValue.ListviewOnFocus = false;
            this.txtAssessValue.Location = new System.Drawing.Point(6, 36);
            this.txtAssessValue.MaxLength = 14;
            this.txtAssessValue.Name = "txtAssessValue";
            this.txtAssessValue.NextFocusControl = null;
            this.txtAssessValue.NoProperCasing = false;
            this.txtAssessValue.ParentGrid = null;
            this.txtAssessValue.PasswordChar = '\0';
            this.txtAssessValue.PutCursorToEndOnfocus = false;
            this.txtAssessValue.ReadOnly = false;
            this.txtAssessValue.ReplacementValueOfSpaceKey = null;
            this.txtAssessValue.RequiredField = true;
            this.txtAssessValue.SearchByCode = false;
            this.txtAssessValue.SearchCode = null;
            this.txtAssessValue.SelectedId = null;
            this.txtAssessValue.SelectionLength = 0;
            this.txtAssessValue.SelectionStart = 0;
            this.txtAssessValue.ShowLabel = true;
            this.txtAssessValue.ShowListviewActualSize = false;
            this.txtAssessValue.Size = new System.Drawing.Size(282, 22);
            this.txtAssessValue.StopEnterKey = false;
            this.txtAssessValue.SupressValidation = false;
            this.txtAssessValue.TabIndex = 0;
            this.txtAssessValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAssessValue.TextBoxBoolean = false;
            this.txtAssessValue.TextBoxDate = null;
            this.txtAssessValue.TextBoxDecimal = 0M;
            this.txtAssessValue.TextBoxDrCr = Enums.AmountTypeEnum.CR;
            this.txtAssessValue.TextBoxExpDateFormat = null;
            this.txtAssessValue.ToolTipOnFocus = null;
            this.txtAssessValue.ValidValue = null;
            this.txtAssessValue.WordWrap = false;
            this.txtAssessValue.OnKeyPreview += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.txtAssessValue_OnKeyPreview);
            // 
            // lblHint
            // 
            this.lblHint.AutoSize = true;
            this.lblHint.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblHint.Location = new System.Drawing.Point(3, 172);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(153, 13);
            this.lblHint.TabIndex = 10;
            this.lblHint.Text = "press:: escape to cancel/close";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(241, 162);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 35);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "&Done";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtTaxPercentage
            // 
            this.txtTaxPercentage.AddEndOfList = false;
            this.txtTaxPercentage.ColumnIndex = 0;
            this.txtTaxPercentage.ColumnName = null;
            this.txtTaxPercentage.ControlInGrid = false;
            this.txtTaxPercentage.DoNotClearListViewItems = false;
            this.txtTaxPercentage.F2TypeEnum = ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtTaxPercentage.HideSelection = true;
            this.txtTaxPercentage.IsAllowNegativeValue = false;
            this.txtTaxPercentage.IsBooleanValue = false;
            this.txtTaxPercentage.IsDate = false;
            this.txtTaxPercentage.IsDeal = false;
            this.txtTaxPercentage.IsDrCr = false;
            this.txtTaxPercentage.IsEmailField = false;
            this.txtTaxPercentage.IsExpDate = false;
            this.txtTaxPercentage.IsFirstObject = true;
            this.txtTaxPercentage.IsNotValidateFinancialYear = false;
            this.txtTaxPercentage.IsNumericOnlyField = true;
            this.txtTaxPercentage.IsSpecialCharsNotAllowed = false;
            this.txtTaxPercentage.IsURLField = false;
            this.txtTaxPercentage.IsValidControl = false;
            this.txtTaxPercentage.KeepListVisible = false;
            this.txtTaxPercentage.Label = "Tax(%)";
            this.txtTaxPercentage.ListDataHeaders = null;
            this.txtTaxPercentage.ListDataIdField = null;
            this.txtTaxPercentage.ListDataRows = null;
            this.txtTaxPercentage.ListviewControl = null;
            this.txtTaxPercentage.ListviewControlHeight = 0;
            this.txtTaxPercentage.ListviewControlWidth = 0;
            this.txtTaxPercentage.ListviewOnFocus = false;
            this.txtTaxPercentage.Location = new System.Drawing.Point(6, 64);
            this.txtTaxPercentage.MaxLength = 14;
            this.txtTaxPercentage.Name = "txtTaxPercentage";
            this.txtTaxPercentage.NextFocusControl = null;
            this.txtTaxPercentage.NoProperCasing = false;
            this.txtTaxPercentage.ParentGrid = null;
            this.txtTaxPercentage.PasswordChar = '\0';
            this.txtTaxPercentage.PutCursorToEndOnfocus = false;
            this.txtTaxPercentage.ReadOnly = false;
            this.txtTaxPercentage.ReplacementValueOfSpaceKey = null;
            this.txtTaxPercentage.RequiredField = true;
            this.txtTaxPercentage.SearchByCode = false;
            this.txtTaxPercentage.SearchCode = null;
            this.txtTaxPercentage.SelectedId = null;
            this.txtTaxPercentage.SelectionLength = 0;
            this.txtTaxPercentage.SelectionStart = 0;
            this.txtTaxPercentage.ShowLabel = true;
            this.txtTaxPercentage.ShowListviewActualSize = false;
            this.txtTaxPercentage.Size = new System.Drawing.Size(282, 22);
            this.txtTaxPercentage.StopEnterKey = false;
            this.txtTaxPercentage.SupressValidation = false;
            this.txtTaxPercentage.TabIndex = 1;
            this.txtTaxPercentage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTaxPercentage.TextBoxBoolean = false;
            this.txtTaxPercentage.TextBoxDate = null;
            this.txtTaxPercentage.TextBoxDecimal = 0M;
            this.txtTaxPercentage.TextBoxDrCr = Enums.AmountTypeEnum.CR;
            this.txtTaxPercentage.TextBoxExpDateFormat = null;
            this.txtTaxPercentage.ToolTipOnFocus = null;
            this.txtTaxPercentage.ValidValue = null;
            this.txtTaxPercentage.WordWrap = false;
            // 
            // lblTaxAmount
            // 
            this.lblTaxAmount.AutoSize = true;
            this.lblTaxAmount.Location = new System.Drawing.Point(106, 107);
            this.lblTaxAmount.Name = "lblTaxAmount";
            this.lblTaxAmount.Size = new System.Drawing.Size(82, 13);
            this.lblTaxAmount.TabIndex = 13;
            this.lblTaxAmount.Text = "Tax Value: 0.00";
            // 
            // ctlVoucherTaxAssessValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblTaxAmount);
            this.Controls.Add(this.txtTaxPercentage);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.txtAssessValue);
            this.Controls.Add(this.lblAccountName);
            this.Name = "ctlVoucherTaxAssessValue";
            this.Size = new System.Drawing.Size(415, 197);
            this.Controls.SetChildIndex(this.lblAccountName, 0);
            this.Controls.SetChildIndex(this.txtAssessValue, 0);
            this.Controls.SetChildIndex(this.lblHint, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.txtTaxPercentage, 0);
            this.Controls.SetChildIndex(this.lblTaxAmount, 0);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BoldLabel lblAccountName;
        private ctlGistTextBox txtAssessValue;
        private HintLabel lblHint;
        private SaveButton btnSave;
        private ctlGistTextBox txtTaxPercentage;
        private BoldLabel lblTaxAmount;
    }
}
