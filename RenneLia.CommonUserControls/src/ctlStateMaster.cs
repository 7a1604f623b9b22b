/*
 * A user control that enters, edits and deletes a state record holding a name, a code and a
 * country. The constructor builds two BAL objects scoped by the global user, business and year
 * ids. On Load the country box is tied to the shared list view and filled with countries. Save
 * checks the panel, stores a StateEntity and raises SaveEvent with the returned id. LoadState
 * fills the inputs from a stored record, and Id tracks which record is being edited.
 */
using System;
using System.Windows.Forms;
using RenneLia;
using RenneLia.Enums;
using RenneLia.Common;
using RenneLia.Common.DeleteOperations;
using RenneLia.CommonEntities;
using RenneLia.CustomControls;
using RenneLia.CoreControls.CoreControls;
using RenneLia.BAL.SystemBAL;
using RenneLia.BusinessEntities;
using RenneLia.CoreControls.UserControls;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.Common.Resources;
using RenneLia.EventArguments;

namespace RenneLia.CommonUserControls
{
    public partial class ctlStateMaster : CommonControlsBase
    {
        /// <summary>
        /// Supplies the country list; stateMasterBAL handles state reads, saves and deletes.
        /// </summary>
        SystemOperationsBAL systemOperationsBAL;
        StateMasterBAL stateMasterBAL;

        public ctlStateMaster()
        {
            InitializeComponent();
            systemOperationsBAL = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            stateMasterBAL = new StateMasterBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            ListViewCtl.Visible = false;
        }

        private void BindCountries()
        {
            this.txtCountryName.ListviewControl = this.ListViewCtl;
            this.txtCountryName.ListviewOnFocus = true;
            this.txtCountryName.ShowListviewActualSize = true;
            this.txtCountryName.ListviewControl.HeaderStyle = ColumnHeaderStyle.None;
            this.ListViewCtl.Top = this.txtCountryName.Top;
            // Puts the list view beside the country box, top-aligned; with the designer layout its
            // left is 19 + 449 = 468.
            this.ListViewCtl.Left = this.txtCountryName.Left + this.txtCountryName.Width;
            txtCountryName.BindCountry(systemOperationsBAL.GetCountries(), false);
        }

        private void ctlStateMaster_Load(object sender, EventArgs e)
        {
            BindCountries();
        }

        public override void ClearInput()
        {
            Id = null;
            txtCountryName.Text = string.Empty; txtCountryName.SelectedId = null;
            txtStateCode.Text = string.Empty;
            txtStateName.Text = string.Empty;
            txtStateName.SetFocus();
            base.ClearInput();
        }

        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;

        public event EventHandler<SaveEventArgs> SaveEvent;

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!((BaseWindow)ParentForm).ValidateInput(pnlMain, false))
            {
                return;
            }
            // Id is read through its string form, so a null or unparsable Id leaves 0, which is
            // sent as StateId for a new record.
            int id = 0;
            if (Id != null)
            {
                int.TryParse(Id.ToString(), out id);
            }
            // CountryId assumes a country was picked from the list, so SelectedId holds a number.
            StateEntity stateEntity = new StateEntity
            {
                Code = txtStateCode.Text,
                StateName = txtStateName.Text,
                StateId = id,
                CountryId = short.Parse(txtCountryName.SelectedId.ToString())
            };
            // The id returned by the store, new or existing, is the one reported in SaveEvent.
            id = stateMasterBAL.AddUpdateState(stateEntity);
            if (SaveEvent != null)
            {
                SaveEvent(this, new SaveEventArgs() { Id = id, DialogAnswer = DialogResult.OK });
            }
            // Clearing resets Id to null, so the next save starts a new record.
            ClearInput();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (ControlCloseEvent != null)
            {
                // Reports DialogResult.No; whether the control closes is left to the subscriber.
                ControlCloseEvent(this, new WindowCloseEventArgs() { Result = DialogResult.No });
            }
        }

        public void LoadState(int stateId)
        {
            StateEntity stateEntity = stateMasterBAL.GetState(stateId);
            if (stateEntity != null)
            {
                // ClearInput resets Id, so Id must be set after it; if no record is found the
                // inputs stay as they were.
                ClearInput();
                Id = stateId;
                txtCountryName.Text = stateEntity.StateCountryName;
                txtCountryName.SelectedId = stateEntity.CountryId;
                txtStateCode.Text = stateEntity.Code;
                txtStateName.Text = stateEntity.StateName;
                txtStateName.SetFocus();
            }
        }

        public override void Delete()
        {
            BeforeMasterDelete();
            if (Id != null)
            {
                // A failed delete keeps the inputs and shows the message; base.Delete runs in
                // every case, even when Id is null.
                if (stateMasterBAL.DeleteState(int.Parse(Id.ToString())))
                {
                    ClearInput();
                }
                else
                {
                    ShowMessage(GistResource.DeleteFailure);
                }
            }
            base.Delete();
        }
    }
}
