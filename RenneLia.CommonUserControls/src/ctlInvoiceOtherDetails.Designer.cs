using System.Drawing;
using System.Windows.Forms;
using RenneLia.CustomControls;

namespace RenneLia.CommonUserControls
{
    partial class ctlInvoiceOtherDetails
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
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the common settings shared by every text box of this control.
        /// </summary>
        private static void SetupTextBox(ctlGistTextBox textBox, string name, string label, Point location, Size size, int maxLength, int tabIndex,
            bool isDate = false, bool isNotValidateFinancialYear = false, bool isNumericOnlyField = false, bool isFirstObject = false,
            HorizontalAlignment textAlign = HorizontalAlignment.Left)
        {
            textBox.AddEndOfList = false;
            textBox.ColumnIndex = 0;
            textBox.ColumnName = null;
            textBox.ControlInGrid = false;
            textBox.DoNotClearListViewItems = false;
            textBox.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            textBox.HideSelection = true;
            textBox.IsAllowNegativeValue = false;
            textBox.IsBooleanValue = false;
            textBox.IsDate = isDate;
            textBox.IsDeal = false;
            textBox.IsDrCr = false;
            textBox.IsEmailField = false;
            textBox.IsExpDate = false;
            textBox.IsFirstObject = isFirstObject;
            textBox.IsNotValidateFinancialYear = isNotValidateFinancialYear;
            textBox.IsNumericOnlyField = isNumericOnlyField;
            textBox.IsSpecialCharsNotAllowed = false;
            textBox.IsURLField = false;
            textBox.IsValidControl = false;
            textBox.KeepListVisible = false;
            textBox.Label = label;
            textBox.ListDataHeaders = null;
            textBox.ListDataIdField = null;
            textBox.ListDataRows = null;
            textBox.ListviewControl = null;
            textBox.ListviewControlHeight = 0;
            textBox.ListviewControlWidth = 0;
            textBox.ListviewOnFocus = false;
            textBox.Location = location;
            textBox.MaxLength = maxLength;
            textBox.Name = name;
            textBox.NextFocusControl = null;
            textBox.NoProperCasing = false;
            textBox.ParentGrid = null;
            textBox.PasswordChar = '\0';
            textBox.PutCursorToEndOnfocus = false;
            textBox.ReadOnly = false;
            textBox.ReplacementValueOfSpaceKey = null;
            textBox.RequiredField = false;
            textBox.SearchByCode = false;
            textBox.SearchCode = null;
            textBox.SelectedId = null;
            textBox.SelectionLength = 0;
            textBox.SelectionStart = 0;
            textBox.ShowLabel = true;
            textBox.ShowListviewActualSize = false;
            textBox.Size = size;
            textBox.StopEnterKey = false;
            textBox.SupressValidation = false;
            textBox.TabIndex = tabIndex;
            textBox.TextAlign = textAlign;
            textBox.TextBoxBoolean = false;
            textBox.TextBoxDate = null;
            textBox.TextBoxDecimal = 0m;
            textBox.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            textBox.TextBoxExpDateFormat = null;
            textBox.ToolTipOnFocus = null;
            textBox.ValidValue = null;
            textBox.WordWrap = true;
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlInvoiceOtherDetails));
            Size fieldSize = new Size(306, 18);
            this.pnlMain = new NormalPanel();
            this.txtRemark = new ctlGistTextBox();
            this.normalPanel3 = new NormalPanel();
            this.txtStation = new ctlGistTextBox();
            this.txtDestination = new ctlGistTextBox();
            this.txtDispatchDate = new ctlGistTextBox();
            this.txtVehicleNumber = new ctlGistTextBox();
            this.txtDispatchDocumentNumber = new ctlGistTextBox();
            this.txtOtherReferences = new ctlGistTextBox();
            this.txtTransport = new ctlGistTextBox();
            this.txtSupplierRefNumber = new ctlGistTextBox();
            this.txtModeOfPayment = new ctlGistTextBox();
            this.txtDeliveryNote = new ctlGistTextBox();
            this.normalPanel2 = new NormalPanel();
            this.btnDone = new SaveButton();
            this.normalPanel1 = new NormalPanel();
            this.txtLRDate = new ctlGistTextBox();
            this.txtAmount = new ctlGistTextBox();
            this.txtLRNumber = new ctlGistTextBox();
            this.txtRGNo = new ctlGistTextBox();
            this.txtCertificate = new ctlGistTextBox();
            this.txtTimeRemoval = new ctlGistTextBox();
            this.txtOrderDate = new ctlGistTextBox();
            this.txtIssueTime = new ctlGistTextBox();
            this.txtOrderNo = new ctlGistTextBox();
            this.txtForm38 = new ctlGistTextBox();
            this.txtAgainstForm = new ctlGistTextBox();
            this.boldLabel1 = new BoldLabel();
            this.txtChallanDate = new ctlGistTextBox();
            this.txtChallanNumber = new ctlGistTextBox();
            this.pnlMain.SuspendLayout();
            this.normalPanel3.SuspendLayout();
            this.normalPanel2.SuspendLayout();
            this.normalPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // ListViewCtl
            //
            this.ListViewCtl.Location = new Point(620, 0);
            this.ListViewCtl.Size = new Size(10, 308);
            //
            // pnlMain
            //
            this.pnlMain.Controls.Add(this.txtRemark);
            this.pnlMain.Controls.Add(this.normalPanel3);
            this.pnlMain.Controls.Add(this.normalPanel2);
            this.pnlMain.Controls.Add(this.normalPanel1);
            this.pnlMain.Controls.Add(this.boldLabel1);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(632, 379);
            this.pnlMain.TabIndex = 3;
            //
            // txtRemark
            //
            SetupTextBox(this.txtRemark, "txtRemark", "Terms of Delivery", new Point(3, 319), new Size(621, 18), 60, 23);
            //
            // normalPanel3
            //
            this.normalPanel3.BorderStyle = BorderStyle.FixedSingle;
            this.normalPanel3.Controls.Add(this.txtStation);
            this.normalPanel3.Controls.Add(this.txtAmount);
            this.normalPanel3.Controls.Add(this.txtDestination);
            this.normalPanel3.Controls.Add(this.txtDispatchDate);
            this.normalPanel3.Controls.Add(this.txtVehicleNumber);
            this.normalPanel3.Controls.Add(this.txtDispatchDocumentNumber);
            this.normalPanel3.Controls.Add(this.txtOtherReferences);
            this.normalPanel3.Controls.Add(this.txtTransport);
            this.normalPanel3.Controls.Add(this.txtSupplierRefNumber);
            this.normalPanel3.Controls.Add(this.txtModeOfPayment);
            this.normalPanel3.Controls.Add(this.txtDeliveryNote);
            this.normalPanel3.Location = new Point(315, 21);
            this.normalPanel3.Name = "normalPanel3";
            this.normalPanel3.Size = new Size(315, 290);
            this.normalPanel3.TabIndex = 2;
            //
            // text boxes of the right panel
            //
            SetupTextBox(this.txtStation, "txtStation", "Station", new Point(2, 239), fieldSize, 50, 21);
            SetupTextBox(this.txtDestination, "txtDestination", "Destination", new Point(2, 215), fieldSize, 50, 20);
            SetupTextBox(this.txtDispatchDate, "txtDispatchDate", "Dispatch Date", new Point(2, 131), fieldSize, 20, 17, isDate: true);
            SetupTextBox(this.txtVehicleNumber, "txtVehicleNumber", "Vehicle No", new Point(2, 190), fieldSize, 50, 19);
            SetupTextBox(this.txtDispatchDocumentNumber, "txtDispatchDocumentNumber", "Dispatch Doc Number", new Point(2, 103), fieldSize, 50, 16);
            SetupTextBox(this.txtOtherReferences, "txtOtherReferences", "Other References", new Point(2, 79), fieldSize, 50, 15);
            SetupTextBox(this.txtTransport, "txtTransport", "Dispatch Through/Transport", new Point(2, 162), fieldSize, 50, 18);
            SetupTextBox(this.txtSupplierRefNumber, "txtSupplierRefNumber", "Supplier's Ref. No", new Point(2, 55), fieldSize, 50, 14);
            SetupTextBox(this.txtModeOfPayment, "txtModeOfPayment", "Mode Of Payment", new Point(2, 27), fieldSize, 50, 13);
            SetupTextBox(this.txtDeliveryNote, "txtDeliveryNote", "Delivery Note", new Point(2, 3), fieldSize, 50, 12);
            //
            // normalPanel2
            //
            this.normalPanel2.BorderStyle = BorderStyle.FixedSingle;
            this.normalPanel2.Controls.Add(this.btnDone);
            this.normalPanel2.Dock = DockStyle.Bottom;
            this.normalPanel2.Location = new Point(0, 343);
            this.normalPanel2.Name = "normalPanel2";
            this.normalPanel2.Size = new Size(632, 36);
            this.normalPanel2.TabIndex = 4;
            //
            // btnDone
            //
            this.btnDone.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnDone.FlatStyle = FlatStyle.Flat;
            this.btnDone.Font = new Font("Arial Narrow", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnDone.Image = ((Image)(resources.GetObject("btnDone.Image")));
            this.btnDone.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDone.Location = new Point(415, -1);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new Size(97, 35);
            this.btnDone.TabIndex = 24;
            this.btnDone.Text = "&Done";
            this.btnDone.TextAlign = ContentAlignment.MiddleRight;
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            //
            // normalPanel1
            //
            this.normalPanel1.BorderStyle = BorderStyle.FixedSingle;
            this.normalPanel1.Controls.Add(this.txtChallanDate);
            this.normalPanel1.Controls.Add(this.txtChallanNumber);
            this.normalPanel1.Controls.Add(this.txtLRDate);
            this.normalPanel1.Controls.Add(this.txtLRNumber);
            this.normalPanel1.Controls.Add(this.txtRGNo);
            this.normalPanel1.Controls.Add(this.txtCertificate);
            this.normalPanel1.Controls.Add(this.txtTimeRemoval);
            this.normalPanel1.Controls.Add(this.txtOrderDate);
            this.normalPanel1.Controls.Add(this.txtIssueTime);
            this.normalPanel1.Controls.Add(this.txtOrderNo);
            this.normalPanel1.Controls.Add(this.txtForm38);
            this.normalPanel1.Controls.Add(this.txtAgainstForm);
            this.normalPanel1.Location = new Point(3, 21);
            this.normalPanel1.Name = "normalPanel1";
            this.normalPanel1.Size = new Size(309, 290);
            this.normalPanel1.TabIndex = 1;
            //
            // text boxes of the left panel
            //
            SetupTextBox(this.txtLRDate, "txtLRDate", "L. R. Date", new Point(2, 172), fieldSize, 20, 7, isDate: true, isNotValidateFinancialYear: true);
            SetupTextBox(this.txtAmount, "txtAmount", "Amount", new Point(2, 267), fieldSize, 10, 22, isNumericOnlyField: true, textAlign: HorizontalAlignment.Right);
            SetupTextBox(this.txtLRNumber, "txtLRNumber", "L.R. No", new Point(2, 152), fieldSize, 50, 6);
            SetupTextBox(this.txtRGNo, "txtRGNo", "R.G. No", new Point(2, 264), fieldSize, 50, 11);
            SetupTextBox(this.txtCertificate, "txtCertificate", "Certificate", new Point(2, 244), fieldSize, 50, 10);
            SetupTextBox(this.txtTimeRemoval, "txtTimeRemoval", "Time Removal", new Point(2, 218), fieldSize, 10, 9);
            SetupTextBox(this.txtOrderDate, "txtOrderDate", "Oreder Date", new Point(2, 69), fieldSize, 20, 3, isDate: true, isNotValidateFinancialYear: true);
            SetupTextBox(this.txtIssueTime, "txtIssueTime", "Issue Time", new Point(2, 198), fieldSize, 10, 8);
            SetupTextBox(this.txtOrderNo, "txtOrderNo", "Order No", new Point(2, 49), fieldSize, 50, 2);
            SetupTextBox(this.txtForm38, "txtForm38", "Form 38 No", new Point(2, 22), fieldSize, 50, 1);
            SetupTextBox(this.txtAgainstForm, "txtAgainstForm", "Against Form", new Point(2, 3), fieldSize, 50, 0, isFirstObject: true);
            //
            // boldLabel1
            //
            this.boldLabel1.AutoSize = true;
            this.boldLabel1.Font = new Font("Arial Narrow", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.boldLabel1.Location = new Point(3, 1);
            this.boldLabel1.Name = "boldLabel1";
            this.boldLabel1.Size = new Size(64, 17);
            this.boldLabel1.TabIndex = 0;
            this.boldLabel1.Text = "Bill Details";
            //
            // txtChallanDate, txtChallanNumber
            //
            SetupTextBox(this.txtChallanDate, "txtChallanDate", "Challan Date", new Point(2, 116), fieldSize, 20, 5, isDate: true, isNotValidateFinancialYear: true);
            SetupTextBox(this.txtChallanNumber, "txtChallanNumber", "Challan No", new Point(2, 96), fieldSize, 50, 4);
            //
            // ctlInvoiceOtherDetails
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlMain);
            this.Name = "ctlInvoiceOtherDetails";
            this.Size = new Size(632, 379);
            this.Enter += new System.EventHandler(this.ctlSalesOtherDetails_Enter);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.normalPanel3.ResumeLayout(false);
            this.normalPanel2.ResumeLayout(false);
            this.normalPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private NormalPanel pnlMain;
        private BoldLabel boldLabel1;
        private NormalPanel normalPanel2;
        private NormalPanel normalPanel1;
        private NormalPanel normalPanel3;
        private ctlGistTextBox txtRemark;
        private ctlGistTextBox txtAgainstForm;
        private ctlGistTextBox txtOrderDate;
        private ctlGistTextBox txtOrderNo;
        private ctlGistTextBox txtForm38;
        private ctlGistTextBox txtLRDate;
        private ctlGistTextBox txtLRNumber;
        private ctlGistTextBox txtVehicleNumber;
        private ctlGistTextBox txtTransport;
        private ctlGistTextBox txtTimeRemoval;
        private ctlGistTextBox txtIssueTime;
        private ctlGistTextBox txtRGNo;
        private ctlGistTextBox txtCertificate;
        private ctlGistTextBox txtAmount;
        private ctlGistTextBox txtStation;
        private SaveButton btnDone;
        private ctlGistTextBox txtDeliveryNote;
        private ctlGistTextBox txtModeOfPayment;
        private ctlGistTextBox txtSupplierRefNumber;
        private ctlGistTextBox txtOtherReferences;
        private ctlGistTextBox txtDispatchDocumentNumber;
        private ctlGistTextBox txtDispatchDate;
        private ctlGistTextBox txtDestination;
        private ctlGistTextBox txtChallanDate;
        private ctlGistTextBox txtChallanNumber;
    }
}
