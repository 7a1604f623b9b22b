/*
 * Edits one cost centre: a name, an active flag and the cost category it belongs to, picked from
 * the business's active categories. The category list is bound when the control is built and again
 * on every clear. LoadCostCenter fills the fields from a stored record, and Save validates,
 * rejects a duplicate name, then adds or updates through CostCenterOperationsBAL. The inherited Id
 * is the shared state: null means a new cost centre, and a successful Save or load sets it so that
 * the next Save updates. Delete acts only when a record is loaded.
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
    /// Entry of a cost centre under one of the active cost categories. Hosted by the cost centre
    /// form.
    /// </summary>
    public partial class ctlCostCenterMaster : CommonControlsBase
    {
        /// <summary>
        /// Raised after a save with Id = the category id and Text = its name.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        /// <summary>
        /// Raised by Close without saving.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;

        public ctlCostCenterMaster()
        {
            InitializeComponent();
            // Binding here fills the drop-down before any load or save; it stays empty if no
            // business is set yet.
            BindCategories();
        }

        private CostCenterOperationsBAL CreateCostCenterOperations()
        {
            return new CostCenterOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        /// <summary>
        /// Offers the active cost categories of the business.
        /// </summary>
        private void BindCategories()
        {
            // With no business selected there are no categories to fetch, so the list is left as
            // it was.
            if (GlobalVariables.BusinessId == Guid.Empty)
            {
                return;
            }
            // DisplayMember and ValueMember are set before DataSource so that SelectedValue yields
            // the CategoryId Guid that Save checks and casts.
            cmbCategory.DisplayMember = "CategoryName";
            cmbCategory.ValueMember = "CategoryId";
            cmbCategory.DataSource = new CostCategoryOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetActiveCostCategories();
        }

        /// <summary>
        /// Shows a saved cost centre for editing.
        /// </summary>
        public void LoadCostCenter(Guid costCenterId)
        {
            CostCenterMasterEntity costCenter = CreateCostCenterOperations().Get(costCenterId);
            if (costCenter == null)
            {
                ClearInput();
                return;
            }
            Id = costCenter.CostCenterId;
            txtCostCenterName.Text = costCenter.CostCenterName;
            // The match is made by CategoryId against the list that BindCategories bound.
            cmbCategory.SelectedValue = costCenter.CostCategoryId;
            txtIsActive.Text = costCenter.IsActive ? "Yes" : "No";
        }

        public override void ClearInput()
        {
            Id = null;
            txtCostCenterName.Text = string.Empty;
            // Rebinding replaces the data source, so the category choice goes back to the list's
            // default instead of keeping the last cost centre's category.
            BindCategories();
            txtIsActive.Text = "Yes";
        }

        public new void Focus()
        {
            txtCostCenterName.Focus();
        }

        public override void Save()
        {
            RenneLia.BaseWindow baseWindow = ParentForm as RenneLia.BaseWindow;
            if (baseWindow != null && !baseWindow.ValidateInput(this))
            {
                return;
            }
            string name = txtCostCenterName.Text.Trim();
            if (name.Length == 0)
            {
                ShowMessage(txtCostCenterName, GistResource.ErrorTitle, "Enter the cost centre name.", MessageBoxIcon.Warning);
                return;
            }
            // SelectedValue is a Guid only while a category row is selected; an empty list or no
            // selection leaves it null and stops the save here.
            if (!(cmbCategory.SelectedValue is Guid))
            {
                ShowMessage(cmbCategory, GistResource.ErrorTitle, "Select the cost category.", MessageBoxIcon.Warning);
                return;
            }
            BeforeMasterSave();
            CostCenterOperationsBAL operations = CreateCostCenterOperations();
            // Guid.Empty marks a new cost centre for both the duplicate check and the
            // add-or-update choice below.
            Guid costCenterId = Id != null ? Guid.Parse(Id.ToString()) : Guid.Empty;
            if (operations.IsDuplicate(costCenterId, name))
            {
                ShowMessage(txtCostCenterName, GistResource.DuplicateRecordTitle, string.Format(GistResource.DuplicateRecordMessage, name), MessageBoxIcon.Warning);
                return;
            }
            // The cast of SelectedValue relies on the Guid check above. IsActive follows the
            // first-letter rule: text starting with N in any case is inactive, and anything else,
            // including an empty box, is active.
            CostCenterMasterEntity costCenter = new CostCenterMasterEntity
            {
                CostCenterId = costCenterId,
                BusinessId = GlobalVariables.BusinessId,
                CostCenterName = name,
                CostCategoryId = (Guid)cmbCategory.SelectedValue,
                IsActive = !txtIsActive.Text.Trim().StartsWith("N", StringComparison.OrdinalIgnoreCase)
            };
            if (costCenterId == Guid.Empty)
            {
                costCenterId = operations.Add(costCenter);
            }
            else
            {
                operations.Update(costCenter);
            }
            // Keeping the returned id makes a second Save update the same record.
            Id = costCenterId;
            if (baseWindow != null)
            {
                baseWindow.Id = new RenneLia.IdValue { Id = costCenterId, Text = name };
            }
            if (SaveAccountEvent != null)
            {
                SaveAccountEvent(this, new SaveEventArgs { Id = costCenterId, Text = name, DialogAnswer = DialogResult.Yes });
            }
        }

        public override void Delete()
        {
            if (Id == null)
            {
                return;
            }
            BeforeMasterDelete();
            DeleteResult result = CreateCostCenterOperations().Delete(Guid.Parse(Id.ToString()));
            // A failure shows a message; the result, null or not, still goes to the base
            // Delete(result).
            if (result != null && result.Status != DeleteResult.DeleteState.DeleteSuccess)
            {
                ShowMessage(txtCostCenterName, GistResource.ErrorTitle, GistResource.DeleteFailure, MessageBoxIcon.Error);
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
                // Only the event is raised; the fields keep their values.
                ControlCloseEvent(this, new WindowCloseEventArgs { Result = DialogResult.Cancel });
            }
        }
    }
}
