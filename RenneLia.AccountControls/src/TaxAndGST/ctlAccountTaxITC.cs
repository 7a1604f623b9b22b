/*
 * Provides a GST entry panel for an account with five inputs: tax percentage, HSN/SAC code, ITC
 * eligibility, reverse charge type and tax type. The constructor fills the ITC eligibility and
 * reverse charge drop-downs from their enums, storing each value's short in the item Tag. The tax
 * type list is loaded in two steps: the worker-thread override fetches the records into a field,
 * and the completion override binds them on the UI thread. The enum properties write both
 * SelectedId and a display text, and read SelectedId back by parsing it as a short. ClearInput
 * empties every input so those getters return their fallback values.
 */
#region References
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Collections.ObjectModel;

using RenneLia.BAL.SystemBAL;
using RenneLia.CommonEntities;
using RenneLia.CoreControls.UserControls;
using RenneLia.Common;
using RenneLia.CustomControls;
using RenneLia.Enums;
#endregion


namespace RenneLia.AccountControls.TaxAndGST
{
    /// <summary>
    /// Inherits ListViewCtl, LoadSelectListAsync, ClearInput and the two async hooks from
    /// AccountControlsBase, and overrides the hooks to load the tax type list.
    /// </summary>
    public class ctlAccountTaxITC : AccountControlsBase
    {
        /// <summary>
        /// Created in the constructor rather than by the designer, together with the reverse charge
        /// list below it.
        /// </summary>
        private GistListViewWithActionBar listviewITCEligibility;
        private GistListViewWithActionBar listviewReverseChargeType;

        /// <summary>
        /// Written on the worker thread and read on the UI thread once the load completes. It is
        /// null until then.
        /// </summary>
        private ReadOnlyCollection<ProductTaxTypeEntity> lstTaxibility;
        /// <summary>
        /// Unlike the two lists above, this one has no column or items added here, because
        /// BindProductTaxType fills it later.
        /// </summary>
        private GistListViewWithActionBar listviewTaxibility;
        private IContainer components;
        private ctlGistTextBox txtTaxPercentage;
        private BoldLabel boldLabel1;
        private ctlGistTextBox txtHSNCode;
        private ctlGistTextBox txtITCEligibility;
        private ctlGistTextBox txtReverseCharge;
        private ctlGistTextBox txtTaxibility;


        #region PROPERTIES


        public string HSNCode 
        {
            get
            {
                return txtHSNCode.Text;
            }
            set
            {
                txtHSNCode.Text = value;
            }
        }

        /// <summary>
        /// Goes through TextBoxDecimal rather than Text. The designer makes this box numeric-only,
        /// right-aligned and limited to 14 characters.
        /// </summary>
        public decimal TaxPercentage
        {
            get
            {
                return txtTaxPercentage.TextBoxDecimal;
            }
            set
            {
                txtTaxPercentage.TextBoxDecimal = value;
            }
        }

        /// <summary>
        /// Round-trips through SelectedId. A member whose name is A_B is shown as "A B" but is read
        /// back from its short id, not from the text.
        /// </summary>
        public ReverseChargeTypeEnum GSTReverseChargeType
        {
            get
            {
                // With nothing selected, or an unparsable id, the result is the enum member with
                // value 0.
                short rcType = 0;

                if (txtReverseCharge.SelectedId != null)
                    short.TryParse(txtReverseCharge.SelectedId.ToString(), out rcType);

                return (ReverseChargeTypeEnum)rcType;
            }
            set
            {
                // Both SelectedId and Text must be set, because the getter reads only SelectedId
                // and the user only sees Text.
                txtReverseCharge.SelectedId = (short)value;
                txtReverseCharge.Text = DataTypeConversion.ReplaceUnderScoreWithSpace(value.ToString());
            }
        }

        /// <summary>
        /// Works like GSTReverseChargeType but starts from 5 instead of 0, so a cleared box does
        /// not read as the enum's zero member.
        /// </summary>
        public ProductTaxTypeEnum TaxabilityType
        {
            get
            {
                // Default when no tax type is selected or SelectedId does not parse as a short.
                // Which enum member 5 is depends on ProductTaxTypeEnum.
                short taxType = 5;

                if (txtTaxibility.SelectedId != null)
                    short.TryParse(txtTaxibility.SelectedId.ToString(), out taxType);

                return (ProductTaxTypeEnum)taxType;
            }
            set
            {
                // The short cast keeps SelectedId in the same form as the list item Tags, so a
                // value set here and one picked from the list read back the same way.
                txtTaxibility.SelectedId = (short)value;
                txtTaxibility.Text = DataTypeConversion.ReplaceUnderScoreWithSpace(value.ToString());
            }
        } 

