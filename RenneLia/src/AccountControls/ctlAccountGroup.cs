/*
 * Edits one account group through a name box and a parent-group picker, and sends every read and
 * write through one AccountGroupOperationsBAL built for the current user, business and year. Load
 * fills the picker. LoadExistingGroup then puts a stored group into the fields, and Save either
 * adds a group or updates it, depending on whether Id is set. Save, Delete and ClearInput all
 * refill the picker afterwards, so it tracks the groups just changed. The host learns of a save or
 * a close only through SaveAccountEvent and ControlCloseEvent, which pass the host's BaseWindow,
 * Id and name.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.Common.DeleteOperations;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Master.AccountMasterEntities;

namespace RenneLia.AccountControls
{
    /// <summary>
    /// Account group master (hosted by frmAccountGroup): adds, renames, moves and deletes the
    /// groups of the chart of accounts through AccountGroupOperationsBAL.
    /// </summary>
    public partial class ctlAccountGroup : UserControlBase
    {
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        private readonly AccountGroupOperationsBAL accountGroupOperations;

        public ctlAccountGroup()
        {
            InitializeComponent();
            // The BAL is built once, so it keeps the global user, business and year in force when
            // the control is created.
            accountGroupOperations = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // This must come after InitializeComponent, which creates txtUnderGroup. The picker's
            // list is shown in the ListViewCtl placed by the designer.
            txtUnderGroup.ListviewControl = ListViewCtl;
        }

        private void ctlAccountGroup_Load(object sender, EventArgs e)
        {
            BindGroups();
            txtGroupName.SetFocus();
        }

        /// <summary>
        /// The parent picker lists the groups that allow sub groups.
        /// </summary>
        private void BindGroups()
        {
            // The list is rebuilt from the BAL on each call, so groups added, renamed or deleted
            // here show up in the picker. Only groups whose AllowSubGroup is not false are kept.
            var groups = accountGroupOperations.GetAccountGroups().Where(w => w.AllowSubGroup != false).ToList();
            txtUnderGroup.BindAccountGroup(new System.Collections.ObjectModel.ReadOnlyCollection<AccountGroupEntity>(groups), false);
        }

        public void LoadExistingGroup(Guid groupId)
        {
            AccountGroupEntity group = accountGroupOperations.GetAccountGroup(groupId);
            // An unknown id leaves the fields and Id exactly as they were.
            if (group == null)
                return;
            // ClearInput resets Id, so Id is set after it.
            ClearInput();
            Id = group.GroupId;
            txtGroupName.Text = group.GroupName;
            if (group.ParentGroupid.HasValue)
            {
                // If the parent record is gone, the picker keeps the parent's id but shows empty
                // text.
                AccountGroupEntity parent = accountGroupOperations.GetAccountGroup(group.ParentGroupid.Value);
                txtUnderGroup.SelectedId = group.ParentGroupid.Value;
                txtUnderGroup.Text = parent != null ? parent.GroupName : string.Empty;
            }
            // A system group keeps its place in the tree; only its name can change.
            txtUnderGroup.Enabled = !group.SystemDefinedId.HasValue;
            txtGroupName.SetFocus();
        }

        public override void ClearInput()
        {
            Id = null;
            txtGroupName.Text = string.Empty;
            txtUnderGroup.Text = string.Empty;
            txtUnderGroup.SelectedId = null;
            // This undoes the lock that LoadExistingGroup puts on a system group, so the next new
            // entry can pick a parent.
            txtUnderGroup.Enabled = true;
            txtGroupName.SetFocus();
            base.ClearInput();
        }

        public override void Save()
        {
            // ParentForm must be a BaseWindow, or this cast throws.
            if (!((BaseWindow)ParentForm).ValidateInput(this, false))
                return;
            // A new group has a null Id, so Guid.Empty stands for it in the duplicate check.
            Guid groupId = Id == null ? Guid.Empty : Guid.Parse(Convert.ToString(Id));
            Guid parentId;
            // A parent is required only while the picker is enabled. A system group, whose picker
            // is disabled, can be saved with no parent.
            if (txtUnderGroup.Enabled && (txtUnderGroup.SelectedId == null || !Guid.TryParse(txtUnderGroup.SelectedId.ToString(), out parentId)))
            {
                ShowMessage(txtUnderGroup, "Account Group", "Select the group this group comes under.", MessageBoxIcon.Error);
                txtUnderGroup.SetFocus();
                return;
            }
            if (accountGroupOperations.IsDuplicate(groupId, txtGroupName.Text))
            {
                ShowMessage(txtGroupName, "Account Group", string.Format("Group {0} already exists.", txtGroupName.Text), MessageBoxIcon.Error);
                txtGroupName.SetFocus();
                return;
            }

            // This is null only when nothing is selected, which passes the check above only for a
            // system group.
            Guid? parentGroupId = txtUnderGroup.SelectedId == null ? (Guid?)null : Guid.Parse(txtUnderGroup.SelectedId.ToString());
            if (Id == null)
            {
                // Add returns the new key, and it is kept in Id. A second Save therefore updates
                // this group instead of adding another.
                Id = accountGroupOperations.Add(new AccountGroupEntity { GroupName = txtGroupName.Text, ParentGroupid = parentGroupId, AllowSubGroup = true });
            }
            else
            {
                // This check runs only on update, because a new group has no id it could match.
                if (parentGroupId == groupId)
                {
                    ShowMessage(txtUnderGroup, "Account Group", "A group cannot come under itself.", MessageBoxIcon.Error);
                    txtUnderGroup.SetFocus();
                    return;
                }
                accountGroupOperations.Update(new AccountGroupEntity { GroupId = groupId, GroupName = txtGroupName.Text, ParentGroupid = parentGroupId });
            }
            ((BaseWindow)ParentForm).Id = new IdValue { Id = Id, Text = txtGroupName.Text };
            // The picker is refreshed so it lists the group just saved or renamed.
            BindGroups();
            if (SaveAccountEvent != null)
                SaveAccountEvent(this, new SaveEventArgs { Id = Id, Text = txtGroupName.Text, Form = (BaseWindow)ParentForm, DialogAnswer = DialogResult.OK });
            base.Save();
        }

        public override void Delete()
        {
            if (Id == null)
                return;
            // Id comes back as a Guid string, and is parsed again from that.
            DeleteResult result = accountGroupOperations.Delete(Guid.Parse(Convert.ToString(Id)));
            if (result.Status == DeleteResult.DeleteState.DeleteSuccess)
            {
                ClearInput();
                BindGroups();
            }
            else
            {
                ShowMessage(txtGroupName, "Account Group", result.Message, MessageBoxIcon.Error);
            }
            // The base class is handed the result whether or not the delete succeeded.
            base.Delete(result);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // A close reports Cancel and the current Id, which is null if nothing was loaded or
            // saved.
            if (ControlCloseEvent != null)
                ControlCloseEvent(this, new WindowCloseEventArgs { Form = (BaseWindow)ParentForm, Id = new IdValue { Id = Id }, Result = DialogResult.Cancel });
        }
    }
}
