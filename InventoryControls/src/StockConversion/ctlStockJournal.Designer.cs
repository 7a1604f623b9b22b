using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RenneLia.BusinessEntities;
using RenneLia.CommonEntities;
using RenneLia.Enums;
using RenneLia.Vouchers.InventoryEntities;
namespace InventoryControls.StockConversion
{
    public partial class ctlStockJournal : InventoryControlBase
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventoryControls.StockConversion.ctlStockJournal));
            this.txtDated = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.txtRefNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtVoucherType = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtType = new RenneLia.CustomControls.ctlGistTextBox();
            this.pnlBody = new NormalPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlSourceFooter = new NormalPanel();
            this.lblSourceItemCount = new HintLabel();
            this.lblSourceTotalAmount = new BoldLabel();
            this.pnlSourceHeader = new NormalPanel();
            this.boldLabel1 = new BoldLabel();
            this.pnlDestinationFooter = new NormalPanel();
            this.lblDestItemCount = new HintLabel();
            this.lblDestTotalAmount = new BoldLabel();
            this.pnlDestinationHeader = new NormalPanel();
            this.boldLabel2 = new BoldLabel();
            this.pnlHeader = new NormalPanel();
            this.btnTemplate = new BoldLabel();
            this.pnlFooter = new NormalPanel();
            this.txtCharges = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtNarration = new RenneLia.CustomControls.ctlGistTextBox();
            this.pnlGodown = new RenneLia.CustomControls.NormalPanel();
            this.txtToGodown = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtFromGodown = new RenneLia.CustomControls.ctlGistTextBox();
            this.pnlBOM = new RenneLia.CustomControls.NormalPanel();
            this.lblFinishUnit = new HintLabel();
            this.lblFinishedBatchDetails = new BoldLabel();
            this.lblFinishedStock = new HintLabel();
            this.lblFinishedGoodName = new BigBoldLabel();
            this.txtStockToProduce = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtBOMName = new RenneLia.CustomControls.ctlGistTextBox();
            this.pnlBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlSourceFooter.SuspendLayout();
            this.pnlSourceHeader.SuspendLayout();
            this.pnlDestinationFooter.SuspendLayout();
            this.pnlDestinationHeader.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlGodown.SuspendLayout();
            this.pnlBOM.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new System.Drawing.Point(1862, 68);
            this.ListViewCtl.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.ListViewCtl.Size = new System.Drawing.Size(16, 707);
            // 
            // txtDated
            // 
            this.txtDated.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDated.AddEndOfList = false;
            this.txtDated.ColumnIndex = 0;
            this.txtDated.ColumnName = null;
            this.txtDated.ControlInGrid = false;
            this.txtDated.DoNotClearListViewItems = false;
            this.txtDated.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.f2Default;
            this.txtDated.HideSelection = true;
            this.txtDated.IsAllowNegativeValue = false;
            this.txtDated.IsBooleanValue = false;
            this.txtDated.IsDate = true;
            this.txtDated.IsDeal = false;
            this.txtDated.IsDrCr = false;
            this.txtDated.IsEmailField = false;
            this.txtDated.IsExpDate = false;
            this.txtDated.IsFirstObject = true;
            this.txtDated.IsNotValidateFinancialYear = false;
            this.txtDated.IsNumericOnlyField = false;
            this.txtDated.IsSpecialCharsNotAllowed = false;
            this.txtDated.IsURLField = false;
            this.txtDated.IsValidControl = false;
            this.txtDated.KeepListVisible = false;
            this.txtDated.Label = "Dated";
            this.txtDated.ListDataHeaders = null;
            this.txtDated.ListDataIdField = null;
            this.txtDated.ListDataRows = null;
            this.txtDated.ListviewControl = null;
            this.txtDated.ListviewControlHeight = 0;
            this.txtDated.ListviewControlWidth = 0;
            this.txtDated.ListviewOnFocus = false;
            this.txtDated.Location = new System.Drawing.Point(4, 28);
            this.txtDated.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtDated.MaxLength = 11;
            this.txtDated.Name = "txtDated";
            this.txtDated.NextFocusControl = null;
            this.txtDated.NoProperCasing = false;
            this.txtDated.ParentGrid = null;
            this.txtDated.PasswordChar = '\0';
            this.txtDated.PutCursorToEndOnfocus = false;
            this.txtDated.ReadOnly = false;
            this.txtDated.ReplacementValueOfSpaceKey = null;
            this.txtDated.RequiredField = true;
            this.txtDated.SearchByCode = false;
            this.txtDated.SearchCode = null;
            this.txtDated.SelectedId = null;
            this.txtDated.SelectionLength = 0;
            this.txtDated.SelectionStart = 0;
            this.txtDated.ShowLabel = true;
            this.txtDated.ShowListviewActualSize = false;
            this.txtDated.Size = new System.Drawing.Size(432, 28);
            this.txtDated.StopEnterKey = false;
            this.txtDated.SupressValidation = false;
            this.txtDated.TabIndex = 0;
            this.txtDated.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDated.TextBoxBoolean = false;
            this.txtDated.TextBoxDate = null;
            this.txtDated.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDated.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtDated.TextBoxExpDateFormat = null;
            this.txtDated.ToolTipOnFocus = null;
            this.txtDated.ValidValue = null;
            this.txtDated.WordWrap = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(1399, 6);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(146, 54);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "&Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(1577, 6);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(146, 54);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtRefNumber
            // 
            this.txtRefNumber.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtRefNumber.AddEndOfList = false;
            this.txtRefNumber.ColumnIndex = 0;
            this.txtRefNumber.ColumnName = null;
            this.txtRefNumber.ControlInGrid = false;
            this.txtRefNumber.DoNotClearListViewItems = false;
            this.txtRefNumber.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.f2Default;
            this.txtRefNumber.HideSelection = true;
            this.txtRefNumber.IsAllowNegativeValue = false;
            this.txtRefNumber.IsBooleanValue = false;
            this.txtRefNumber.IsDate = false;
            this.txtRefNumber.IsDeal = false;
            this.txtRefNumber.IsDrCr = false;
            this.txtRefNumber.IsEmailField = false;
            this.txtRefNumber.IsExpDate = false;
            this.txtRefNumber.IsFirstObject = false;
            this.txtRefNumber.IsNotValidateFinancialYear = false;
            this.txtRefNumber.IsNumericOnlyField = false;
            this.txtRefNumber.IsSpecialCharsNotAllowed = false;
            this.txtRefNumber.IsURLField = false;
            this.txtRefNumber.IsValidControl = false;
            this.txtRefNumber.KeepListVisible = false;
            this.txtRefNumber.Label = "Reference Number";
            this.txtRefNumber.ListDataHeaders = null;
            this.txtRefNumber.ListDataIdField = null;
            this.txtRefNumber.ListDataRows = null;
            this.txtRefNumber.ListviewControl = null;
            this.txtRefNumber.ListviewControlHeight = 0;
            this.txtRefNumber.ListviewControlWidth = 0;
            this.txtRefNumber.ListviewOnFocus = false;
            this.txtRefNumber.Location = new System.Drawing.Point(910, 28);
            this.txtRefNumber.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtRefNumber.MaxLength = 50;
            this.txtRefNumber.Name = "txtRefNumber";
            this.txtRefNumber.NextFocusControl = null;
            this.txtRefNumber.NoProperCasing = false;
            this.txtRefNumber.ParentGrid = null;
            this.txtRefNumber.PasswordChar = '\0';
            this.txtRefNumber.PutCursorToEndOnfocus = false;
            this.txtRefNumber.ReadOnly = false;
            this.txtRefNumber.ReplacementValueOfSpaceKey = null;
            this.txtRefNumber.RequiredField = true;
            this.txtRefNumber.SearchByCode = false;
            this.txtRefNumber.SearchCode = null;
            this.txtRefNumber.SelectedId = null;
            this.txtRefNumber.SelectionLength = 0;
            this.txtRefNumber.SelectionStart = 0;
            this.txtRefNumber.ShowLabel = true;
            this.txtRefNumber.ShowListviewActualSize = false;
            this.txtRefNumber.Size = new System.Drawing.Size(450, 28);
            this.txtRefNumber.StopEnterKey = false;
            this.txtRefNumber.SupressValidation = false;
            this.txtRefNumber.TabIndex = 2;
            this.txtRefNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtRefNumber.TextBoxBoolean = false;
            this.txtRefNumber.TextBoxDate = null;
            this.txtRefNumber.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtRefNumber.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtRefNumber.TextBoxExpDateFormat = null;
            this.txtRefNumber.ToolTipOnFocus = null;
            this.txtRefNumber.ValidValue = null;
            this.txtRefNumber.WordWrap = true;
            // 
            // txtVoucherType
            // 
            this.txtVoucherType.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVoucherType.AddEndOfList = false;
            this.txtVoucherType.ColumnIndex = 0;
            this.txtVoucherType.ColumnName = null;
            this.txtVoucherType.ControlInGrid = false;
            this.txtVoucherType.DoNotClearListViewItems = false;
            this.txtVoucherType.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.f2Default;
            this.txtVoucherType.HideSelection = true;
            this.txtVoucherType.IsAllowNegativeValue = false;
            this.txtVoucherType.IsBooleanValue = false;
            this.txtVoucherType.IsDate = false;
            this.txtVoucherType.IsDeal = false;
            this.txtVoucherType.IsDrCr = false;
            this.txtVoucherType.IsEmailField = false;
            this.txtVoucherType.IsExpDate = false;
            this.txtVoucherType.IsFirstObject = false;
            this.txtVoucherType.IsNotValidateFinancialYear = false;
            this.txtVoucherType.IsNumericOnlyField = false;
            this.txtVoucherType.IsSpecialCharsNotAllowed = false;
            this.txtVoucherType.IsURLField = false;
            this.txtVoucherType.IsValidControl = false;
            this.txtVoucherType.KeepListVisible = false;
            this.txtVoucherType.Label = "Voucher Type";
            this.txtVoucherType.ListDataHeaders = null;
            this.txtVoucherType.ListDataIdField = null;
            this.txtVoucherType.ListDataRows = null;
            this.txtVoucherType.ListviewControl = null;
            this.txtVoucherType.ListviewControlHeight = 0;
            this.txtVoucherType.ListviewControlWidth = 0;
            this.txtVoucherType.ListviewOnFocus = false;
            this.txtVoucherType.Location = new System.Drawing.Point(1372, 28);
            this.txtVoucherType.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtVoucherType.MaxLength = 50;
            this.txtVoucherType.Name = "txtVoucherType";
            this.txtVoucherType.NextFocusControl = null;
            this.txtVoucherType.NoProperCasing = false;
            this.txtVoucherType.ParentGrid = null;
            this.txtVoucherType.PasswordChar = '\0';
            this.txtVoucherType.PutCursorToEndOnfocus = false;
            this.txtVoucherType.ReadOnly = false;
            this.txtVoucherType.ReplacementValueOfSpaceKey = null;
            this.txtVoucherType.RequiredField = true;
            this.txtVoucherType.SearchByCode = false;
            this.txtVoucherType.SearchCode = null;
            this.txtVoucherType.SelectedId = null;
            this.txtVoucherType.SelectionLength = 0;
            this.txtVoucherType.SelectionStart = 0;
            this.txtVoucherType.ShowLabel = true;
            this.txtVoucherType.ShowListviewActualSize = false;
            this.txtVoucherType.Size = new System.Drawing.Size(494, 28);
            this.txtVoucherType.StopEnterKey = false;
            this.txtVoucherType.SupressValidation = false;
            this.txtVoucherType.TabIndex = 3;
            this.txtVoucherType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtVoucherType.TextBoxBoolean = false;
            this.txtVoucherType.TextBoxDate = null;
            this.txtVoucherType.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVoucherType.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtVoucherType.TextBoxExpDateFormat = null;
            this.txtVoucherType.ToolTipOnFocus = null;
            this.txtVoucherType.ValidValue = null;
            this.txtVoucherType.Visible = false;
            this.txtVoucherType.WordWrap = true;
            // 
            // txtType
            // 
            this.txtType.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtType.AddEndOfList = false;
            this.txtType.ColumnIndex = 0;
            this.txtType.ColumnName = null;
            this.txtType.ControlInGrid = false;
            this.txtType.DoNotClearListViewItems = false;
            this.txtType.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.f2Default;
            this.txtType.HideSelection = true;
            this.txtType.IsAllowNegativeValue = false;
            this.txtType.IsBooleanValue = false;
            this.txtType.IsDate = false;
            this.txtType.IsDeal = false;
            this.txtType.IsDrCr = false;
            this.txtType.IsEmailField = false;
            this.txtType.IsExpDate = false;
            this.txtType.IsFirstObject = false;
            this.txtType.IsNotValidateFinancialYear = false;
            this.txtType.IsNumericOnlyField = false;
            this.txtType.IsSpecialCharsNotAllowed = false;
            this.txtType.IsURLField = false;
            this.txtType.IsValidControl = false;
            this.txtType.KeepListVisible = false;
            this.txtType.Label = "Type";
            this.txtType.ListDataHeaders = null;
            this.txtType.ListDataIdField = null;
            this.txtType.ListDataRows = null;
            this.txtType.ListviewControl = null;
            this.txtType.ListviewControlHeight = 0;
            this.txtType.ListviewControlWidth = 0;
            this.txtType.ListviewOnFocus = false;
            this.txtType.Location = new System.Drawing.Point(446, 29);
            this.txtType.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtType.MaxLength = 50;
            this.txtType.Name = "txtType";
            this.txtType.NextFocusControl = null;
            this.txtType.NoProperCasing = false;
            this.txtType.ParentGrid = null;
            this.txtType.PasswordChar = '\0';
            this.txtType.PutCursorToEndOnfocus = false;
            this.txtType.ReadOnly = false;
            this.txtType.ReplacementValueOfSpaceKey = null;
            this.txtType.RequiredField = true;
            this.txtType.SearchByCode = false;
            this.txtType.SearchCode = null;
            this.txtType.SelectedId = null;
            this.txtType.SelectionLength = 0;
            this.txtType.SelectionStart = 0;
            this.txtType.ShowLabel = true;
            this.txtType.ShowListviewActualSize = false;
            this.txtType.Size = new System.Drawing.Size(462, 28);
            this.txtType.StopEnterKey = false;
            this.txtType.SupressValidation = false;
            this.txtType.TabIndex = 1;
            this.txtType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtType.TextBoxBoolean = false;
            this.txtType.TextBoxDate = null;
            this.txtType.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtType.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtType.TextBoxExpDateFormat = null;
            this.txtType.ToolTipOnFocus = null;
            this.txtType.ValidValue = null;
            this.txtType.WordWrap = true;
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.splitContainer1);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 194);
            this.pnlBody.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(1730, 437);
            this.pnlBody.TabIndex = 3;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.pnlSourceFooter);
            this.splitContainer1.Panel1.Controls.Add(this.pnlSourceHeader);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pnlDestinationFooter);
            this.splitContainer1.Panel2.Controls.Add(this.pnlDestinationHeader);
            this.splitContainer1.Size = new System.Drawing.Size(1730, 437);
            this.splitContainer1.SplitterDistance = 840;
            this.splitContainer1.SplitterWidth = 6;
            this.splitContainer1.TabIndex = 5;
            // 
            // pnlSourceFooter
            // 
            this.pnlSourceFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSourceFooter.Controls.Add(this.lblSourceItemCount);
            this.pnlSourceFooter.Controls.Add(this.lblSourceTotalAmount);
            this.pnlSourceFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSourceFooter.Location = new System.Drawing.Point(0, 384);
            this.pnlSourceFooter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlSourceFooter.Name = "pnlSourceFooter";
            this.pnlSourceFooter.Size = new System.Drawing.Size(838, 51);
            this.pnlSourceFooter.TabIndex = 1;
            // 
            // lblSourceItemCount
            // 
            this.lblSourceItemCount.AutoSize = true;
            this.lblSourceItemCount.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblSourceItemCount.Location = new System.Drawing.Point(4, 14);
            this.lblSourceItemCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSourceItemCount.Name = "lblSourceItemCount";
            this.lblSourceItemCount.Size = new System.Drawing.Size(102, 20);
            this.lblSourceItemCount.TabIndex = 1;
            this.lblSourceItemCount.Text = "Item count: 0";
            // 
            // lblSourceTotalAmount
            // 
            this.lblSourceTotalAmount.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSourceTotalAmount.Location = new System.Drawing.Point(556, 0);
            this.lblSourceTotalAmount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSourceTotalAmount.Name = "lblSourceTotalAmount";
            this.lblSourceTotalAmount.Size = new System.Drawing.Size(280, 49);
            this.lblSourceTotalAmount.TabIndex = 0;
            this.lblSourceTotalAmount.Text = ".............";
            this.lblSourceTotalAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlSourceHeader
            // 
            this.pnlSourceHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSourceHeader.Controls.Add(this.boldLabel1);
            this.pnlSourceHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSourceHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlSourceHeader.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlSourceHeader.Name = "pnlSourceHeader";
            this.pnlSourceHeader.Size = new System.Drawing.Size(838, 41);
            this.pnlSourceHeader.TabIndex = 0;
            // 
            // boldLabel1
            // 
            this.boldLabel1.AutoSize = true;
            this.boldLabel1.Location = new System.Drawing.Point(4, 6);
            this.boldLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.boldLabel1.Name = "boldLabel1";
            this.boldLabel1.Size = new System.Drawing.Size(202, 20);
            this.boldLabel1.TabIndex = 0;
            this.boldLabel1.Text = "Consumption/Source Items";
            // 
            // pnlDestinationFooter
            // 
            this.pnlDestinationFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDestinationFooter.Controls.Add(this.lblDestItemCount);
            this.pnlDestinationFooter.Controls.Add(this.lblDestTotalAmount);
            this.pnlDestinationFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDestinationFooter.Location = new System.Drawing.Point(0, 384);
            this.pnlDestinationFooter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlDestinationFooter.Name = "pnlDestinationFooter";
            this.pnlDestinationFooter.Size = new System.Drawing.Size(882, 51);
            this.pnlDestinationFooter.TabIndex = 2;
            // 
            // lblDestItemCount
            // 
            this.lblDestItemCount.AutoSize = true;
            this.lblDestItemCount.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblDestItemCount.Location = new System.Drawing.Point(4, 14);
            this.lblDestItemCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDestItemCount.Name = "lblDestItemCount";
            this.lblDestItemCount.Size = new System.Drawing.Size(102, 20);
            this.lblDestItemCount.TabIndex = 2;
            this.lblDestItemCount.Text = "Item count: 0";
            // 
            // lblDestTotalAmount
            // 
            this.lblDestTotalAmount.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblDestTotalAmount.Location = new System.Drawing.Point(600, 0);
            this.lblDestTotalAmount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDestTotalAmount.Name = "lblDestTotalAmount";
            this.lblDestTotalAmount.Size = new System.Drawing.Size(280, 49);
            this.lblDestTotalAmount.TabIndex = 1;
            this.lblDestTotalAmount.Text = ".............";
            this.lblDestTotalAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlDestinationHeader
            // 
            this.pnlDestinationHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDestinationHeader.Controls.Add(this.boldLabel2);
            this.pnlDestinationHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDestinationHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlDestinationHeader.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlDestinationHeader.Name = "pnlDestinationHeader";
            this.pnlDestinationHeader.Size = new System.Drawing.Size(882, 41);
            this.pnlDestinationHeader.TabIndex = 1;
            // 
            // boldLabel2
            // 
            this.boldLabel2.AutoSize = true;
            this.boldLabel2.Location = new System.Drawing.Point(4, 6);
            this.boldLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.boldLabel2.Name = "boldLabel2";
            this.boldLabel2.Size = new System.Drawing.Size(250, 20);
            this.boldLabel2.TabIndex = 0;
            this.boldLabel2.Text = "Finished Goods/Destination Items";
            // 
            // pnlHeader
            // 
            this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeader.Controls.Add(this.btnTemplate);
            this.pnlHeader.Controls.Add(this.txtType);
            this.pnlHeader.Controls.Add(this.txtDated);
            this.pnlHeader.Controls.Add(this.txtRefNumber);
            this.pnlHeader.Controls.Add(this.txtVoucherType);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1730, 74);
            this.pnlHeader.TabIndex = 0;
            // 
            // btnTemplate
            // 
            this.btnTemplate.AutoSize = true;
            this.btnTemplate.BackColor = System.Drawing.SystemColors.Info;
            this.btnTemplate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnTemplate.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnTemplate.Location = new System.Drawing.Point(1540, 0);
            this.btnTemplate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Size = new System.Drawing.Size(188, 22);
            this.btnTemplate.TabIndex = 4;
            this.btnTemplate.Text = "Template (Create/Select)";
            this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
            // 
            // pnlFooter
            // 
            this.pnlFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFooter.Controls.Add(this.txtCharges);
            this.pnlFooter.Controls.Add(this.txtNarration);
            this.pnlFooter.Controls.Add(this.btnSave);
            this.pnlFooter.Controls.Add(this.btnClose);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 631);
            this.pnlFooter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1730, 76);
            this.pnlFooter.TabIndex = 4;
            // 
            // txtCharges
            // 
            this.txtCharges.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCharges.AddEndOfList = false;
            this.txtCharges.ColumnIndex = 0;
            this.txtCharges.ColumnName = null;
            this.txtCharges.ControlInGrid = false;
            this.txtCharges.DoNotClearListViewItems = false;
            this.txtCharges.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.f2Default;
            this.txtCharges.HideSelection = true;
            this.txtCharges.IsAllowNegativeValue = false;
            this.txtCharges.IsBooleanValue = false;
            this.txtCharges.IsDate = false;
            this.txtCharges.IsDeal = false;
            this.txtCharges.IsDrCr = false;
            this.txtCharges.IsEmailField = false;
            this.txtCharges.IsExpDate = false;
            this.txtCharges.IsFirstObject = false;
            this.txtCharges.IsNotValidateFinancialYear = false;
            this.txtCharges.IsNumericOnlyField = true;
            this.txtCharges.IsSpecialCharsNotAllowed = false;
            this.txtCharges.IsURLField = false;
            this.txtCharges.IsValidControl = false;
            this.txtCharges.KeepListVisible = false;
            this.txtCharges.Label = "Charges";
            this.txtCharges.ListDataHeaders = null;
            this.txtCharges.ListDataIdField = null;
            this.txtCharges.ListDataRows = null;
            this.txtCharges.ListviewControl = null;
            this.txtCharges.ListviewControlHeight = 0;
            this.txtCharges.ListviewControlWidth = 0;
            this.txtCharges.ListviewOnFocus = false;
            this.txtCharges.Location = new System.Drawing.Point(846, 20);
            this.txtCharges.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtCharges.MaxLength = 14;
            this.txtCharges.Name = "txtCharges";
            this.txtCharges.NextFocusControl = null;
            this.txtCharges.NoProperCasing = false;
            this.txtCharges.ParentGrid = null;
            this.txtCharges.PasswordChar = '\0';
            this.txtCharges.PutCursorToEndOnfocus = false;
            this.txtCharges.ReadOnly = false;
            this.txtCharges.ReplacementValueOfSpaceKey = null;
            this.txtCharges.RequiredField = false;
            this.txtCharges.SearchByCode = false;
            this.txtCharges.SearchCode = null;
            this.txtCharges.SelectedId = null;
            this.txtCharges.SelectionLength = 0;
            this.txtCharges.SelectionStart = 0;
            this.txtCharges.ShowLabel = true;
            this.txtCharges.ShowListviewActualSize = false;
            this.txtCharges.Size = new System.Drawing.Size(462, 28);
            this.txtCharges.StopEnterKey = false;
            this.txtCharges.SupressValidation = false;
            this.txtCharges.TabIndex = 6;
            this.txtCharges.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCharges.TextBoxBoolean = false;
            this.txtCharges.TextBoxDate = null;
            this.txtCharges.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCharges.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtCharges.TextBoxExpDateFormat = null;
            this.txtCharges.ToolTipOnFocus = null;
            this.txtCharges.ValidValue = null;
            this.txtCharges.WordWrap = true;
            // 
            // txtNarration
            // 
            this.txtNarration.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNarration.AddEndOfList = false;
            this.txtNarration.ColumnIndex = 0;
            this.txtNarration.ColumnName = null;
            this.txtNarration.ControlInGrid = false;
            this.txtNarration.DoNotClearListViewItems = false;
            this.txtNarration.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.f2Default;
            this.txtNarration.HideSelection = true;
            this.txtNarration.IsAllowNegativeValue = false;
            this.txtNarration.IsBooleanValue = false;
            this.txtNarration.IsDate = false;
            this.txtNarration.IsDeal = false;
            this.txtNarration.IsDrCr = false;
            this.txtNarration.IsEmailField = false;
            this.txtNarration.IsExpDate = false;
            this.txtNarration.IsFirstObject = false;
            this.txtNarration.IsNotValidateFinancialYear = false;
            this.txtNarration.IsNumericOnlyField = false;
            this.txtNarration.IsSpecialCharsNotAllowed = false;
            this.txtNarration.IsURLField = false;
            this.txtNarration.IsValidControl = false;
            this.txtNarration.KeepListVisible = false;
            this.txtNarration.Label = "Narration";
            this.txtNarration.ListDataHeaders = null;
            this.txtNarration.ListDataIdField = null;
            this.txtNarration.ListDataRows = null;
            this.txtNarration.ListviewControl = null;
            this.txtNarration.ListviewControlHeight = 0;
            this.txtNarration.ListviewControlWidth = 0;
            this.txtNarration.ListviewOnFocus = false;
            this.txtNarration.Location = new System.Drawing.Point(4, 20);
            this.txtNarration.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtNarration.MaxLength = 100;
            this.txtNarration.Name = "txtNarration";
            this.txtNarration.NextFocusControl = null;
            this.txtNarration.NoProperCasing = false;
            this.txtNarration.ParentGrid = null;
            this.txtNarration.PasswordChar = '\0';
            this.txtNarration.PutCursorToEndOnfocus = false;
            this.txtNarration.ReadOnly = false;
            this.txtNarration.ReplacementValueOfSpaceKey = null;
            this.txtNarration.RequiredField = false;
            this.txtNarration.SearchByCode = false;
            this.txtNarration.SearchCode = null;
            this.txtNarration.SelectedId = null;
            this.txtNarration.SelectionLength = 0;
            this.txtNarration.SelectionStart = 0;
            this.txtNarration.ShowLabel = true;
            this.txtNarration.ShowListviewActualSize = false;
            this.txtNarration.Size = new System.Drawing.Size(828, 28);
            this.txtNarration.StopEnterKey = false;
            this.txtNarration.SupressValidation = false;
            this.txtNarration.TabIndex = 5;
            this.txtNarration.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNarration.TextBoxBoolean = false;
            this.txtNarration.TextBoxDate = null;
            this.txtNarration.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNarration.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtNarration.TextBoxExpDateFormat = null;
            this.txtNarration.ToolTipOnFocus = null;
            this.txtNarration.ValidValue = null;
            this.txtNarration.WordWrap = true;
            // 
            // pnlGodown
            // 
            this.pnlGodown.Controls.Add(this.txtToGodown);
            this.pnlGodown.Controls.Add(this.txtFromGodown);
            this.pnlGodown.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGodown.Location = new System.Drawing.Point(0, 146);
            this.pnlGodown.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlGodown.Name = "pnlGodown";
            this.pnlGodown.Size = new System.Drawing.Size(1730, 48);
            this.pnlGodown.TabIndex = 2;
            this.pnlGodown.Visible = false;
            // 
            // txtToGodown
            // 
            this.txtToGodown.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtToGodown.AddEndOfList = false;
            this.txtToGodown.ColumnIndex = 0;
            this.txtToGodown.ColumnName = null;
            this.txtToGodown.ControlInGrid = false;
            this.txtToGodown.DoNotClearListViewItems = false;
            this.txtToGodown.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.f2Default;
            this.txtToGodown.HideSelection = true;
            this.txtToGodown.IsAllowNegativeValue = false;
            this.txtToGodown.IsBooleanValue = false;
            this.txtToGodown.IsDate = false;
            this.txtToGodown.IsDeal = false;
            this.txtToGodown.IsDrCr = false;
            this.txtToGodown.IsEmailField = false;
            this.txtToGodown.IsExpDate = false;
            this.txtToGodown.IsFirstObject = false;
            this.txtToGodown.IsNotValidateFinancialYear = false;
            this.txtToGodown.IsNumericOnlyField = false;
            this.txtToGodown.IsSpecialCharsNotAllowed = false;
            this.txtToGodown.IsURLField = false;
            this.txtToGodown.IsValidControl = false;
            this.txtToGodown.KeepListVisible = false;
            this.txtToGodown.Label = "To Godown";
            this.txtToGodown.ListDataHeaders = null;
            this.txtToGodown.ListDataIdField = null;
            this.txtToGodown.ListDataRows = null;
            this.txtToGodown.ListviewControl = null;
            this.txtToGodown.ListviewControlHeight = 0;
            this.txtToGodown.ListviewControlWidth = 0;
            this.txtToGodown.ListviewOnFocus = false;
            this.txtToGodown.Location = new System.Drawing.Point(910, 11);
            this.txtToGodown.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtToGodown.MaxLength = 50;
            this.txtToGodown.Name = "txtToGodown";
            this.txtToGodown.NextFocusControl = null;
            this.txtToGodown.NoProperCasing = false;
            this.txtToGodown.ParentGrid = null;
            this.txtToGodown.PasswordChar = '\0';
            this.txtToGodown.PutCursorToEndOnfocus = false;
            this.txtToGodown.ReadOnly = false;
            this.txtToGodown.ReplacementValueOfSpaceKey = null;
            this.txtToGodown.RequiredField = true;
            this.txtToGodown.SearchByCode = false;
            this.txtToGodown.SearchCode = null;
            this.txtToGodown.SelectedId = null;
            this.txtToGodown.SelectionLength = 0;
            this.txtToGodown.SelectionStart = 0;
            this.txtToGodown.ShowLabel = true;
            this.txtToGodown.ShowListviewActualSize = false;
            this.txtToGodown.Size = new System.Drawing.Size(752, 28);
            this.txtToGodown.StopEnterKey = false;
            this.txtToGodown.SupressValidation = false;
            this.txtToGodown.TabIndex = 3;
            this.txtToGodown.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtToGodown.TextBoxBoolean = false;
            this.txtToGodown.TextBoxDate = null;
            this.txtToGodown.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtToGodown.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtToGodown.TextBoxExpDateFormat = null;
            this.txtToGodown.ToolTipOnFocus = null;
            this.txtToGodown.ValidValue = null;
            this.txtToGodown.WordWrap = true;
            // 
            // txtFromGodown
            // 
            this.txtFromGodown.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtFromGodown.AddEndOfList = false;
            this.txtFromGodown.ColumnIndex = 0;
            this.txtFromGodown.ColumnName = null;
            this.txtFromGodown.ControlInGrid = false;
            this.txtFromGodown.DoNotClearListViewItems = false;
            this.txtFromGodown.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.f2Default;
            this.txtFromGodown.HideSelection = true;
            this.txtFromGodown.IsAllowNegativeValue = false;
            this.txtFromGodown.IsBooleanValue = false;
            this.txtFromGodown.IsDate = false;
            this.txtFromGodown.IsDeal = false;
            this.txtFromGodown.IsDrCr = false;
            this.txtFromGodown.IsEmailField = false;
            this.txtFromGodown.IsExpDate = false;
            this.txtFromGodown.IsFirstObject = false;
            this.txtFromGodown.IsNotValidateFinancialYear = false;
            this.txtFromGodown.IsNumericOnlyField = false;
            this.txtFromGodown.IsSpecialCharsNotAllowed = false;
            this.txtFromGodown.IsURLField = false;
            this.txtFromGodown.IsValidControl = false;
            this.txtFromGodown.KeepListVisible = false;
            this.txtFromGodown.Label = "From Godown";
            this.txtFromGodown.ListDataHeaders = null;
            this.txtFromGodown.ListDataIdField = null;
            this.txtFromGodown.ListDataRows = null;
            this.txtFromGodown.ListviewControl = null;
            this.txtFromGodown.ListviewControlHeight = 0;
            this.txtFromGodown.ListviewControlWidth = 0;
            this.txtFromGodown.ListviewOnFocus = false;
            this.txtFromGodown.Location = new System.Drawing.Point(9, 11);
            this.txtFromGodown.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtFromGodown.MaxLength = 50;
            this.txtFromGodown.Name = "txtFromGodown";
            this.txtFromGodown.NextFocusControl = null;
            this.txtFromGodown.NoProperCasing = false;
            this.txtFromGodown.ParentGrid = null;
            this.txtFromGodown.PasswordChar = '\0';
            this.txtFromGodown.PutCursorToEndOnfocus = false;
            this.txtFromGodown.ReadOnly = false;
            this.txtFromGodown.ReplacementValueOfSpaceKey = null;
            this.txtFromGodown.RequiredField = true;
            this.txtFromGodown.SearchByCode = false;
            this.txtFromGodown.SearchCode = null;
            this.txtFromGodown.SelectedId = null;
            this.txtFromGodown.SelectionLength = 0;
            this.txtFromGodown.SelectionStart = 0;
            this.txtFromGodown.ShowLabel = true;
            this.txtFromGodown.ShowListviewActualSize = false;
            this.txtFromGodown.Size = new System.Drawing.Size(752, 28);
            this.txtFromGodown.StopEnterKey = false;
            this.txtFromGodown.SupressValidation = false;
            this.txtFromGodown.TabIndex = 2;
            this.txtFromGodown.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtFromGodown.TextBoxBoolean = false;
            this.txtFromGodown.TextBoxDate = null;
            this.txtFromGodown.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtFromGodown.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtFromGodown.TextBoxExpDateFormat = null;
            this.txtFromGodown.ToolTipOnFocus = null;
            this.txtFromGodown.ValidValue = null;
            this.txtFromGodown.WordWrap = true;
            // 
            // pnlBOM
            // 
            this.pnlBOM.Controls.Add(this.lblFinishUnit);
            this.pnlBOM.Controls.Add(this.lblFinishedBatchDetails);
            this.pnlBOM.Controls.Add(this.lblFinishedStock);
            this.pnlBOM.Controls.Add(this.lblFinishedGoodName);
            this.pnlBOM.Controls.Add(this.txtStockToProduce);
            this.pnlBOM.Controls.Add(this.txtBOMName);
            this.pnlBOM.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBOM.Location = new System.Drawing.Point(0, 74);
            this.pnlBOM.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlBOM.Name = "pnlBOM";
            this.pnlBOM.Size = new System.Drawing.Size(1730, 72);
            this.pnlBOM.TabIndex = 1;
            this.pnlBOM.Visible = false;
            // 
            // lblFinishUnit
            // 
            this.lblFinishUnit.AutoSize = true;
            this.lblFinishUnit.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblFinishUnit.Location = new System.Drawing.Point(1583, 44);
            this.lblFinishUnit.Name = "lblFinishUnit";
            this.lblFinishUnit.Size = new System.Drawing.Size(138, 20);
            this.lblFinishUnit.TabIndex = 14;
            this.lblFinishUnit.Text = "Unit: PCS - Pieces";
            this.lblFinishUnit.Visible = false;
            // 
            // lblFinishedBatchDetails
            // 
            this.lblFinishedBatchDetails.AutoSize = true;
            this.lblFinishedBatchDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFinishedBatchDetails.Location = new System.Drawing.Point(1026, 44);
            this.lblFinishedBatchDetails.Name = "lblFinishedBatchDetails";
            this.lblFinishedBatchDetails.Size = new System.Drawing.Size(106, 22);
            this.lblFinishedBatchDetails.TabIndex = 13;
            this.lblFinishedBatchDetails.Text = "Batch Details";
            this.lblFinishedBatchDetails.Visible = false;
            this.lblFinishedBatchDetails.Click += new System.EventHandler(this.lblFinishedBatchDetails_Click);
            // 
            // lblFinishedStock
            // 
            this.lblFinishedStock.AutoSize = true;
            this.lblFinishedStock.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblFinishedStock.Location = new System.Drawing.Point(722, 46);
            this.lblFinishedStock.Name = "lblFinishedStock";
            this.lblFinishedStock.Size = new System.Drawing.Size(67, 20);
            this.lblFinishedStock.TabIndex = 12;
            this.lblFinishedStock.Text = "Stock: 0";
            this.lblFinishedStock.Visible = false;
            // 
            // lblFinishedGoodName
            // 
            this.lblFinishedGoodName.AutoSize = true;
            this.lblFinishedGoodName.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinishedGoodName.Location = new System.Drawing.Point(721, 8);
            this.lblFinishedGoodName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFinishedGoodName.Name = "lblFinishedGoodName";
            this.lblFinishedGoodName.Size = new System.Drawing.Size(28, 29);
            this.lblFinishedGoodName.TabIndex = 11;
            this.lblFinishedGoodName.Text = "...";
            // 
            // txtStockToProduce
            // 
            this.txtStockToProduce.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtStockToProduce.AddEndOfList = false;
            this.txtStockToProduce.ColumnIndex = 0;
            this.txtStockToProduce.ColumnName = null;
            this.txtStockToProduce.ControlInGrid = false;
            this.txtStockToProduce.DoNotClearListViewItems = false;
            this.txtStockToProduce.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.f2Default;
            this.txtStockToProduce.HideSelection = true;
            this.txtStockToProduce.IsAllowNegativeValue = false;
            this.txtStockToProduce.IsBooleanValue = false;
            this.txtStockToProduce.IsDate = false;
            this.txtStockToProduce.IsDeal = false;
            this.txtStockToProduce.IsDrCr = false;
            this.txtStockToProduce.IsEmailField = false;
            this.txtStockToProduce.IsExpDate = false;
            this.txtStockToProduce.IsFirstObject = false;
            this.txtStockToProduce.IsNotValidateFinancialYear = false;
            this.txtStockToProduce.IsNumericOnlyField = true;
            this.txtStockToProduce.IsSpecialCharsNotAllowed = false;
            this.txtStockToProduce.IsURLField = false;
            this.txtStockToProduce.IsValidControl = false;
            this.txtStockToProduce.KeepListVisible = false;
            this.txtStockToProduce.Label = "Stock To Produce";
            this.txtStockToProduce.ListDataHeaders = null;
            this.txtStockToProduce.ListDataIdField = null;
            this.txtStockToProduce.ListDataRows = null;
            this.txtStockToProduce.ListviewControl = null;
            this.txtStockToProduce.ListviewControlHeight = 0;
            this.txtStockToProduce.ListviewControlWidth = 0;
            this.txtStockToProduce.ListviewOnFocus = false;
            this.txtStockToProduce.Location = new System.Drawing.Point(1374, 8);
            this.txtStockToProduce.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtStockToProduce.MaxLength = 14;
            this.txtStockToProduce.Name = "txtStockToProduce";
            this.txtStockToProduce.NextFocusControl = null;
            this.txtStockToProduce.NoProperCasing = false;
            this.txtStockToProduce.ParentGrid = null;
            this.txtStockToProduce.PasswordChar = '\0';
            this.txtStockToProduce.PutCursorToEndOnfocus = false;
            this.txtStockToProduce.ReadOnly = false;
            this.txtStockToProduce.ReplacementValueOfSpaceKey = null;
            this.txtStockToProduce.RequiredField = true;
            this.txtStockToProduce.SearchByCode = false;
            this.txtStockToProduce.SearchCode = null;
            this.txtStockToProduce.SelectedId = null;
            this.txtStockToProduce.SelectionLength = 0;
            this.txtStockToProduce.SelectionStart = 0;
            this.txtStockToProduce.ShowLabel = true;
            this.txtStockToProduce.ShowListviewActualSize = false;
            this.txtStockToProduce.Size = new System.Drawing.Size(344, 28);
            this.txtStockToProduce.StopEnterKey = false;
            this.txtStockToProduce.SupressValidation = false;
            this.txtStockToProduce.TabIndex = 10;
            this.txtStockToProduce.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtStockToProduce.TextBoxBoolean = false;
            this.txtStockToProduce.TextBoxDate = null;
            this.txtStockToProduce.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtStockToProduce.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtStockToProduce.TextBoxExpDateFormat = null;
            this.txtStockToProduce.ToolTipOnFocus = null;
            this.txtStockToProduce.ValidValue = null;
            this.txtStockToProduce.WordWrap = true;
            // 
            // txtBOMName
            // 
            this.txtBOMName.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtBOMName.AddEndOfList = false;
            this.txtBOMName.ColumnIndex = 0;
            this.txtBOMName.ColumnName = null;
            this.txtBOMName.ControlInGrid = false;
            this.txtBOMName.DoNotClearListViewItems = false;
            this.txtBOMName.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.f2Default;
            this.txtBOMName.HideSelection = true;
            this.txtBOMName.IsAllowNegativeValue = false;
            this.txtBOMName.IsBooleanValue = false;
            this.txtBOMName.IsDate = false;
            this.txtBOMName.IsDeal = false;
            this.txtBOMName.IsDrCr = false;
            this.txtBOMName.IsEmailField = false;
            this.txtBOMName.IsExpDate = false;
            this.txtBOMName.IsFirstObject = false;
            this.txtBOMName.IsNotValidateFinancialYear = false;
            this.txtBOMName.IsNumericOnlyField = false;
            this.txtBOMName.IsSpecialCharsNotAllowed = false;
            this.txtBOMName.IsURLField = false;
            this.txtBOMName.IsValidControl = false;
            this.txtBOMName.KeepListVisible = false;
            this.txtBOMName.Label = "BOM Name";
            this.txtBOMName.ListDataHeaders = null;
            this.txtBOMName.ListDataIdField = null;
            this.txtBOMName.ListDataRows = null;
            this.txtBOMName.ListviewControl = null;
            this.txtBOMName.ListviewControlHeight = 0;
            this.txtBOMName.ListviewControlWidth = 0;
            this.txtBOMName.ListviewOnFocus = false;
            this.txtBOMName.Location = new System.Drawing.Point(6, 8);
            this.txtBOMName.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtBOMName.MaxLength = 50;
            this.txtBOMName.Name = "txtBOMName";
            this.txtBOMName.NextFocusControl = null;
            this.txtBOMName.NoProperCasing = false;
            this.txtBOMName.ParentGrid = null;
            this.txtBOMName.PasswordChar = '\0';
            this.txtBOMName.PutCursorToEndOnfocus = false;
            this.txtBOMName.ReadOnly = false;
            this.txtBOMName.ReplacementValueOfSpaceKey = null;
            this.txtBOMName.RequiredField = true;
            this.txtBOMName.SearchByCode = false;
            this.txtBOMName.SearchCode = null;
            this.txtBOMName.SelectedId = null;
            this.txtBOMName.SelectionLength = 0;
            this.txtBOMName.SelectionStart = 0;
            this.txtBOMName.ShowLabel = true;
            this.txtBOMName.ShowListviewActualSize = false;
            this.txtBOMName.Size = new System.Drawing.Size(671, 28);
            this.txtBOMName.StopEnterKey = false;
            this.txtBOMName.SupressValidation = false;
            this.txtBOMName.TabIndex = 9;
            this.txtBOMName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtBOMName.TextBoxBoolean = false;
            this.txtBOMName.TextBoxDate = null;
            this.txtBOMName.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtBOMName.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtBOMName.TextBoxExpDateFormat = null;
            this.txtBOMName.ToolTipOnFocus = null;
            this.txtBOMName.ValidValue = null;
            this.txtBOMName.WordWrap = true;
            // 
            // ctlStockJournal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlGodown);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlBOM);
            this.Controls.Add(this.pnlHeader);
            this.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.Name = "ctlStockJournal";
            this.Size = new System.Drawing.Size(1730, 707);
            this.Load += new System.EventHandler(this.ctlStockJournal_Load);
            this.Enter += new System.EventHandler(this.ctlStockJournal_Enter);
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            this.Controls.SetChildIndex(this.pnlBOM, 0);
            this.Controls.SetChildIndex(this.pnlFooter, 0);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.Controls.SetChildIndex(this.pnlGodown, 0);
            this.Controls.SetChildIndex(this.pnlBody, 0);
            this.pnlBody.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnlSourceFooter.ResumeLayout(false);
            this.pnlSourceFooter.PerformLayout();
            this.pnlSourceHeader.ResumeLayout(false);
            this.pnlSourceHeader.PerformLayout();
            this.pnlDestinationFooter.ResumeLayout(false);
            this.pnlDestinationFooter.PerformLayout();
            this.pnlDestinationHeader.ResumeLayout(false);
            this.pnlDestinationHeader.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlGodown.ResumeLayout(false);
            this.pnlBOM.ResumeLayout(false);
            this.pnlBOM.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
