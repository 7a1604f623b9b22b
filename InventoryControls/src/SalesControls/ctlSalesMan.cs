/*
 * A user control for entering one sales man record and choosing which debtor/creditor accounts are
 * mapped to it. The constructor fills a checkbox list with a tagless "Loading..." item and starts
 * a background worker that fetches the accounts, then rebuilds the list with each item's Tag set
 * to an account id. LoadSalesMan fills the fields and checks the mapped accounts; because the
 * worker may finish before or after it, both paths read salesManEntity to set the checks. Save
 * blocks on failed validation, on the IsDuplicate flag set when the name box is left, or on a
 * checked account already mapped elsewhere, and otherwise adds or updates depending on whether Id
 * is set.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.Common.DeleteOperations;
using RenneLia.Common.Resources;
using RenneLia.EventArguments;
using RenneLia.Master.Account.Entities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia;
using SalesMan = RenneLia.Master.InventoryMasterEntities.SalesManEntity;

namespace InventoryControls.SalesControls
{
    /// <summary>
    /// Summary description for ctlSalesMan.
    /// </summary>
    public partial class ctlSalesMan : InventoryControlBase
    {
        /// <summary>
        /// Set only when the name box is left; Save refuses to write while it is true.
        /// </summary>
        private bool IsDuplicate;
        private RenneLia.BAL.Masters.AccountMastersBAL.AccountOperationsBAL accountOperationsBAL;
        /// <summary>
        /// Written on the worker thread in DoWork and read on the UI thread in RunWorkerCompleted.
        /// </summary>
        private ReadOnlyCollection<AccountSelectEntity> accountList;
        /// <summary>
        /// Kept after LoadSalesMan so the list rebuild in RunWorkerCompleted can still check mapped
        /// accounts if the record loaded first.
        /// </summary>
        private SalesManEntity salesManEntity;

        /// <summary>
        /// Raised by the close button with DialogResult.Cancel and the current Id.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;
        /// <summary>
        /// Raised after a successful add or update with DialogResult.OK, the saved Id and the name.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ctlSalesMan"/> class.
        /// </summary>
        public ctlSalesMan()
        {
            InitializeComponent();

            txtPersonName.OnLeave += txtPersonName_OnLeave;
            txtIsActive.TextBoxBoolean = true;

            // The single column is as wide as the list; the placeholder item has no Tag, so every
            // loop over the items skips it until the worker replaces it.
            gistListViewDebtorsCreditors.Columns.Clear();
            gistListViewDebtorsCreditors.Columns.Add("Debtors/Creditors", gistListViewDebtorsCreditors.Width);
            gistListViewDebtorsCreditors.Items.Add("Loading...");
            backgroundWorker1.RunWorkerAsync();
        }
        #endregion

        private void txtPersonName_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            // An unsaved record has a null Id and is checked as Guid.Empty.
            var id = Id != null ? Guid.Parse(Convert.ToString(Id)) : Guid.Empty;
            var businessOperationsBAL = new SalesManOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId,
                GlobalVariables.YearId);
            // The result is cached so Save can block a duplicate name without asking again.
            IsDuplicate = businessOperationsBAL.IsDuplicate(id, txtPersonName.Text);

            if (IsDuplicate)
            {
                ShowMessage(string.Format(GistResource.DuplicateRecordMessage, txtPersonName.Text));
            }
            else
            {
                HideMessage();
            }
        }

        #region Public methods

        public override void ClearInput()
        {
            // Clearing Id makes the next Save an add instead of an update.
            Id = null;
            txtAddress1.Text = string.Empty;
            txtAddress2.Text = string.Empty;
            txtCity.Text = string.Empty;
            txtContactNumber.Text = string.Empty;
            txtEmail.Text = string.Empty;
            txtIsActive.Text = string.Empty;
            txtNarration.Text = string.Empty;
            txtPersonName.Text = string.Empty;
            txtState.Text = string.Empty;
            // New entries default to active.
            txtIsActive.TextBoxBoolean = true;

            if (gistListViewDebtorsCreditors.Items != null)
            {
                foreach (ListViewItem item in gistListViewDebtorsCreditors.Items)
                {
                    item.Checked = false;
                }
            }
            txtPersonName.SetFocus();
        }

        /// <summary>
        /// Loads the sales man.
        /// </summary>
        /// <param name="salesManId">The sales man id.</param>
        public void LoadSalesMan(Guid salesManId)
        {
            SalesManOperationsBAL personOperationsBAL = new SalesManOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            salesManEntity = personOperationsBAL.Get(salesManId);
            // If no record comes back, the current input is left as it was.
            if (salesManEntity != null)
            {
                // Clearing first unchecks every account, so only this record's active mappings end
                // up checked; it also moves focus to the name box.
                ClearInput();

                Id = salesManEntity.SalesManId;
                txtAddress1.Text = salesManEntity.Address1;
                txtAddress2.Text = salesManEntity.Address2;
                txtCity.Text = salesManEntity.City;
                txtContactNumber.Text = salesManEntity.ContactNo;
                txtEmail.Text = salesManEntity.Emailid;
                txtIsActive.TextBoxBoolean = salesManEntity.IsActive;
                txtNarration.Text = salesManEntity.Narration;
                txtPersonName.Text = salesManEntity.PersonName;
                txtState.Text = salesManEntity.State;

                if (salesManEntity.SalesManBuyerMappings != null)
                {
                    foreach (ListViewItem item in gistListViewDebtorsCreditors.Items)
                    {
                        if (item.Tag != null)
                        {
                            // An item is checked only when an active mapping's CustomerId equals
                            // the item's Tag, parsed as a Guid through its string form.
                            item.Checked = salesManEntity.SalesManBuyerMappings.Where(w => w.IsActive && w.CustomerId == Guid.Parse(Convert.ToString(item.Tag))).Any();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves in master based on operation.
        /// </summary>
        public override void Save()
        {
            BeforeMasterSave();
            HideMessage();

            // The cast assumes the hosting form is a BaseWindow; failed validation ends the save
            // with nothing written.
            if (!((BaseWindow)ParentForm).ValidateInput(this, false))
            {
                return;
            }

            if (IsDuplicate)
            {
                ShowMessage(txtPersonName, GistResource.DuplicateRecordTitle, string.Format(GistResource.DuplicateRecordMessage, txtPersonName.Text), MessageBoxIcon.Error);
                txtPersonName.SetFocus();
                return;
            }

            Guid personId;

            SalesManOperationsBAL salesManOperationsBAL = new SalesManOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            var person = new SalesMan
            {
                BusinessId = GlobalVariables.BusinessId,
                Address1 = txtAddress1.Text,
                Address2 = txtAddress2.Text,
                City = txtCity.Text,
                ContactNo = txtContactNumber.Text,
                Emailid = txtEmail.Text,
                IsActive = txtIsActive.TextBoxBoolean,
                Narration = txtNarration.Text,
                PersonName = txtPersonName.Text,
                State = txtState.Text
            };

            if (gistListViewDebtorsCreditors.Items != null)
            {
                // A new sales man is checked for mapping clashes as Guid.Empty.
                Guid salesManId = Guid.Empty;

                if (Id != null)
                {
                    salesManId = Guid.Parse(Convert.ToString(Id));
                }

                person.SalesManBuyerMappings = new System.Collections.Generic.List<SalesManBuyerMappingEntity>();
                foreach (ListViewItem item in gistListViewDebtorsCreditors.Items)
                {
                    if (item.Tag == null)
                    {
                        continue;
                    }

                    // Only checked accounts are tested; the first clash aborts the whole save
                    // before anything is stored, and the offending item is scrolled into view,
                    // selected and focused.
                    if (item.Checked)
                    {
                        if (salesManOperationsBAL.IsDuplicateBuyerMapping(salesManId, Guid.Parse(Convert.ToString(item.Tag))))
                        {
                            ShowMessage(string.Format("Duplicate mapping !! {0} already assigned with other sales man", item.Text));
                            item.EnsureVisible();
                            item.Selected = true;
                            gistListViewDebtorsCreditors.Focus();
                            return;
                        }
                    }

                    // Every tagged item yields a mapping, unchecked ones with IsActive false; for
                    // example three accounts with one checked give three mappings, one of them
                    // active.
                    var buyerMapping = new SalesManBuyerMappingEntity
                                           {
                                               CustomerId = Guid.Parse(Convert.ToString(item.Tag)),
                                               IsActive = item.Checked
                                           };
                    person.SalesManBuyerMappings.Add(buyerMapping);
                }
            }


            // Id chooses update or add; the id returned by Add is stored so a second Save updates
            // the same record.
            if (Id != null)
            {
                personId = Guid.Parse(Convert.ToString(Id));
                person.SalesManId = personId;
                salesManOperationsBAL.Update(person);
            }
            else
            {
                Id = salesManOperationsBAL.Add(person);
            }

            person.SalesManBuyerMappings = null;

            ((BaseWindow)ParentForm).Id = new IdValue { Id = Id, Text = txtPersonName.Text };

            // Listeners are told only after the record has been stored.
            if (SaveAccountEvent != null)
            {
                SaveAccountEvent(this, new SaveEventArgs(){Id = Id, Text = txtPersonName.Text, Form = (BaseWindow)ParentForm, DialogAnswer = DialogResult.OK});
            }
            base.Save();
        }

        /// <summary>
        /// Deletes in master based on operation
        /// </summary>
        public override void Delete()
        {
            BeforeMasterDelete();
            // With no Id there is nothing stored to delete, so nothing happens and base.Delete is
            // not called.
            if (Id != null)
            {
                Guid personId = Guid.Parse(Convert.ToString(Id));

                SalesManOperationsBAL personOperations = new SalesManOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

                DeleteResult deleteResult = personOperations.Delete(personId);

                // The input is cleared only on success, but base.Delete receives the result in
                // every case.
                if (deleteResult.Status == DeleteResult.DeleteState.DeleteSuccess)
                {
                    ClearInput();
                }

                base.Delete(deleteResult);
            }
        }

        #endregion

        private void saveButton1_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void closeButton1_Click(object sender, EventArgs e)
        {
            if (ControlCloseEvent != null)
            {
                ControlCloseEvent(this, new WindowCloseEventArgs { Error = null, Form = (BaseWindow)ParentForm, Id = new IdValue { Id = Id }, Result = DialogResult.Cancel });
            }
        }

        private void ctlSalesMan_Enter(object sender, EventArgs e)
        {
            // Entering the control always puts the cursor in the name box.
            txtPersonName.SetFocus();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread, so it only fetches data and touches no controls.
            accountOperationsBAL = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            accountList = accountOperationsBAL.GetDebtorsCreditorsCashAccounts();
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On an error or a null list the "Loading..." placeholder stays in place, but the list
            // is still made visible.
            if (e.Error == null && accountList != null)
            {
                gistListViewDebtorsCreditors.Items.Clear();
                foreach (AccountSelectEntity item in accountList)
                {
                    var lviBuyer = new ListViewItem
                    {
                        Text = item.AccountName,
                        Tag = item.AccountId
                    };

                    // This covers a record loaded before the accounts arrived, when LoadSalesMan
                    // had only the tagless placeholder to check.
                    if (salesManEntity != null && salesManEntity.SalesManBuyerMappings != null)
                    {
                        var selectedSalesMan =
                            salesManEntity.SalesManBuyerMappings.Where(w => w.CustomerId == item.AccountId && w.IsActive).FirstOrDefault();

                        if (selectedSalesMan != null)
                        {
                            lviBuyer.Checked = true;
                        }
                    }
                    gistListViewDebtorsCreditors.Items.Add(lviBuyer);
                }
            }
            gistListViewDebtorsCreditors.Visible = true;
        }
    }
}
