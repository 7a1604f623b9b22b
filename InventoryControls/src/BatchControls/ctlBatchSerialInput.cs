/*
 * Lets a user view and edit the serial numbers of one product batch in a multiline text box, one
 * serial per line, and append a numbered run of serials. SetSerialNumbers fills the box and stores
 * the loaded entities along with the batch and product ids. The SerialNumbers property later
 * rebuilds entities from the edited text, matching each non-empty line to a loaded entity by its
 * position. The Add label generates prefix-plus-number lines from the start number and count
 * boxes.
 */
#region Using Directives

using RenneLia.CustomControls;
using RenneLia.Master.InventoryMasterEntities;
using System.Collections.Generic;
using System.Text;
using System;
using RenneLia.Common;

#endregion

namespace InventoryControls.BatchControls
{
    #region Class Description

    /// <summary>
    /// Serial input entry view.
    /// </summary>
    public class ctlBatchSerialInput : InventoryControlBase
    {
        #region Fields

        /// <summary>
        /// Default IsOut for lines that have no loaded entity at their position; it stays false
        /// when the parameterless constructor is used.
        /// </summary>
        private bool isOutWard;
        private Guid batchId;
        private Guid productId;
        /// <summary>
        /// Entities last passed to SetSerialNumbers, kept by reference; SerialNumbers reads the
        /// item at each line's position to carry over its id, direction and line item links.
        /// </summary>
        private List<ProductBatchSerialEntity> loadedSerials;

        private System.ComponentModel.IContainer components;
        private NormalPanel pnlSerialInput;
        private CustomTextBox txtSerialNumber;
        private HintLabel hintLabel1;
        private NormalPanel pnlHeader;
        private ctlGistTextBox txtStartNumber;
        private ctlGistTextBox txtAutomaticSequence;
        private BoldLabel lblAddBulkSerial;
        private HintLabel hintLabel2;
        private HintLabel hintLabel4;
        private HintLabel hintLabel5;

        #endregion

        #region Constructors

        public ctlBatchSerialInput()
        {
            InitializeComponent();

            this.txtSerialNumber.Enter += new EventHandler(this.TxtSerialNumber_Enter);
            this.txtSerialNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtSerialNumber_KeyDown);
        }

        private void TxtSerialNumber_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>
        /// Sends an End keystroke while the serial box takes focus, which moves the caret to the
        /// end of the current line.
        /// </summary>
        private void TxtSerialNumber_Enter(object sender, EventArgs e)
        {
            System.Windows.Forms.SendKeys.Send("{End}");
        }

        /// <summary>
        /// Controller for in-ward/out-wards
        /// </summary>
        /// <param name="isOutWard"></param>
        public ctlBatchSerialInput(bool isOutWard)
            : this()
        {
            this.isOutWard = isOutWard;
        }

        /// <summary>
        /// Set serial numbers to UI
        /// </summary>
        /// <param name="serials">Serial number to set</param>
        /// <param name="batchId">Batch id related with serials</param>
        /// <param name="productId">Product id related with serials</param>
        public void SetSerialNumbers(List<ProductBatchSerialEntity> serials, Guid batchId, Guid productId)
        {
            this.batchId = batchId;
            this.productId = productId;
            this.loadedSerials = serials;

            // Clearing first means a null list leaves the box empty, while the ids and the null
            // list are still stored.
            txtSerialNumber.Text = string.Empty;

            if (serials != null)
            {
                StringBuilder sb = new StringBuilder();

                foreach (ProductBatchSerialEntity s in serials)
                {
                    sb.AppendLine(s.SerialNumber);
                }

                txtSerialNumber.Text = sb.ToString();
            }
        }

