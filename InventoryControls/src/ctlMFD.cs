/*
 * Provides a form control for entering, saving and deleting one manufacturer record by name.
 * Leaving the name field runs a duplicate check through ManufacturerOperationsBAL and stores the
 * answer in IsDuplicate, which Save reads later. Id holds the current record key. It is null
 * before the first save and is set by Add or LoadManufacturer. Id makes Save choose Update over
 * Add and lets Delete act. After a save, the parent window's Id is set and SaveAccountEvent is
 * raised; the close button raises ControlCloseEvent with a Cancel result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia;
using RenneLia.Common.DeleteOperations;



namespace InventoryControls
{
    public class ctlMFD : InventoryControlBase
    {
        /// <summary>
        /// Holds the result of the last duplicate check; while it is true, Save refuses to write.
        /// </summary>
        private bool IsDuplicate;
        private System.ComponentModel.IContainer components;
        private CloseButton closeButton1;
        private SaveButton btnSave;
        private ctlGistTextBox txtMFDName;

        /// <summary>
        /// Raised only by the close button, with Result set to Cancel and the current Id, which may
        /// be null.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;
        /// <summary>
        /// Raised at the end of each Save that writes a record, with DialogAnswer set to OK.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveAccountEvent;
        

        public ctlMFD()
        {
            InitializeComponent();
            // Wired after InitializeComponent, because txtMFDName does not exist before it runs.
            txtMFDName.OnLeave += new EventHandler<TextBoxOnLeaveEventArgs>(txtMFDName_OnLeave);
        }

        private void txtMFDName_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            // A null Id marks a record not yet saved, and Guid.Empty is passed as its key.
            Guid mfdId = Id == null ? Guid.Empty : Guid.Parse(Convert.ToString(Id));
            ManufacturerOperationsBAL perMgr = new ManufacturerOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // Save only reads this stored flag and does not query again, so the flag reflects the
            // text as it was when the field was last left.
            IsDuplicate = perMgr.IsDuplicate(mfdId, txtMFDName.Text);

            if (IsDuplicate)
            {
                // The message is only shown here; focus is not moved and nothing is undone.
                ShowMessage(string.Format(GistResource.DuplicateRecordMessage, txtMFDName.Text));
                return;
            }
            // Clears a duplicate message left from an earlier name once the current name is
            // unique.
            HideMessage();
        }

        public override void ClearInput()
        {
            // Reset so a duplicate flag left from an earlier name cannot block saving the next
            // record.
            IsDuplicate = false;
            txtMFDName.Text = string.Empty;
            Id = null;

            txtMFDName.SetFocus();
            base.ClearInput();
        }

        public void LoadManufacturer(Guid mfdId)
        {
            ManufacturerOperationsBAL perMgr = new ManufacturerOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            // When Get returns null, the block below is skipped, so the screen and Id keep their
            // previous values.
            ManufacturerEntity itemPerson = perMgr.Get(mfdId);

            if (itemPerson != null)
            {
                // ClearInput sets Id to null, so it must run before Id is assigned; reversing the
                // two lines would leave the loaded record without an Id.
                ClearInput();
                Id = mfdId;
                txtMFDName.Text = itemPerson.MFDName;
            }
        }

        public override void Save()
        {
            BeforeMasterSave();

            // Validation comes before the duplicate flag. Both the cast and later lines need
            // ParentForm to be a BaseWindow, or an InvalidCastException is thrown.
            if (!((BaseWindow)ParentForm).ValidateInput(this, false))
                return;

            if (IsDuplicate)
            {
                ShowMessage(txtMFDName, GistResource.DuplicateRecordTitle, string.Format(GistResource.DuplicateRecordMessage, txtMFDName.Text), MessageBoxIcon.Error);
                txtMFDName.SetFocus();
                return;
            }

            Guid mfdId;
            ManufacturerOperationsBAL perMgr = new ManufacturerOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            if (Id != null)
            {
                mfdId = Guid.Parse(Convert.ToString(Id));
                // Update sends the current text with the global business id under the existing
                // key.
                perMgr.Update(new ManufacturerEntity { MFDId = mfdId, MFDName = txtMFDName.Text, BusinessId = GlobalVariables.BusinessId });
            }
            else
            {
                // Keeping the returned Id means a second Save on the same input updates this
                // record instead of adding another.
                Id = perMgr.Add(new ManufacturerEntity { MFDName = txtMFDName.Text, BusinessId = GlobalVariables.BusinessId });
            }
            ((BaseWindow)ParentForm).Id = new IdValue { Id = Id, Text = txtMFDName.Text };

            // The parent window's Id is already set when subscribers run, so they see the saved
            // key and name.
            if (SaveAccountEvent != null)            
                SaveAccountEvent(this, new SaveEventArgs { Id = Id, Text = txtMFDName.Text, Form = (BaseWindow)ParentForm, DialogAnswer = DialogResult.OK });
            
            base.Save();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void closeButton1_Click(object sender, EventArgs e)
        {
            if (ControlCloseEvent != null)
                ControlCloseEvent(this, new WindowCloseEventArgs { Error = null, Form = (BaseWindow)ParentForm, Id = new IdValue { Id = Id }, Result = DialogResult.Cancel });
        }

        public override void Delete()
        {
            BeforeMasterDelete();

            // With no record loaded, Delete does nothing beyond BeforeMasterDelete.
            if (Id != null)
            {
                Guid mfdId = Guid.Parse(Convert.ToString(Id));

                ManufacturerOperationsBAL personManager = new ManufacturerOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                // Status in the returned DeleteResult decides whether the input is cleared below.
                DeleteResult Result = personManager.Delete(mfdId);

                // The input is cleared only on success, so a refused delete leaves the record on
                // screen; base.Delete receives the result either way.
                if (Result.Status == DeleteResult.DeleteState.DeleteSuccess)
                {
                    ClearInput();
                }

                base.Delete(Result);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The name field is TabIndex 0, Save is 1 and Close is 2. Both buttons
        /// are anchored bottom-left, and the name is capped at 100 characters.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlMFD));
            this.closeButton1 = new CloseButton();
            this.btnSave = new SaveButton();
            this.txtMFDName = new ctlGistTextBox();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new Point(968, 0);
            // 
            // closeButton1
            // 
            this.closeButton1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.closeButton1.FlatStyle = FlatStyle.Flat;
            this.closeButton1.Font = new Font("Arial Narrow", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.closeButton1.Image = ((Image)(resources.GetObject("closeButton1.Image")));
            this.closeButton1.ImageAlign = ContentAlignment.MiddleLeft;
            this.closeButton1.Location = new Point(329, 179);
            this.closeButton1.Name = "closeButton1";
            this.closeButton1.Size = new Size(97, 35);
            this.closeButton1.TabIndex = 2;
            this.closeButton1.Text = "&Close";
            this.closeButton1.TextAlign = ContentAlignment.MiddleRight;
            this.closeButton1.UseVisualStyleBackColor = true;
            this.closeButton1.Click += new EventHandler(this.closeButton1_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("Arial Narrow", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Image = ((Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSave.Location = new Point(201, 179);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(97, 35);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "&Save";
            this.btnSave.TextAlign = ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // txtMFDName
            // 
            this.txtMFDName.AddEndOfList = false;
            this.txtMFDName.ColumnIndex = 0;
            this.txtMFDName.ColumnName = null;
            this.txtMFDName.ControlInGrid = false;
            this.txtMFDName.DoNotClearListViewItems = false;
            this.txtMFDName.F2TypeEnum = ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtMFDName.HideSelection = true;
            this.txtMFDName.IsAllowNegativeValue = false;
            this.txtMFDName.IsBooleanValue = false;
            this.txtMFDName.IsDate = false;
            this.txtMFDName.IsDeal = false;
            this.txtMFDName.IsDrCr = false;
            this.txtMFDName.IsEmailField = false;
            this.txtMFDName.IsExpDate = false;
            this.txtMFDName.IsFirstObject = true;
            this.txtMFDName.IsNotValidateFinancialYear = false;
            this.txtMFDName.IsNumericOnlyField = false;
            this.txtMFDName.IsSpecialCharsNotAllowed = false;
            this.txtMFDName.IsURLField = false;
            this.txtMFDName.IsValidControl = false;
            this.txtMFDName.KeepListVisible = false;
            this.txtMFDName.Label = "Manufacturer Name";
            this.txtMFDName.ListDataHeaders = null;
            this.txtMFDName.ListDataIdField = null;
            this.txtMFDName.ListDataRows = null;
            this.txtMFDName.ListviewControl = null;
            this.txtMFDName.ListviewControlHeight = 0;
            this.txtMFDName.ListviewControlWidth = 0;
            this.txtMFDName.ListviewOnFocus = false;
            this.txtMFDName.Location = new Point(3, 14);
            this.txtMFDName.MaxLength = 100;
            this.txtMFDName.Name = "txtMFDName";
            this.txtMFDName.NextFocusControl = null;
            this.txtMFDName.NoProperCasing = false;
            this.txtMFDName.ParentGrid = null;
            this.txtMFDName.PasswordChar = '\0';
            this.txtMFDName.PutCursorToEndOnfocus = false;
            this.txtMFDName.ReadOnly = false;
            this.txtMFDName.RequiredField = true;
            this.txtMFDName.SearchByCode = false;
            this.txtMFDName.SearchCode = null;
            this.txtMFDName.SelectedId = null;
            this.txtMFDName.SelectionLength = 0;
            this.txtMFDName.SelectionStart = 0;
            this.txtMFDName.ShowLabel = true;
            this.txtMFDName.ShowListviewActualSize = false;
            this.txtMFDName.Size = new Size(449, 18);
            this.txtMFDName.StopEnterKey = false;
            this.txtMFDName.SupressValidation = false;
            this.txtMFDName.TabIndex = 0;
            this.txtMFDName.TextAlign = HorizontalAlignment.Left;
            this.txtMFDName.TextBoxBoolean = false;
            this.txtMFDName.TextBoxDate = null;
            this.txtMFDName.TextBoxDecimal = 0m;
            this.txtMFDName.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtMFDName.TextBoxExpDateFormat = null;
            this.txtMFDName.ToolTipOnFocus = null;
            this.txtMFDName.ValidValue = null;
            this.txtMFDName.WordWrap = true;
            // 
            // ctlMFD
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.closeButton1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtMFDName);
            this.Name = "ctlMFD";
            this.Size = new Size(1058, 530);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.Controls.SetChildIndex(this.txtMFDName, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.closeButton1, 0);
            this.ResumeLayout(false);
        }
    }
}