        /// <summary>
        /// Same pattern as GSTReverseChargeType, with a fallback of 0 when SelectedId is null.
        /// </summary>
        public ITCEligibilityEnum GSTITCEligibility
        {
            get
            {
                short itcEligibility = 0;

                if (txtITCEligibility.SelectedId != null)
                    short.TryParse(txtITCEligibility.SelectedId.ToString(), out itcEligibility);

                return (ITCEligibilityEnum)itcEligibility;
            }
            set
            {
                txtITCEligibility.SelectedId = (short)value;
                txtITCEligibility.Text = DataTypeConversion.ReplaceUnderScoreWithSpace(value.ToString());
            }
        }
        #endregion

        /// <summary>
        /// InitializeComponent must run first, because the list positions use the text boxes' Left
        /// and Width. With the designer sizes, the ITC list starts at 6 + 355 = 361 and is 160 - 2
        /// = 158 pixels high.
        /// </summary>
        public ctlAccountTaxITC()
        {
            InitializeComponent();

            // Each drop-down opens to the right of its text box and is hidden until the box takes
            // focus. The height is taken from the panel size already set by InitializeComponent.
            listviewITCEligibility = new GistListViewWithActionBar() { HeaderStyle = ColumnHeaderStyle.None, Width = 250, Height = Height - 2, Left = txtITCEligibility.Left + txtITCEligibility.Width, Top = 0, Visible = false };
            listviewReverseChargeType = new GistListViewWithActionBar() { HeaderStyle = ColumnHeaderStyle.None, Width = 250, Height = Height - 2, Left = txtReverseCharge.Left + txtReverseCharge.Width, Top = 0, Visible = false };

            // The 20 pixels left over keep the single column narrower than the list, so no
            // horizontal scroll bar appears.
            listviewITCEligibility.Columns.Add("ITC Eligibility", listviewITCEligibility.Width - 20);
            // With a list width of 250, each column comes out at 230 pixels.
            listviewReverseChargeType.Columns.Add("Reverse Charge Type", listviewReverseChargeType.Width - 20);

            // Controls.Add puts these lists behind the designer controls in z-order. Their left
            // edge sits at the text boxes' right edge, so they open beside the boxes rather than
            // over them.
            Controls.Add(listviewITCEligibility);
            Controls.Add(listviewReverseChargeType);

            // Reused for every item in both loops below. Each pass assigns a new ListViewItem, so
            // no item is shared between lists.
            ListViewItem lstItem;

            // The lists are built from the enum values, so adding an enum member adds a choice.
            // Each Tag holds the short value that SelectedId returns.
            foreach (var type in Enum.GetValues(typeof(ITCEligibilityEnum)).Cast<ITCEligibilityEnum>())
            {
                lstItem = new ListViewItem()
                { 
                    Tag = (short)type,
                    Text = DataTypeConversion.ReplaceUnderScoreWithSpace(type.ToString())
                };

                listviewITCEligibility.Items.Add(lstItem);
            }

            // Same construction as the ITC loop, for the reverse charge values.
            foreach (var type in Enum.GetValues(typeof(ReverseChargeTypeEnum)).Cast<ReverseChargeTypeEnum>())
            {

                lstItem = new ListViewItem()
                {
                    Tag = (short)type,
                    Text = DataTypeConversion.ReplaceUnderScoreWithSpace(type.ToString())
                };

                listviewReverseChargeType.Items.Add(lstItem);
            }

            // Takes the full panel height, unlike the other two lists, which use Height - 2.
            listviewTaxibility = new GistListViewWithActionBar() { Visible = false, Height = Height, Top = 0 };
            // The list is aligned to the panel's right edge, using the list's default width.
            listviewTaxibility.Left = Width - listviewTaxibility.Width;

            Controls.Add(listviewTaxibility);

            txtITCEligibility.ListviewControl = this.listviewITCEligibility;
            txtITCEligibility.ListviewOnFocus = true;
            // The items are filled once here, so the text box must not clear them when it filters
            // or closes.
            txtITCEligibility.DoNotClearListViewItems = true;
            txtITCEligibility.ShowListviewActualSize = true;

            txtReverseCharge.ListviewControl = listviewReverseChargeType;
            txtReverseCharge.ListviewOnFocus = true;
            txtReverseCharge.DoNotClearListViewItems = true;
            txtReverseCharge.ShowListviewActualSize = true;

            // ListviewOnFocus and DoNotClearListViewItems keep their designer value of false for
            // this box. Its items come from BindProductTaxType, not from an enum loop.
            txtTaxibility.ListviewControl = this.listviewTaxibility;
            // Keeps the tax type list above the designer controls so it is not hidden behind them.
            listviewTaxibility.BringToFront();

            // Starts the background fetch. The tax type list stays unbound until the completion
            // handler runs on the UI thread.
            LoadSelectListAsync(null);
        }

