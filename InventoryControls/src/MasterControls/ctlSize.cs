/*
 * Edits one size record, which has only a name, and saves, deletes or closes it. Loadsize fills
 * the name from a stored record and sets Id; Save trims and checks the name, then adds when Id is
 * unset or updates otherwise, and keeps the resulting id in Id. Id is the state every method
 * shares: null means nothing is stored yet, and Delete returns at once in that case. Data calls go
 * through an operations object built fresh from the global user, business and year.
 */
using System;
using System.Windows.Forms;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.Common;
using RenneLia.Common.DeleteOperations;
using RenneLia.Common.Resources;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;

namespace InventoryControls
{
    /// <summary>
    /// Entry of a product size: a name, unique within the business. Hosted by its master form.
    /// </summary>
    public partial class ctlSize : InventoryControlBase
    {
        /// <summary>
        /// Raised after a save with Id = the record id and Text = its name.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        /// <summary>
        /// Raised by Close without saving.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;

        public ctlSize()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Built anew per call, so it always uses the globals current at that moment.
        /// </summary>
        private SizeOperationsBAL CreateSizeOperations()
        {
            return new SizeOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        /// <summary>
        /// Shows a saved record for editing.
        /// </summary>
        public void Loadsize(Guid id)
        {
            SizeMasterEntity entity = CreateSizeOperations().Get(id);
            if (entity == null)
            {
                // A missing record clears the input and Id, so a later Save adds a new size rather
                // than updating a stale one.
                ClearInput();
                return;
            }
            Id = entity.SizeId;
            txtSizeName.Text = entity.SizeName;
        }

        public override void ClearInput()
        {
            Id = null;
            txtSizeName.Text = string.Empty;
        }

        /// <summary>
        /// Being a new method, it runs only through a ctlSize reference; through Control the base
        /// Focus runs instead.
        /// </summary>
        public new void Focus()
        {
            txtSizeName.Focus();
        }

        public override void Save()
        {
            RenneLia.BaseWindow baseWindow = ParentForm as RenneLia.BaseWindow;
            // The form check runs only when the parent form is a BaseWindow; the empty check below
            // applies in every case.
            if (baseWindow != null && !baseWindow.ValidateInput(this))
            {
                return;
            }
            string name = txtSizeName.Text.Trim();
            if (name.Length == 0)
            {
                ShowMessage(txtSizeName, GistResource.ErrorTitle, "Enter the name.", MessageBoxIcon.Warning);
                return;
            }
            BeforeMasterSave();
            SizeOperationsBAL operations = CreateSizeOperations();
            // Empty Guid stands for "not saved yet" and is also what IsDuplicate receives for a
            // new size. Id's text must parse as a Guid or this line throws.
            Guid id = Id != null ? Guid.Parse(Id.ToString()) : Guid.Empty;
            if (operations.IsDuplicate(id, name))
            {
                ShowMessage(txtSizeName, GistResource.DuplicateRecordTitle, string.Format(GistResource.DuplicateRecordMessage, name), MessageBoxIcon.Warning);
                return;
            }
            SizeMasterEntity entity = new SizeMasterEntity { SizeId = id, SizeName = name, BusinessId = GlobalVariables.BusinessId };
            // The empty id selects Add, whose returned id replaces it; any other id selects
            // Update, keeping the same id.
            if (id == Guid.Empty)
            {
                id = operations.Add(entity);
            }
            else
            {
                operations.Update(entity);
            }
            // Storing the id turns the next Save into an update and gives Delete something to
            // remove.
            Id = id;
            if (baseWindow != null)
            {
                baseWindow.Id = new RenneLia.IdValue { Id = id, Text = name };
            }
            if (SaveAccountEvent != null)
            {
                // Fires only on a completed save, with DialogAnswer Yes, the stored id and the
                // trimmed name.
                SaveAccountEvent(this, new SaveEventArgs { Id = id, Text = name, DialogAnswer = DialogResult.Yes });
            }
        }

        public override void Delete()
        {
            if (Id == null)
            {
                return;
            }
            BeforeMasterDelete();
            DeleteResult result = CreateSizeOperations().Delete(Guid.Parse(Id.ToString()));
            // A failure message is shown only for a non-null result with a non-success status; the
            // call below receives the result either way, even null.
            if (result != null && result.Status != DeleteResult.DeleteState.DeleteSuccess)
            {
                ShowMessage(txtSizeName, GistResource.ErrorTitle, GistResource.DeleteFailure, MessageBoxIcon.Error);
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
                // Cancel is reported without touching Id or the name box; nothing is raised when
                // no handler is attached.
                ControlCloseEvent(this, new WindowCloseEventArgs { Result = DialogResult.Cancel });
            }
        }
    }
}
