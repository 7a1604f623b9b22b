/*
 * Edits one cost category. LoadCategory fills the name and active fields from a stored record.
 * Save checks the input, rejects a name already in use, then adds or updates through
 * CostCategoryOperationsBAL and reports the id to the host. The Id inherited from
 * CommonControlsBase is the shared state: null means a new, unsaved category, and Save and
 * LoadCategory set it so that a later Save updates instead of adding. Each operation builds a
 * fresh BAL object from the current user, business and year in GlobalVariables, and Delete acts
 * only when a record is loaded.
 */
using System;
using System.Windows.Forms;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.Common.DeleteOperations;
using RenneLia.Common.Resources;
using RenneLia.EventArguments;
using RenneLia.Master.AccountMasterEntities;

namespace RenneLia.CommonUserControls
{
    /// <summary>
    /// Entry of a cost category (the heading cost centres are grouped under). Hosted by the cost
    /// category form.
    /// </summary>
    public partial class ctlCostCenterCategory : CommonControlsBase
    {
        /// <summary>
        /// Raised after a save with Id = the category id and Text = its name.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        /// <summary>
        /// Raised by Close without saving.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;

        public ctlCostCenterCategory()
        {
            InitializeComponent();
        }

        private CostCategoryOperationsBAL CreateCategoryOperations()
        {
            // Built anew on every call, so a change of business or year in GlobalVariables is
            // picked up by the next operation.
            return new CostCategoryOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        /// <summary>
        /// Shows a saved category for editing.
        /// </summary>
        public void LoadCategory(Guid categoryId)
        {
            CostCategoryEntity category = CreateCategoryOperations().Get(categoryId);
            // An id that no longer loads leaves the control blank and in new-record state, so
            // stale values are not shown.
            if (category == null)
            {
                ClearInput();
                return;
            }
            Id = category.CategoryId;
            txtCategoryName.Text = category.CategoryName;
            // Written back as Yes or No, the same words Save reads by their first letter.
            txtIsActive.Text = category.IsActive ? "Yes" : "No";
        }

        public override void ClearInput()
        {
            // Clearing Id makes the next Save add a new category.
            Id = null;
            txtCategoryName.Text = string.Empty;
            txtIsActive.Text = "Yes";
        }

        public new void Focus()
        {
            txtCategoryName.Focus();
        }

        public override void Save()
        {
            RenneLia.BaseWindow baseWindow = ParentForm as RenneLia.BaseWindow;
            // Without a BaseWindow host the shared validation is skipped and only the name check
            // below applies.
            if (baseWindow != null && !baseWindow.ValidateInput(this))
            {
                return;
            }
            string name = txtCategoryName.Text.Trim();
            if (name.Length == 0)
            {
                ShowMessage(txtCategoryName, GistResource.ErrorTitle, "Enter the category name.", MessageBoxIcon.Warning);
                return;
            }
            // Runs only once the input has passed both checks above.
            BeforeMasterSave();
            CostCategoryOperationsBAL operations = CreateCategoryOperations();
            // Id is read through its string form; Guid.Empty marks a new category both for the
            // duplicate check and for the add-or-update choice below.
            Guid categoryId = Id != null ? Guid.Parse(Id.ToString()) : Guid.Empty;
            if (operations.IsDuplicate(categoryId, name))
            {
                ShowMessage(txtCategoryName, GistResource.DuplicateRecordTitle, string.Format(GistResource.DuplicateRecordMessage, name), MessageBoxIcon.Warning);
                return;
            }
            // IsActive is false only when the text starts with N in any case: "no" and "N" give
            // false, while "Yes", "x" or an empty box give true.
            CostCategoryEntity category = new CostCategoryEntity
            {
                CategoryId = categoryId,
                BusinessId = GlobalVariables.BusinessId,
                CategoryName = name,
                IsActive = !txtIsActive.Text.Trim().StartsWith("N", StringComparison.OrdinalIgnoreCase)
            };
            if (categoryId == Guid.Empty)
            {
                categoryId = operations.Add(category);
            }
            else
            {
                operations.Update(category);
            }
            // Storing the id returned by Add means a second press of Save updates this record
            // instead of adding another.
            Id = categoryId;
            if (baseWindow != null)
            {
                baseWindow.Id = new RenneLia.IdValue { Id = categoryId, Text = name };
            }
            if (SaveAccountEvent != null)
            {
                SaveAccountEvent(this, new SaveEventArgs { Id = categoryId, Text = name, DialogAnswer = DialogResult.Yes });
            }
        }

        public override void Delete()
        {
            if (Id == null)
            {
                return;
            }
            BeforeMasterDelete();
            DeleteResult result = CreateCategoryOperations().Delete(Guid.Parse(Id.ToString()));
            // A null result shows no message but is still passed on to the base Delete(result).
            if (result != null && result.Status != DeleteResult.DeleteState.DeleteSuccess)
            {
                ShowMessage(txtCategoryName, GistResource.ErrorTitle, GistResource.DeleteFailure, MessageBoxIcon.Error);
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
                // Close only raises the event; it neither saves nor clears the fields.
                ControlCloseEvent(this, new WindowCloseEventArgs { Result = DialogResult.Cancel });
            }
        }
    }
}