        /// <summary>
        /// Runs on the worker thread, so it only fetches data and must not touch controls.
        /// </summary>
        protected override void DoLoadSelectListAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // The user, business and year are read from GlobalVariables when the fetch runs, so
            // the list matches the session at that moment.
            SystemOperationsBAL _systemOperationsBAL = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            // Stored in a field so the completion handler can bind it on the UI thread.
            lstTaxibility = _systemOperationsBAL.GetTaxTypeForAccount();

            // Called after the field is set, so whatever the base does at the end of the work sees
            // the fetched list.
            base.DoLoadSelectListAsyncRecords(sender, e);
        }

        /// <summary>
        /// Binds the fetched tax types once the worker is done. lstTaxibility is still null here if
        /// the fetch threw.
        /// </summary>
        protected override void LoadSelectListAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after DoLoadSelectListAsyncRecords has returned, which is why
            // the field is read here and not on the worker.
            txtTaxibility.BindProductTaxType(lstTaxibility);

            base.LoadSelectListAsyncRecords_Completed(sender, e);
        }

        /// <summary>
        /// Resets the HSN and percentage text, and empties both SelectedId and Text of the three
        /// drop-down boxes. Emptying only Text would leave the old id for the getters to return.
        /// </summary>
        public override void ClearInput()
        {
            txtHSNCode.Text = string.Empty;
            // Clearing SelectedId makes the ITC getter fall back to the value 0.
            txtITCEligibility.SelectedId = null;
            txtITCEligibility.Text = string.Empty;
            txtReverseCharge.Text = string.Empty;
            txtReverseCharge.SelectedId = null;
            txtTaxPercentage.Text = string.Empty;
            // Clearing SelectedId makes the tax type getter fall back to its default.
            txtTaxibility.SelectedId = null;
            txtTaxibility.Text = string.Empty;

            // Called last, so any clearing done by the base runs after this control's own inputs
            // are empty.
            base.ClearInput(); 
        }

        #region GENERATED CODE

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless something assigns it, so the null check skips Dispose
            // in that case. The child controls are disposed through the base call.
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
            this.txtTaxPercentage = new RenneLia.CustomControls.ctlGistTextBox();
            this.boldLabel1 = new RenneLia.CustomControls.BoldLabel();
            this.txtHSNCode = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtITCEligibility = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtReverseCharge = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtTaxibility = new RenneLia.CustomControls.ctlGistTextBox();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new System.Drawing.Point(633, 7);
            this.ListViewCtl.Size = new System.Drawing.Size(191, 150);
            // 
            // txtTaxPercentage
            // 
            this.txtTaxPercentage.AddEndOfList = false;
            this.txtTaxPercentage.ColumnIndex = 0;
            this.txtTaxPercentage.ColumnName = null;
            this.txtTaxPercentage.ControlInGrid = false;
            this.txtTaxPercentage.DoNotClearListViewItems = false;
            this.txtTaxPercentage.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtTaxPercentage.HideSelection = true;
            this.txtTaxPercentage.IsAllowNegativeValue = false;
            this.txtTaxPercentage.IsBooleanValue = false;
            this.txtTaxPercentage.IsDate = false;
            this.txtTaxPercentage.IsDeal = false;
            this.txtTaxPercentage.IsDrCr = false;
            this.txtTaxPercentage.IsEmailField = false;
            this.txtTaxPercentage.IsExpDate = false;
            this.txtTaxPercentage.IsFirstObject = false;
            this.txtTaxPercentage.IsNotValidateFinancialYear = false;
            this.txtTaxPercentage.IsNumericOnlyField = true;
            this.txtTaxPercentage.IsSpecialCharsNotAllowed = false;
            this.txtTaxPercentage.IsURLField = false;
            this.txtTaxPercentage.IsValidControl = false;
            this.txtTaxPercentage.KeepListVisible = false;
            this.txtTaxPercentage.Label = "Tax (%)";
            this.txtTaxPercentage.ListDataHeaders = null;
            this.txtTaxPercentage.ListDataIdField = null;
            this.txtTaxPercentage.ListDataRows = null;
            this.txtTaxPercentage.ListviewControl = null;
            this.txtTaxPercentage.ListviewControlHeight = 0;
            this.txtTaxPercentage.ListviewControlWidth = 0;
            this.txtTaxPercentage.ListviewOnFocus = false;
            this.txtTaxPercentage.Location = new System.Drawing.Point(6, 31);
            this.txtTaxPercentage.MaxLength = 14;
            this.txtTaxPercentage.Name = "txtTaxPercentage";
            this.txtTaxPercentage.NextFocusControl = null;
            this.txtTaxPercentage.NoProperCasing = false;
            this.txtTaxPercentage.ParentGrid = null;
            this.txtTaxPercentage.PasswordChar = '\0';
            this.txtTaxPercentage.PutCursorToEndOnfocus = false;
            this.txtTaxPercentage.ReadOnly = false;
            this.txtTaxPercentage.RequiredField = false;
            this.txtTaxPercentage.SearchByCode = false;
            this.txtTaxPercentage.SearchCode = null;
            this.txtTaxPercentage.SelectedId = null;
            this.txtTaxPercentage.SelectionLength = 0;
            this.txtTaxPercentage.SelectionStart = 0;
            this.txtTaxPercentage.ShowLabel = true;
            this.txtTaxPercentage.ShowListviewActualSize = false;
            this.txtTaxPercentage.Size = new System.Drawing.Size(224, 18);
            this.txtTaxPercentage.StopEnterKey = false;
            this.txtTaxPercentage.SupressValidation = false;
            this.txtTaxPercentage.TabIndex = 0;
            this.txtTaxPercentage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTaxPercentage.TextBoxBoolean = false;
            this.txtTaxPercentage.TextBoxDate = null;
            this.txtTaxPercentage.TextBoxDecimal = 0;
            this.txtTaxPercentage.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtTaxPercentage.TextBoxExpDateFormat = null;
            this.txtTaxPercentage.ToolTipOnFocus = null;
            this.txtTaxPercentage.ValidValue = null;
            this.txtTaxPercentage.WordWrap = true;
            // 
            // boldLabel1
            // 
            this.boldLabel1.AutoSize = true;
            this.boldLabel1.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boldLabel1.Location = new System.Drawing.Point(3, 2);
            this.boldLabel1.Name = "boldLabel1";
            this.boldLabel1.Size = new System.Drawing.Size(71, 17);
            this.boldLabel1.TabIndex = 2;
            this.boldLabel1.Text = "GST Details";
            // 
            // txtHSNCode
            // 
            this.txtHSNCode.AddEndOfList = false;
            this.txtHSNCode.ColumnIndex = 0;
            this.txtHSNCode.ColumnName = null;
            this.txtHSNCode.ControlInGrid = false;
            this.txtHSNCode.DoNotClearListViewItems = false;
            this.txtHSNCode.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtHSNCode.HideSelection = true;
            this.txtHSNCode.IsAllowNegativeValue = false;
            this.txtHSNCode.IsBooleanValue = false;
            this.txtHSNCode.IsDate = false;
            this.txtHSNCode.IsDeal = false;
            this.txtHSNCode.IsDrCr = false;
            this.txtHSNCode.IsEmailField = false;
            this.txtHSNCode.IsExpDate = false;
            this.txtHSNCode.IsFirstObject = false;
            this.txtHSNCode.IsNotValidateFinancialYear = false;
            this.txtHSNCode.IsNumericOnlyField = false;
            this.txtHSNCode.IsSpecialCharsNotAllowed = false;
            this.txtHSNCode.IsURLField = false;
            this.txtHSNCode.IsValidControl = false;
            this.txtHSNCode.KeepListVisible = false;
            this.txtHSNCode.Label = "HSN/SAC Code";
            this.txtHSNCode.ListDataHeaders = null;
            this.txtHSNCode.ListDataIdField = null;
            this.txtHSNCode.ListDataRows = null;
            this.txtHSNCode.ListviewControl = null;
            this.txtHSNCode.ListviewControlHeight = 0;
            this.txtHSNCode.ListviewControlWidth = 0;
            this.txtHSNCode.ListviewOnFocus = false;
            this.txtHSNCode.Location = new System.Drawing.Point(6, 55);
            this.txtHSNCode.MaxLength = 32767;
            this.txtHSNCode.Name = "txtHSNCode";
            this.txtHSNCode.NextFocusControl = null;
            this.txtHSNCode.NoProperCasing = false;
            this.txtHSNCode.ParentGrid = null;
            this.txtHSNCode.PasswordChar = '\0';
            this.txtHSNCode.PutCursorToEndOnfocus = false;
            this.txtHSNCode.ReadOnly = false;
            this.txtHSNCode.RequiredField = false;
            this.txtHSNCode.SearchByCode = false;
            this.txtHSNCode.SearchCode = null;
            this.txtHSNCode.SelectedId = null;
            this.txtHSNCode.SelectionLength = 0;
            this.txtHSNCode.SelectionStart = 0;
            this.txtHSNCode.ShowLabel = true;
            this.txtHSNCode.ShowListviewActualSize = false;
            this.txtHSNCode.Size = new System.Drawing.Size(293, 19);
            this.txtHSNCode.StopEnterKey = false;
            this.txtHSNCode.SupressValidation = false;
            this.txtHSNCode.TabIndex = 1;
            this.txtHSNCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtHSNCode.TextBoxBoolean = false;
            this.txtHSNCode.TextBoxDate = null;
            this.txtHSNCode.TextBoxDecimal = 0;
            this.txtHSNCode.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtHSNCode.TextBoxExpDateFormat = null;
            this.txtHSNCode.ToolTipOnFocus = null;
            this.txtHSNCode.ValidValue = null;
            this.txtHSNCode.WordWrap = true;
            // 
            // txtITCEligibility
            // 
            this.txtITCEligibility.AddEndOfList = false;
            this.txtITCEligibility.ColumnIndex = 0;
            this.txtITCEligibility.ColumnName = null;
            this.txtITCEligibility.ControlInGrid = false;
            this.txtITCEligibility.DoNotClearListViewItems = false;
            this.txtITCEligibility.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtITCEligibility.HideSelection = true;
            this.txtITCEligibility.IsAllowNegativeValue = false;
            this.txtITCEligibility.IsBooleanValue = false;
            this.txtITCEligibility.IsDate = false;
            this.txtITCEligibility.IsDeal = false;
            this.txtITCEligibility.IsDrCr = false;
            this.txtITCEligibility.IsEmailField = false;
            this.txtITCEligibility.IsExpDate = false;
            this.txtITCEligibility.IsFirstObject = false;
            this.txtITCEligibility.IsNotValidateFinancialYear = false;
            this.txtITCEligibility.IsNumericOnlyField = false;
            this.txtITCEligibility.IsSpecialCharsNotAllowed = false;
            this.txtITCEligibility.IsURLField = false;
            this.txtITCEligibility.IsValidControl = false;
            this.txtITCEligibility.KeepListVisible = false;
            this.txtITCEligibility.Label = "ITC Eligibility";
            this.txtITCEligibility.ListDataHeaders = null;
            this.txtITCEligibility.ListDataIdField = null;
            this.txtITCEligibility.ListDataRows = null;
            this.txtITCEligibility.ListviewControl = null;
            this.txtITCEligibility.ListviewControlHeight = 0;
            this.txtITCEligibility.ListviewControlWidth = 0;
            this.txtITCEligibility.ListviewOnFocus = false;
            this.txtITCEligibility.Location = new System.Drawing.Point(6, 80);
            this.txtITCEligibility.MaxLength = 32767;
            this.txtITCEligibility.Name = "txtITCEligibility";
            this.txtITCEligibility.NextFocusControl = null;
            this.txtITCEligibility.NoProperCasing = false;
            this.txtITCEligibility.ParentGrid = null;
            this.txtITCEligibility.PasswordChar = '\0';
            this.txtITCEligibility.PutCursorToEndOnfocus = false;
            this.txtITCEligibility.ReadOnly = false;
            this.txtITCEligibility.RequiredField = true;
            this.txtITCEligibility.SearchByCode = false;
            this.txtITCEligibility.SearchCode = null;
            this.txtITCEligibility.SelectedId = null;
            this.txtITCEligibility.SelectionLength = 0;
            this.txtITCEligibility.SelectionStart = 0;
            this.txtITCEligibility.ShowLabel = true;
            this.txtITCEligibility.ShowListviewActualSize = false;
            this.txtITCEligibility.Size = new System.Drawing.Size(355, 19);
            this.txtITCEligibility.StopEnterKey = false;
            this.txtITCEligibility.SupressValidation = false;
            this.txtITCEligibility.TabIndex = 2;
            this.txtITCEligibility.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtITCEligibility.TextBoxBoolean = false;
            this.txtITCEligibility.TextBoxDate = null;
            this.txtITCEligibility.TextBoxDecimal = 0;
            this.txtITCEligibility.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtITCEligibility.TextBoxExpDateFormat = null;
            this.txtITCEligibility.ToolTipOnFocus = null;
            this.txtITCEligibility.ValidValue = null;
            this.txtITCEligibility.WordWrap = true;
            // 
            // txtReverseCharge
            // 
            this.txtReverseCharge.AddEndOfList = false;
            this.txtReverseCharge.ColumnIndex = 0;
            this.txtReverseCharge.ColumnName = null;
            this.txtReverseCharge.ControlInGrid = false;
            this.txtReverseCharge.DoNotClearListViewItems = false;
            this.txtReverseCharge.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtReverseCharge.HideSelection = true;
            this.txtReverseCharge.IsAllowNegativeValue = false;
            this.txtReverseCharge.IsBooleanValue = false;
            this.txtReverseCharge.IsDate = false;
            this.txtReverseCharge.IsDeal = false;
            this.txtReverseCharge.IsDrCr = false;
            this.txtReverseCharge.IsEmailField = false;
            this.txtReverseCharge.IsExpDate = false;
            this.txtReverseCharge.IsFirstObject = false;
            this.txtReverseCharge.IsNotValidateFinancialYear = false;
            this.txtReverseCharge.IsNumericOnlyField = false;
            this.txtReverseCharge.IsSpecialCharsNotAllowed = false;
            this.txtReverseCharge.IsURLField = false;
            this.txtReverseCharge.IsValidControl = false;
            this.txtReverseCharge.KeepListVisible = false;
            this.txtReverseCharge.Label = "Reverse Charge";
            this.txtReverseCharge.ListDataHeaders = null;
            this.txtReverseCharge.ListDataIdField = null;
            this.txtReverseCharge.ListDataRows = null;
            this.txtReverseCharge.ListviewControl = null;
            this.txtReverseCharge.ListviewControlHeight = 0;
            this.txtReverseCharge.ListviewControlWidth = 0;
            this.txtReverseCharge.ListviewOnFocus = false;
            this.txtReverseCharge.Location = new System.Drawing.Point(6, 105);
            this.txtReverseCharge.MaxLength = 32767;
            this.txtReverseCharge.Name = "txtReverseCharge";
            this.txtReverseCharge.NextFocusControl = null;
            this.txtReverseCharge.NoProperCasing = false;
            this.txtReverseCharge.ParentGrid = null;
            this.txtReverseCharge.PasswordChar = '\0';
            this.txtReverseCharge.PutCursorToEndOnfocus = false;
            this.txtReverseCharge.ReadOnly = false;
            this.txtReverseCharge.RequiredField = true;
            this.txtReverseCharge.SearchByCode = false;
            this.txtReverseCharge.SearchCode = null;
            this.txtReverseCharge.SelectedId = null;
            this.txtReverseCharge.SelectionLength = 0;
            this.txtReverseCharge.SelectionStart = 0;
            this.txtReverseCharge.ShowLabel = true;
            this.txtReverseCharge.ShowListviewActualSize = false;
            this.txtReverseCharge.Size = new System.Drawing.Size(355, 19);
            this.txtReverseCharge.StopEnterKey = false;
            this.txtReverseCharge.SupressValidation = false;
            this.txtReverseCharge.TabIndex = 3;
            this.txtReverseCharge.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtReverseCharge.TextBoxBoolean = false;
            this.txtReverseCharge.TextBoxDate = null;
            this.txtReverseCharge.TextBoxDecimal = 0;
            this.txtReverseCharge.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtReverseCharge.TextBoxExpDateFormat = null;
            this.txtReverseCharge.ToolTipOnFocus = null;
            this.txtReverseCharge.ValidValue = null;
            this.txtReverseCharge.WordWrap = true;
            // 
            // txtTaxibility
            // 
            this.txtTaxibility.AddEndOfList = false;
            this.txtTaxibility.ColumnIndex = 0;
            this.txtTaxibility.ColumnName = null;
            this.txtTaxibility.ControlInGrid = false;
            this.txtTaxibility.DoNotClearListViewItems = false;
            this.txtTaxibility.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtTaxibility.HideSelection = true;
            this.txtTaxibility.IsAllowNegativeValue = false;
            this.txtTaxibility.IsBooleanValue = false;
            this.txtTaxibility.IsDate = false;
            this.txtTaxibility.IsDeal = false;
            this.txtTaxibility.IsDrCr = false;
            this.txtTaxibility.IsEmailField = false;
            this.txtTaxibility.IsExpDate = false;
            this.txtTaxibility.IsFirstObject = false;
            this.txtTaxibility.IsNotValidateFinancialYear = false;
            this.txtTaxibility.IsNumericOnlyField = false;
            this.txtTaxibility.IsSpecialCharsNotAllowed = false;
            this.txtTaxibility.IsURLField = false;
            this.txtTaxibility.IsValidControl = false;
            this.txtTaxibility.KeepListVisible = false;
            this.txtTaxibility.Label = "Tax Type";
            this.txtTaxibility.ListDataHeaders = null;
            this.txtTaxibility.ListDataIdField = null;
            this.txtTaxibility.ListDataRows = null;
            this.txtTaxibility.ListviewControl = null;
            this.txtTaxibility.ListviewControlHeight = 0;
            this.txtTaxibility.ListviewControlWidth = 0;
            this.txtTaxibility.ListviewOnFocus = false;
            this.txtTaxibility.Location = new System.Drawing.Point(6, 130);
            this.txtTaxibility.MaxLength = 32767;
            this.txtTaxibility.Name = "txtTaxibility";
            this.txtTaxibility.NextFocusControl = null;
            this.txtTaxibility.NoProperCasing = false;
            this.txtTaxibility.ParentGrid = null;
            this.txtTaxibility.PasswordChar = '\0';
            this.txtTaxibility.PutCursorToEndOnfocus = false;
            this.txtTaxibility.ReadOnly = false;
            this.txtTaxibility.RequiredField = true;
            this.txtTaxibility.SearchByCode = false;
            this.txtTaxibility.SearchCode = null;
            this.txtTaxibility.SelectedId = null;
            this.txtTaxibility.SelectionLength = 0;
            this.txtTaxibility.SelectionStart = 0;
            this.txtTaxibility.ShowLabel = true;
            this.txtTaxibility.ShowListviewActualSize = false;
            this.txtTaxibility.Size = new System.Drawing.Size(355, 19);
            this.txtTaxibility.StopEnterKey = false;
            this.txtTaxibility.SupressValidation = false;
            this.txtTaxibility.TabIndex = 4;
            this.txtTaxibility.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTaxibility.TextBoxBoolean = false;
            this.txtTaxibility.TextBoxDate = null;
            this.txtTaxibility.TextBoxDecimal = 0;
            this.txtTaxibility.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtTaxibility.TextBoxExpDateFormat = null;
            this.txtTaxibility.ToolTipOnFocus = null;
            this.txtTaxibility.ValidValue = null;
            this.txtTaxibility.WordWrap = true;
            // 
            // ctlAccountTaxITC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.txtTaxibility);
            this.Controls.Add(this.txtReverseCharge);
            this.Controls.Add(this.txtITCEligibility);
            this.Controls.Add(this.txtHSNCode);
            this.Controls.Add(this.boldLabel1);
            this.Controls.Add(this.txtTaxPercentage);
            this.Name = "ctlAccountTaxITC";
            this.Size = new System.Drawing.Size(668, 160);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.Controls.SetChildIndex(this.txtTaxPercentage, 0);
            this.Controls.SetChildIndex(this.boldLabel1, 0);
            this.Controls.SetChildIndex(this.txtHSNCode, 0);
            this.Controls.SetChildIndex(this.txtITCEligibility, 0);
            this.Controls.SetChildIndex(this.txtReverseCharge, 0);
            this.Controls.SetChildIndex(this.txtTaxibility, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
    }
}
