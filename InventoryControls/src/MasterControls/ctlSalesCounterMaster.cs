/*
 * Edits one sales-counter record, a name and a Yes/No cash flag, and saves, deletes or closes it.
 * LoadCounter fills the inputs from a stored record and sets Id; Save reads them back, checks
 * them, then adds or updates depending on whether Id is set, and stores the resulting id in Id. Id
 * is the shared state: null means a new record, and Delete does nothing until a load or a save has
 * set it. Each data call builds a fresh operations object from the global user, business and year.
 */
using System;
using System.Windows.Forms;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.Common;
using RenneLia.Common.DeleteOperations;
using RenneLia.Common.Resources;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;

namespace InventoryControls.MasterControls
{
    /// <summary>
    /// Entry of a sales counter and whether it takes cash: a name, unique within the business. Hosted by its master form.
    /// </summary>
    public partial class ctlSalesCounterMaster : InventoryControlBase
    {
        /// <summary>
        /// Raised after a save with Id = the record id and Text = its name.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        /// <summary>
        /// Raised by Close without saving.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;

        public ctlSalesCounterMaster()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new object on every call, so a change to the globals is picked up by the next load,
        /// save or delete.
        /// </summary>
        private CounterOperationsBAL CreateCounterOperations()
        {
            return new CounterOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        /// <summary>
        /// Shows a saved record for editing.
        /// </summary>
        public void LoadCounter(Guid id)
        {
            CounterEntity entity = CreateCounterOperations().Get(id);
            // An unknown id puts the control back into new-record state instead of leaving the
            // previous record on screen.
            if (entity == null)
            {
                ClearInput();
                return;
            }
            Id = entity.CounterId;
            txtCounterName.Text = entity.CounterName;
            // Written as "Yes" or "No" so that Save's first-letter test reads the same value back.
            txtAllowCashCollection.Text = entity.AllowCashCollection ? "Yes" : "No";
        }

        public override void ClearInput()
        {
            Id = null;
            txtCounterName.Text = string.Empty;
            txtAllowCashCollection.Text = "No";
        }

        /// <summary>
        /// Declared with new, so it hides Control.Focus only when called through this type; a call
        /// through a Control reference focuses the control itself, not the name box.
        /// </summary>
        public new void Focus()
        {
            txtCounterName.Focus();
        }

        public override void Save()
        {
            RenneLia.BaseWindow baseWindow = ParentForm as RenneLia.BaseWindow;
            // Outside a BaseWindow the form check is skipped, and only the empty-name check below
            // guards the save.
            if (baseWindow != null && !baseWindow.ValidateInput(this))
            {
                return;
            }
            string name = txtCounterName.Text.Trim();
            if (name.Length == 0)
            {
                ShowMessage(txtCounterName, GistResource.ErrorTitle, "Enter the name.", MessageBoxIcon.Warning);
                return;
            }
            BeforeMasterSave();
            CounterOperationsBAL operations = CreateCounterOperations();
            // Guid.Empty marks a new record. Id holds a Guid from a load or an earlier save, so
            // its text parses back; text that is not a Guid throws here.
            Guid id = Id != null ? Guid.Parse(Id.ToString()) : Guid.Empty;
            if (operations.IsDuplicate(id, name))
            {
                ShowMessage(txtCounterName, GistResource.DuplicateRecordTitle, string.Format(GistResource.DuplicateRecordMessage, name), MessageBoxIcon.Warning);
                return;
            }
            // After trimming, any text that starts with Y or y counts as true. For example, " yes
            // " gives true, while "No", "N" or an empty box give false.
            CounterEntity entity = new CounterEntity { CounterId = id, CounterName = name, BusinessId = GlobalVariables.BusinessId,
                AllowCashCollection = txtAllowCashCollection.Text.Trim().StartsWith("Y", StringComparison.OrdinalIgnoreCase) };
            if (id == Guid.Empty)
            {
                id = operations.Add(entity);
            }
            else
            {
                operations.Update(entity);
            }
            // Keeping the id returned by Add means a second Save of the same input updates this
            // record instead of adding another.
            Id = id;
            if (baseWindow != null)
            {
                baseWindow.Id = new RenneLia.IdValue { Id = id, Text = name };
            }
            if (SaveAccountEvent != null)
            {
                // Raised only after the add or update has run, carrying the stored id and the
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
            DeleteResult result = CreateCounterOperations().Delete(Guid.Parse(Id.ToString()));
            // The message appears only for a non-null result whose status is not success.
            // Delete(result) below is still called for every result, null included.
            if (result != null && result.Status != DeleteResult.DeleteState.DeleteSuccess)
            {
                ShowMessage(txtCounterName, GistResource.ErrorTitle, GistResource.DeleteFailure, MessageBoxIcon.Error);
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
                // Close sends Cancel and leaves Id and the inputs as they are. With no handler
                // attached, nothing happens.
                ControlCloseEvent(this, new WindowCloseEventArgs { Result = DialogResult.Cancel });
            }
        }
    }
}
