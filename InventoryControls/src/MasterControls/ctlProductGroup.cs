/*
 * Edits one product group and its optional parent through ProductGroupOperationsBAL. The
 * constructor and ClearInput fill the parent picker from the business's groups, and
 * LoadProductGroup shows a stored record. Save requires a name, rejects duplicates and a group set
 * as its own parent, then adds or updates. The inherited Id holds the record being edited and is
 * null for a new one. Save sets Id to the stored id so that a repeated save updates, and it
 * reports the result through the parent BaseWindow's Id and SaveAccountEvent. Delete acts only on
 * the held Id.
 */
using System;
using System.Windows.Forms;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.Common;
using RenneLia.Common.DeleteOperations;
using RenneLia.Common.Resources;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;

namespace InventoryControls
{
    /// <summary>
    /// Entry of a product group under an optional parent group: a name, unique within the business. Hosted by its master form.
    /// </summary>
    public partial class ctlProductGroup : InventoryControlBase
    {
        /// <summary>
        /// Raised after a save with Id = the record id and Text = its name.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        /// <summary>
        /// Raised by Close without saving.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;

        public ctlProductGroup()
        {
            InitializeComponent();
            // The parent list is bound at construction, before any record is loaded or cleared.
            BindParentGroups();
        }

        /// <summary>
        /// Offers the business's groups as parents (Not Applicable = a top-level group).
        /// </summary>
        private void BindParentGroups()
        {
            // When GlobalVariables holds no business, no group list is fetched and the picker
            // keeps whatever it already holds.
            if (GlobalVariables.BusinessId == Guid.Empty)
            {
                return;
            }
            txtParentGroup.BindProductGroup(CreateGroupOperations().List(), true);
        }

        private ProductGroupOperationsBAL CreateGroupOperations()
        {
            return new ProductGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        /// <summary>
        /// Shows a saved record for editing.
        /// </summary>
        public void LoadProductGroup(Guid id)
        {
            ProductGroupEntity entity = CreateGroupOperations().Get(id);
            // An id with no stored group leaves a blank new-record screen instead of values left
            // over from an earlier load.
            if (entity == null)
            {
                ClearInput();
                return;
            }
            Id = entity.GroupId;
            txtGroupName.Text = entity.GroupName;
            txtParentGroup.Text = entity.ParentGroupName;
            // Both the shown name and SelectedId are set, because Save reads only SelectedId to
            // find the parent.
            txtParentGroup.SelectedId = entity.ParentGroupId;
        }

        public override void ClearInput()
        {
            Id = null;
            txtGroupName.Text = string.Empty;
            txtParentGroup.Text = string.Empty;
            txtParentGroup.SelectedId = null;
            // Rebinding after the fields are cleared picks up groups saved since the last bind, so
            // a group just saved can be chosen as a parent.
            BindParentGroups();
        }

        public new void Focus()
        {
            txtGroupName.Focus();
        }

        public override void Save()
        {
            RenneLia.BaseWindow baseWindow = ParentForm as RenneLia.BaseWindow;
            if (baseWindow != null && !baseWindow.ValidateInput(this))
            {
                return;
            }
            string name = txtGroupName.Text.Trim();
            // The name is checked here as well, because form validation is skipped when the
            // control's form is not a BaseWindow. A name of only spaces is empty after Trim.
            if (name.Length == 0)
            {
                ShowMessage(txtGroupName, GistResource.ErrorTitle, "Enter the name.", MessageBoxIcon.Warning);
                return;
            }
            BeforeMasterSave();
            ProductGroupOperationsBAL operations = CreateGroupOperations();
            // Guid.Empty marks a new group. It also makes the step below call Add instead of
            // Update.
            Guid id = Id != null ? Guid.Parse(Id.ToString()) : Guid.Empty;
            if (operations.IsDuplicate(id, name))
            {
                ShowMessage(txtGroupName, GistResource.DuplicateRecordTitle, string.Format(GistResource.DuplicateRecordMessage, name), MessageBoxIcon.Warning);
                return;
            }
            Guid parentGroupId;
            // A null SelectedId, a value that does not parse as a Guid, or Guid.Empty all give
            // null, which stores the group with no parent.
            Guid? parentId = txtParentGroup.SelectedId != null && Guid.TryParse(txtParentGroup.SelectedId.ToString(), out parentGroupId) && parentGroupId != Guid.Empty
                ? parentGroupId : (Guid?)null;
            // parentId is never Guid.Empty, so for a new group, whose id is Empty, this never
            // matches. It only catches a saved group that picks itself.
            if (parentId.HasValue && parentId.Value == id)
            {
                ShowMessage(txtParentGroup, GistResource.ErrorTitle, "A group cannot be its own parent.", MessageBoxIcon.Warning);
                return;
            }
            // BusinessId comes from the current globals, not from the loaded record.
            ProductGroupEntity entity = new ProductGroupEntity { GroupId = id, GroupName = name, ParentGroupId = parentId, BusinessId = GlobalVariables.BusinessId };
            if (id == Guid.Empty)
            {
                // Add returns the new id, which becomes the control's Id so that the next save
                // updates this record.
                id = operations.Add(entity);
            }
            else
            {
                operations.Update(entity);
            }
            Id = id;
            if (baseWindow != null)
            {
                // The parent window gets the same id and name pair that SaveAccountEvent carries.
                baseWindow.Id = new RenneLia.IdValue { Id = id, Text = name };
            }
            if (SaveAccountEvent != null)
            {
                SaveAccountEvent(this, new SaveEventArgs { Id = id, Text = name, DialogAnswer = DialogResult.Yes });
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
            DeleteResult result = CreateGroupOperations().Delete(Guid.Parse(Id.ToString()));
            // A null result skips the message, but the result, null or not, is still passed on to
            // the base Delete(DeleteResult) overload.
            if (result != null && result.Status != DeleteResult.DeleteState.DeleteSuccess)
            {
                ShowMessage(txtGroupName, GistResource.ErrorTitle, GistResource.DeleteFailure, MessageBoxIcon.Error);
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
