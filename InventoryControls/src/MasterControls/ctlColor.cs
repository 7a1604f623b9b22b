/*
 * Edits one product colour name and stores it through ColorOperationsBAL, following the same flow
 * as the category control. The inherited Id is the link between the methods: Loadcolor fills it,
 * ClearInput empties it, and Save reads it to pick add or update and then writes back the saved
 * id. Each call creates its operations object from the current global user, business and year.
 * Both saving and closing notify the host only through the events and the parent BaseWindow.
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
    /// Entry of a product colour: a name, unique within the business. Hosted by its master form.
    /// </summary>
    public partial class ctlColor : InventoryControlBase
    {
        /// <summary>
        /// Raised after a save with Id = the record id and Text = its name.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        /// <summary>
        /// Raised by Close without saving.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;

        public ctlColor()
        {
            InitializeComponent();
        }

        private ColorOperationsBAL CreateColorOperations()
        {
            return new ColorOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        /// <summary>
        /// Shows a saved record for editing.
        /// </summary>
        public void Loadcolor(Guid id)
        {
            // A missing record resets the control to a blank new entry.
            ColorMasterEntity entity = CreateColorOperations().Get(id);
            if (entity == null)
            {
                ClearInput();
                return;
            }
            Id = entity.ColorId;
            txtColorName.Text = entity.ColorName;
        }

        public override void ClearInput()
        {
            Id = null;
            txtColorName.Text = string.Empty;
        }

        public new void Focus()
        {
            txtColorName.Focus();
        }

        public override void Save()
        {
            RenneLia.BaseWindow baseWindow = ParentForm as RenneLia.BaseWindow;
            // Without a BaseWindow parent, the form-level validation is skipped.
            if (baseWindow != null && !baseWindow.ValidateInput(this))
            {
                return;
            }
            string name = txtColorName.Text.Trim();
            // The name is trimmed first, so whitespace alone counts as empty.
            if (name.Length == 0)
            {
                ShowMessage(txtColorName, GistResource.ErrorTitle, "Enter the name.", MessageBoxIcon.Warning);
                return;
            }
            BeforeMasterSave();
            ColorOperationsBAL operations = CreateColorOperations();
            // A null Id becomes Guid.Empty, which marks the entry as new; any other Id must parse
            // as a Guid.
            Guid id = Id != null ? Guid.Parse(Id.ToString()) : Guid.Empty;
            // A duplicate found here stops the save before any write, with Id left as it was.
            if (operations.IsDuplicate(id, name))
            {
                ShowMessage(txtColorName, GistResource.DuplicateRecordTitle, string.Format(GistResource.DuplicateRecordMessage, name), MessageBoxIcon.Warning);
                return;
            }
            ColorMasterEntity entity = new ColorMasterEntity { ColorId = id, ColorName = name, BusinessId = GlobalVariables.BusinessId };
            // Only Add gives back an id, and it replaces Guid.Empty so that a later save updates
            // this record.
            if (id == Guid.Empty)
            {
                id = operations.Add(entity);
            }
            else
            {
                operations.Update(entity);
            }
            Id = id;
            if (baseWindow != null)
            {
                // The host form receives the saved id and name.
                baseWindow.Id = new RenneLia.IdValue { Id = id, Text = name };
            }
            if (SaveAccountEvent != null)
            {
                // Subscribers get the same id and name, with DialogAnswer set to Yes.
                SaveAccountEvent(this, new SaveEventArgs { Id = id, Text = name, DialogAnswer = DialogResult.Yes });
            }
        }

        public override void Delete()
        {
            // With no Id there is no stored record to delete.
            if (Id == null)
            {
                return;
            }
            BeforeMasterDelete();
            DeleteResult result = CreateColorOperations().Delete(Guid.Parse(Id.ToString()));
            // The message appears only for a non-null result whose status is not success; the base
            // Delete still receives the result.
            if (result != null && result.Status != DeleteResult.DeleteState.DeleteSuccess)
            {
                ShowMessage(txtColorName, GistResource.ErrorTitle, GistResource.DeleteFailure, MessageBoxIcon.Error);
            }
            Delete(result);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // This fires only if subscribed, and always reports Cancel.
            if (ControlCloseEvent != null)
            {
                ControlCloseEvent(this, new WindowCloseEventArgs { Result = DialogResult.Cancel });
            }
        }
    }
}