        /// <summary>
        /// Get editted serial numbers out 
        /// </summary>
        public List<ProductBatchSerialEntity> SerialNumbers
        {
            get
            {
                List<ProductBatchSerialEntity> serials = new List<ProductBatchSerialEntity>();

                int index = 0;
                // Only non-empty lines advance index, so blank lines shift neither SequenceNumber
                // nor the lookup into loadedSerials. For example, "A\r\n\r\nB" yields A at 0 and B
                // at 1. Lines holding only spaces still count as entries.
                foreach (string serial in txtSerialNumber.Text.Split('\n'))
                {
                    if (!string.IsNullOrEmpty(serial.Replace("\r", string.Empty)))
                    {
                        // Pairing is by position, not by serial text. A line with no loaded entity
                        // at its index becomes a new entry with an empty SerialId, the isOutWard
                        // direction and no line item links.
                        ProductBatchSerialEntity tmp = this.loadedSerials != null && this.loadedSerials.Count > index ? this.loadedSerials[index] : null;

                        ProductBatchSerialEntity b = new ProductBatchSerialEntity()
                        {
                            BatchId = this.batchId,
                            IsOut = tmp != null ? tmp.IsOut : this.isOutWard,
                            ProductId = this.productId,
                            SequenceNumber = index,
                            SerialId = tmp != null ? tmp.SerialId : Guid.Empty,
                            PurLineItemId = tmp != null ? tmp.PurLineItemId : null,
                            SalesLineItemId = tmp != null ? tmp.SalesLineItemId : null,
                            SerialNumber = serial.Replace("\r", string.Empty)
                        };

                        serials.Add(b);

                        index++;
                    }
                }

                return serials;
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Empties the box on Load. Text set by SetSerialNumbers before the control first loads is
        /// therefore cleared, while the stored list and ids remain.
        /// </summary>
        private void ctlBatchSerialInput_Load(object sender, EventArgs e)
        {
            txtSerialNumber.Text = string.Empty;
        }

        /// <summary>
        /// Add automatic generate number in serial list
        /// </summary>
        /// <param name="sender">event source</param>
        /// <param name="e">event parameter</param>
        private void lblAddBulkSerial_Click(object sender, EventArgs e)
        {
            // Needs a start text and a positive count; otherwise the click does nothing.
            if (!string.IsNullOrEmpty(this.txtStartNumber.Text) && this.txtAutomaticSequence.TextBoxDecimal > 0)
            {
                string prefix = string.Empty;

                string startNumber = this.txtStartNumber.Text;

                decimal startValue = 0;

                int startIndex = ValidateInput.GetNumberStartFromIndex(startNumber);

                // On -1 the prefix stays empty and the value stays 0, so the lines read 0, 1, 2
                // and so on. If the helpers give 2 and 101, the prefix is the first two characters
                // and the lines read prefix101, prefix102, and so on.
                if (startIndex != -1)
                {
                    prefix = startNumber.Substring(0, startIndex);

                    startValue = ValidateInput.GetNumberStartFromValue(startNumber);
                }

                string number = string.Empty;

                StringBuilder sb = new StringBuilder();

                // The leading blank line keeps the first generated serial off an existing last
                // line; SerialNumbers skips the empty line this may leave.
                sb.AppendLine(string.Empty);

                for (int index = 0; index < this.txtAutomaticSequence.TextBoxDecimal; index++)
                {
                    number = string.Format("{0}{1}", prefix, (startValue + index));

                    sb.AppendLine(number);
                }

                // Appends rather than replaces, then clears both inputs, so a repeat click does
                // nothing until they are refilled.
                this.txtSerialNumber.Text += sb.ToString();

                this.txtStartNumber.Text = string.Empty;

                this.txtAutomaticSequence.Text = string.Empty;

                this.txtSerialNumber.Focus();
            }
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a header panel docked at the top, holding the start number, the count box and
        /// the Add label, with the multiline serial box filling the rest. It also wires the Add
        /// click and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlSerialInput = new NormalPanel();
            this.txtSerialNumber = new CustomTextBox();
            this.pnlHeader = new NormalPanel();
            this.hintLabel5 = new HintLabel();
            this.hintLabel4 = new HintLabel();
            this.hintLabel2 = new HintLabel();
            this.lblAddBulkSerial = new BoldLabel();
            this.txtAutomaticSequence = new ctlGistTextBox();
            this.txtStartNumber = new ctlGistTextBox();
            this.hintLabel1 = new HintLabel();
            this.pnlSerialInput.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new System.Drawing.Point(475, 0);
            this.ListViewCtl.Size = new System.Drawing.Size(14, 211);
            // 
            // pnlSerialInput
            // 
            this.pnlSerialInput.Controls.Add(this.txtSerialNumber);
            this.pnlSerialInput.Controls.Add(this.pnlHeader);
            this.pnlSerialInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSerialInput.Location = new System.Drawing.Point(0, 0);
            this.pnlSerialInput.Name = "pnlSerialInput";
            this.pnlSerialInput.Size = new System.Drawing.Size(741, 211);
            this.pnlSerialInput.TabIndex = 0;
            // 
            // txtSerialNumber
            // 
            this.txtSerialNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSerialNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSerialNumber.Font = new System.Drawing.Font("Arial Narrow", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerialNumber.Location = new System.Drawing.Point(0, 64);
            this.txtSerialNumber.Multiline = true;
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.Size = new System.Drawing.Size(741, 147);
            this.txtSerialNumber.TabIndex = 0;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.hintLabel5);
            this.pnlHeader.Controls.Add(this.hintLabel4);
            this.pnlHeader.Controls.Add(this.hintLabel2);
            this.pnlHeader.Controls.Add(this.lblAddBulkSerial);
            this.pnlHeader.Controls.Add(this.txtAutomaticSequence);
            this.pnlHeader.Controls.Add(this.txtStartNumber);
            this.pnlHeader.Controls.Add(this.hintLabel1);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(741, 64);
            this.pnlHeader.TabIndex = 1;
            // 
            // hintLabel5
            // 
            this.hintLabel5.AutoSize = true;
            this.hintLabel5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel5.Location = new System.Drawing.Point(576, 48);
            this.hintLabel5.Name = "hintLabel5";
            this.hintLabel5.Size = new System.Drawing.Size(40, 13);
            this.hintLabel5.TabIndex = 13;
            this.hintLabel5.Text = "e.g. 10";
            // 
            // hintLabel4
            // 
            this.hintLabel4.AutoSize = true;
            this.hintLabel4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel4.Location = new System.Drawing.Point(243, 48);
            this.hintLabel4.Name = "hintLabel4";
            this.hintLabel4.Size = new System.Drawing.Size(130, 13);
            this.hintLabel4.TabIndex = 12;
            this.hintLabel4.Text = "e.g. PS000101 OR 00101";
            // 
            // hintLabel2
            // 
            this.hintLabel2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel2.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.hintLabel2.Location = new System.Drawing.Point(3, 26);
            this.hintLabel2.Name = "hintLabel2";
            this.hintLabel2.Size = new System.Drawing.Size(54, 17);
            this.hintLabel2.TabIndex = 7;
            this.hintLabel2.Text = "OR Bulk ";
            // 
            // lblAddBulkSerial
            // 
            this.lblAddBulkSerial.AutoSize = true;
            this.lblAddBulkSerial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAddBulkSerial.Location = new System.Drawing.Point(662, 29);
            this.lblAddBulkSerial.Name = "lblAddBulkSerial";
            this.lblAddBulkSerial.Size = new System.Drawing.Size(28, 15);
            this.lblAddBulkSerial.TabIndex = 4;
            this.lblAddBulkSerial.Text = "Add";
            this.lblAddBulkSerial.Click += new EventHandler(this.lblAddBulkSerial_Click);
            // 
            // txtAutomaticSequence
            // 
            this.txtAutomaticSequence.AddEndOfList = false;
            this.txtAutomaticSequence.ColumnIndex = 0;
            this.txtAutomaticSequence.ColumnName = null;
            this.txtAutomaticSequence.ControlInGrid = false;
            this.txtAutomaticSequence.DoNotClearListViewItems = false;
            this.txtAutomaticSequence.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtAutomaticSequence.HideSelection = true;
            this.txtAutomaticSequence.IsAllowNegativeValue = false;
            this.txtAutomaticSequence.IsBooleanValue = false;
            this.txtAutomaticSequence.IsDate = false;
            this.txtAutomaticSequence.IsDeal = false;
            this.txtAutomaticSequence.IsDrCr = false;
            this.txtAutomaticSequence.IsEmailField = false;
            this.txtAutomaticSequence.IsExpDate = false;
            this.txtAutomaticSequence.IsFirstObject = false;
            this.txtAutomaticSequence.IsNotValidateFinancialYear = false;
            this.txtAutomaticSequence.IsNumericOnlyField = true;
            this.txtAutomaticSequence.IsSpecialCharsNotAllowed = false;
            this.txtAutomaticSequence.IsURLField = false;
            this.txtAutomaticSequence.IsValidControl = false;
            this.txtAutomaticSequence.KeepListVisible = false;
            this.txtAutomaticSequence.Label = "Automatic Generate Next";
            this.txtAutomaticSequence.ListDataHeaders = null;
            this.txtAutomaticSequence.ListDataIdField = null;
            this.txtAutomaticSequence.ListDataRows = null;
            this.txtAutomaticSequence.ListviewControl = null;
            this.txtAutomaticSequence.ListviewControlHeight = 0;
            this.txtAutomaticSequence.ListviewControlWidth = 0;
            this.txtAutomaticSequence.ListviewOnFocus = false;
            this.txtAutomaticSequence.Location = new System.Drawing.Point(401, 26);
            this.txtAutomaticSequence.MaxLength = 14;
            this.txtAutomaticSequence.Name = "txtAutomaticSequence";
            this.txtAutomaticSequence.NextFocusControl = null;
            this.txtAutomaticSequence.NoProperCasing = false;
            this.txtAutomaticSequence.ParentGrid = null;
            this.txtAutomaticSequence.PasswordChar = '\0';
            this.txtAutomaticSequence.PutCursorToEndOnfocus = false;
            this.txtAutomaticSequence.ReadOnly = false;
            this.txtAutomaticSequence.ReplacementValueOfSpaceKey = null;
            this.txtAutomaticSequence.RequiredField = true;
            this.txtAutomaticSequence.SearchByCode = false;
            this.txtAutomaticSequence.SearchCode = null;
            this.txtAutomaticSequence.SelectedId = null;
            this.txtAutomaticSequence.SelectionLength = 0;
            this.txtAutomaticSequence.SelectionStart = 0;
            this.txtAutomaticSequence.ShowLabel = true;
            this.txtAutomaticSequence.ShowListviewActualSize = false;
            this.txtAutomaticSequence.Size = new System.Drawing.Size(234, 18);
            this.txtAutomaticSequence.StopEnterKey = false;
            this.txtAutomaticSequence.SupressValidation = false;
            this.txtAutomaticSequence.TabIndex = 4;
            this.txtAutomaticSequence.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAutomaticSequence.TextBoxBoolean = false;
            this.txtAutomaticSequence.TextBoxDate = null;
            this.txtAutomaticSequence.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtAutomaticSequence.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtAutomaticSequence.TextBoxExpDateFormat = null;
            this.txtAutomaticSequence.ToolTipOnFocus = null;
            this.txtAutomaticSequence.ValidValue = null;
            this.txtAutomaticSequence.WordWrap = true;
            // 
            // txtStartNumber
            // 
            this.txtStartNumber.AddEndOfList = false;
            this.txtStartNumber.ColumnIndex = 0;
            this.txtStartNumber.ColumnName = null;
            this.txtStartNumber.ControlInGrid = false;
            this.txtStartNumber.DoNotClearListViewItems = false;
            this.txtStartNumber.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtStartNumber.HideSelection = true;
            this.txtStartNumber.IsAllowNegativeValue = false;
            this.txtStartNumber.IsBooleanValue = false;
            this.txtStartNumber.IsDate = false;
            this.txtStartNumber.IsDeal = false;
            this.txtStartNumber.IsDrCr = false;
            this.txtStartNumber.IsEmailField = false;
            this.txtStartNumber.IsExpDate = false;
            this.txtStartNumber.IsFirstObject = true;
            this.txtStartNumber.IsNotValidateFinancialYear = false;
            this.txtStartNumber.IsNumericOnlyField = false;
            this.txtStartNumber.IsSpecialCharsNotAllowed = false;
            this.txtStartNumber.IsURLField = false;
            this.txtStartNumber.IsValidControl = false;
            this.txtStartNumber.KeepListVisible = false;
            this.txtStartNumber.Label = "Serial/Start Number";
            this.txtStartNumber.ListDataHeaders = null;
            this.txtStartNumber.ListDataIdField = null;
            this.txtStartNumber.ListDataRows = null;
            this.txtStartNumber.ListviewControl = null;
            this.txtStartNumber.ListviewControlHeight = 0;
            this.txtStartNumber.ListviewControlWidth = 0;
            this.txtStartNumber.ListviewOnFocus = false;
            this.txtStartNumber.Location = new System.Drawing.Point(69, 26);
            this.txtStartNumber.MaxLength = 50;
            this.txtStartNumber.Name = "txtStartNumber";
            this.txtStartNumber.NextFocusControl = null;
            this.txtStartNumber.NoProperCasing = false;
            this.txtStartNumber.ParentGrid = null;
            this.txtStartNumber.PasswordChar = '\0';
            this.txtStartNumber.PutCursorToEndOnfocus = false;
            this.txtStartNumber.ReadOnly = false;
            this.txtStartNumber.ReplacementValueOfSpaceKey = null;
            this.txtStartNumber.RequiredField = true;
            this.txtStartNumber.SearchByCode = false;
            this.txtStartNumber.SearchCode = null;
            this.txtStartNumber.SelectedId = null;
            this.txtStartNumber.SelectionLength = 0;
            this.txtStartNumber.SelectionStart = 0;
            this.txtStartNumber.ShowLabel = true;
            this.txtStartNumber.ShowListviewActualSize = false;
            this.txtStartNumber.Size = new System.Drawing.Size(319, 21);
            this.txtStartNumber.StopEnterKey = false;
            this.txtStartNumber.SupressValidation = false;
            this.txtStartNumber.TabIndex = 3;
            this.txtStartNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtStartNumber.TextBoxBoolean = false;
            this.txtStartNumber.TextBoxDate = null;
            this.txtStartNumber.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtStartNumber.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtStartNumber.TextBoxExpDateFormat = null;
            this.txtStartNumber.ToolTipOnFocus = null;
            this.txtStartNumber.ValidValue = null;
            this.txtStartNumber.WordWrap = true;
            // 
            // hintLabel1
            // 
            this.hintLabel1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.hintLabel1.Location = new System.Drawing.Point(3, 5);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new System.Drawing.Size(181, 16);
            this.hintLabel1.TabIndex = 2;
            this.hintLabel1.Text = "Enter Serial Numbers  LINE by LINE.";
            // 
            // ctlBatchSerialInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.pnlSerialInput);
            this.Name = "ctlBatchSerialInput";
            this.Size = new System.Drawing.Size(741, 211);
            this.Load += new EventHandler(this.ctlBatchSerialInput_Load);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.Controls.SetChildIndex(this.pnlSerialInput, 0);
            this.pnlSerialInput.ResumeLayout(false);
            this.pnlSerialInput.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
    #endregion
}
