/*
 * Edits one godown record through GodownOperationsBAL. LoadGodown fills the text boxes from Get,
 * and Save reads them back, rejects a duplicate name and writes through AddUpdateGodown. Delete
 * removes the record whose id the control holds. The inherited Id is the shared state: null means
 * a new godown, and both LoadGodown and Save set it to the stored id, so a second Save of the same
 * screen updates rather than adds. Results go out through SaveAccountEvent and the parent
 * BaseWindow's Id, while Close only raises ControlCloseEvent with Cancel.
 */
using System;
using System.Windows.Forms;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BusinessEntities;
using RenneLia.Common;
using RenneLia.Common.DeleteOperations;
using RenneLia.Common.Resources;
using RenneLia.EventArguments;

namespace InventoryControls
{
    /// <summary>
    /// Entry of a godown (store) with its address. Hosted by the godown form and shown as a popup
    /// by the stock journal batch panel.
    /// </summary>
    public partial class ctlGodown : InventoryControlBase
    {
        /// <summary>
        /// Raised after a save with Id = the godown id and Text = its name.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        /// <summary>
        /// Raised by Close without saving.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;

        public ctlGodown()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new BAL is built for every call from the current user, business and year in
        /// GlobalVariables, so a change to those globals applies to the next operation without
        /// reloading the control.
        /// </summary>
        private GodownOperationsBAL CreateGodownOperations()
        {
            return new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        /// <summary>
        /// Shows a saved godown for editing.
        /// </summary>
        public void LoadGodown(Guid godownId)
        {
            GodownEntity godown = CreateGodownOperations().Get(godownId);
            // An id with no stored godown leaves a blank new-record screen instead of values left
            // over from an earlier load.
            if (godown == null)
            {
                ClearInput();
                return;
            }
            Id = godown.GodownId;
            txtGodownName.Text = godown.GodownName;
            txtAddress1.Text = godown.Address1;
            txtAddress2.Text = godown.Address2;
            txtAddress3.Text = godown.Address3;
            txtCity.Text = godown.City;
            txtState.Text = godown.State;
            txtPinCode.Text = godown.PinZipCode;
            // The flag is shown as text, and Save reads it back by its first letter, so Yes and No
            // round-trip.
            txtAllowPurchase.Text = godown.AllowPurchaseInGodown ? "Yes" : "No";
        }

        public override void ClearInput()
        {
            Id = null;
            txtGodownName.Text = string.Empty;
            txtAddress1.Text = string.Empty;
            txtAddress2.Text = string.Empty;
            txtAddress3.Text = string.Empty;
            txtCity.Text = string.Empty;
            txtState.Text = string.Empty;
            txtPinCode.Text = string.Empty;
            // New records default to Yes, which Save reads as allowing purchase.
            txtAllowPurchase.Text = "Yes";
        }

        public new void Focus()
        {
            txtGodownName.Focus();
        }

        public override void Save()
        {
            RenneLia.BaseWindow baseWindow = ParentForm as RenneLia.BaseWindow;
            // When the control's form is not a BaseWindow, form validation is skipped and only the
            // duplicate check below stops a save.
            if (baseWindow != null && !baseWindow.ValidateInput(this))
            {
                return;
            }
            BeforeMasterSave();
            GodownOperationsBAL godownOperationsBAL = CreateGodownOperations();
            // Guid.Empty stands for a new godown in both the duplicate check and AddUpdateGodown.
            // Id is read through its string form so that the held value becomes a Guid.
            Guid godownId = Id != null ? Guid.Parse(Id.ToString()) : Guid.Empty;
            // The name is trimmed once and that value is used for the check, the save and both
            // notifications, so "Main " and "Main" are treated alike.
            string godownName = txtGodownName.Text.Trim();
            if (godownOperationsBAL.IsDuplicateGodownName(godownId, godownName))
            {
                ShowMessage(txtGodownName, GistResource.DuplicateRecordTitle, string.Format(GistResource.DuplicateRecordMessage, godownName), MessageBoxIcon.Warning);
                return;
            }
            // Only text starting with N or n counts as No. For example, "no" or " N" gives false,
            // while "Yes", an empty box or any other text gives true.
            bool allowPurchase = !txtAllowPurchase.Text.Trim().StartsWith("N", StringComparison.OrdinalIgnoreCase);
            // The returned id replaces the local one, so a new godown takes the id the BAL
            // returns. The address fields go through untrimmed, unlike the name.
            godownId = godownOperationsBAL.AddUpdateGodown(godownId, godownName, txtAddress1.Text, txtAddress2.Text, txtAddress3.Text,
                txtCity.Text, txtState.Text, txtPinCode.Text, allowPurchase);
            Id = godownId;
            if (baseWindow != null)
            {
                // The parent window gets the same id and name pair that SaveAccountEvent carries.
                baseWindow.Id = new RenneLia.IdValue { Id = godownId, Text = godownName };
            }
            if (SaveAccountEvent != null)
            {
                SaveAccountEvent(this, new SaveEventArgs { Id = godownId, Text = godownName, DialogAnswer = DialogResult.Yes });
            }
        }

        public override void Delete()
        {
            // With no record loaded there is nothing to delete, so the call does nothing.
            if (Id == null)
            {
                return;
            }
            BeforeMasterDelete();
            DeleteResult result = CreateGodownOperations().Delete(Guid.Parse(Id.ToString()));
            // A null result skips the message, but the result, null or not, is still passed on to
            // the base Delete(DeleteResult) overload.
            if (result != null && result.Status != DeleteResult.DeleteState.DeleteSuccess)
            {
                ShowMessage(txtGodownName, GistResource.ErrorTitle, GistResource.DeleteFailure, MessageBoxIcon.Error);
            }
            Delete(result);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (ControlCloseEvent != null)
            {
                ControlCloseEvent(this, new WindowCloseEventArgs { Result = DialogResult.Cancel });
            }
        }
    }
}
