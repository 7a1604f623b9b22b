/*
 * Holds the entry form for one user record. The constructor builds the role picker, LoadUser fills
 * the fields from a stored user, and SaveUser validates the input and then adds or updates
 * depending on userId. That field is the shared state: null means the next save adds a user, and a
 * value means the save updates that user. ClearInput, LoadUser, SaveUser and Delete all set or
 * reset it. After a save or delete, the Id property and DialogResult.OK report the outcome to the
 * window that opened the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.UserBAL;
using RenneLia.Common;
using RenneLia.Common.DeleteOperations;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.Master.UserEntities;

namespace RenneLia.UserManagementForms
{
    /// <summary>
    /// Creates and edits the users of the current business (WindowInstances.Manage_User). The user
    /// list (frmUserList) opens it with LoadUser and rebinds when it closes with OK.
    /// </summary>
    public partial class frmManageUser : RenneLia.BaseDialogs.BaseEntryForm
    {
        private readonly UserOperationsBAL userOperations;
        private readonly GistListViewWithActionBar roleListView;
        /// <summary>
        /// Id of the user being edited, or null while a new user is entered; Delete does nothing
        /// while it is null.
        /// </summary>
        private Guid? userId;

        public frmManageUser()
        {
            InitializeComponent();
            CanDelete = true;
            CanClear = true;
            CanList = true;
            CanSearch = false;
            CanPrint = false;
            userOperations = new UserOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            // Beside the role box, as the company window places its lists.
            roleListView = new GistListViewWithActionBar { Visible = false, Top = txtRole.Top, Left = txtRole.Left + txtRole.Width };
            // With the designer values the hidden list sits at Top 370 and Left 20 + 460 = 480; it
            // is added to the form rather than to pnlMain.
            Controls.Add(roleListView);
            txtRole.ListviewControl = roleListView;
            // Runs before any LoadUser call, because LoadUser looks up role names in the rows
            // built here.
            BindRoles();
        }

        /// <summary>
        /// The role picker lists every role of the database by name.
        /// </summary>
        private void BindRoles()
        {
            // SelectedId takes its value from the RoleId column, so after a pick it holds a role
            // id as text, e.g. "3", which SaveUser parses as a short.
            txtRole.ListDataIdField = "RoleId";
            txtRole.ListDataHeaders = new List<ListDataSourceHeader>
            {
                new ListDataSourceHeader { ColumnName = "RoleName", DisplayName = "Role", ColumnWidth = 250, CanDisplay = true, IsPrimaryField = false },
                new ListDataSourceHeader { ColumnName = "RoleId", ColumnWidth = 0, CanDisplay = false, IsPrimaryField = true }
            };
            // RoleId is stored as a string so LoadUser can find a row by plain string comparison.
            txtRole.ListDataRows = new List<ListDataSourceValue>();
            foreach (var role in new RoleOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetRoles())
            {
                txtRole.ListDataRows.Add(new ListDataSourceValue
                {
                    Values = new Dictionary<string, string> { { "RoleName", role.RoleName }, { "RoleId", role.RoleId.ToString() } }
                });
            }
            txtRole.ListviewControlWidth = 270;
            txtRole.ListviewControlHeight = 160;
        }

        /// <summary>
        /// Loads an existing user for editing.
        /// </summary>
        public void LoadUser(Guid id, bool isEdit)
        {
            // Clearing first empties every field and nulls userId, so an id with no stored user
            // leaves a blank form that would save as a new user.
            ClearInput();
            UserEntity user = userOperations.Get(id);
            if (user == null)
                return;
            // With isEdit false the values are copied but userId stays null, so saving adds a new
            // user built from them.
            userId = isEdit ? (Guid?)user.UId : null;
            txtFirstName.Text = user.FirstName;
            txtLastName.Text = user.LastName;
            txtLoginId.Text = user.LoginId;
            txtPassword.Text = user.Password;
            txtConfirmPassword.Text = user.Password;
            txtEmailId.Text = user.EmailId;
            txtIsActive.TextBoxBoolean = user.IsActive;
            // The role box holds one choice, so only the first active role is shown; with none the
            // box stays empty.
            var role = new RoleOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetUserActiveRoles(user.UId).FirstOrDefault();
            if (role != null)
            {
                var roleRow = txtRole.ListDataRows.FirstOrDefault(r => r.Values["RoleId"] == role.RoleId.ToString());
                txtRole.SelectedId = role.RoleId.ToString();
                // SelectedId is set even when no row matches; the shown text is then empty.
                txtRole.Text = roleRow != null ? roleRow.Values["RoleName"] : string.Empty;
            }
            Id = new IdValue { Id = user.UId, Text = user.LoginId };
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveUser();
        }

        private void SaveUser()
        {
            // Checks run in order: field rules, password match, then a taken login id; each
            // failure shows a message, focuses the field and saves nothing.
            if (!ValidateInput(pnlMain))
                return;
            if (txtPassword.Text != txtConfirmPassword.Text)
            {
                ShowMessage(txtConfirmPassword, "User", "The password and its confirmation do not match.", MessageBoxIcon.Error);
                txtConfirmPassword.SetFocus();
                return;
            }
            if (userOperations.IsDuplicate(userId ?? Guid.Empty, txtLoginId.Text))
            {
                ShowMessage(txtLoginId, "User", string.Format("Login id {0} is already used.", txtLoginId.Text), MessageBoxIcon.Error);
                txtLoginId.SetFocus();
                return;
            }

            UserEntity user = new UserEntity
            {
                FirstName = txtFirstName.Text,
                LastName = txtLastName.Text,
                LoginId = txtLoginId.Text,
                Password = txtPassword.Text,
                EmailId = txtEmailId.Text,
                IsActive = txtIsActive.TextBoxBoolean,
                RoleIds = new List<short>()
            };
            short roleId;
            // True only when a role was picked and its id parses as a short; otherwise RoleIds
            // stays empty.
            bool hasRole = txtRole.SelectedId != null && short.TryParse(txtRole.SelectedId.ToString(), out roleId);
            if (hasRole)
                user.RoleIds.Add(short.Parse(txtRole.SelectedId.ToString()));

            if (userId == null)
            {
                // A new user's role travels in RoleIds; keeping the returned id turns later saves
                // on this form into updates.
                userId = userOperations.Add(user);
            }
            else
            {
                user.UId = userId.Value;
                userOperations.Update(user);
                if (hasRole)
                {
                    // An edit writes the picked role separately, after Update.
                    new RoleOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddUpdateUserRoles(userId.Value, user.RoleIds[0], true);
                }
            }
            // With CloseAfterSave false the form clears for the next entry, which also resets
            // userId.
            Id = new IdValue { Id = userId, Text = user.LoginId };
            DialogResult = DialogResult.OK;
            if (CloseAfterSave)
                Close();
            else
                ClearInput();
        }

        protected override void ClearInput()
        {
            userId = null;
            txtFirstName.Text = string.Empty;
            txtLastName.Text = string.Empty;
            txtLoginId.Text = string.Empty;
            txtPassword.Text = string.Empty;
            txtConfirmPassword.Text = string.Empty;
            txtEmailId.Text = string.Empty;
            txtIsActive.TextBoxBoolean = true;
            txtRole.Text = string.Empty;
            txtRole.SelectedId = null;
            txtFirstName.SetFocus();
            base.ClearInput();
        }

        protected override void Delete()
        {
            if (userId == null)
                return;
            // The logged-in user is refused before any delete call.
            if (userId.Value == GlobalVariables.UserId)
            {
                ShowMessage(txtLoginId, "User", "The user logged in cannot be deleted.", MessageBoxIcon.Error);
                return;
            }
            DeleteResult result = userOperations.Delete(userId.Value);
            if (result.Status == DeleteResult.DeleteState.DeleteSuccess)
            {
                DialogResult = DialogResult.OK;
                ClearInput();
            }
            else
            {
                ShowMessage(txtLoginId, "User", result.Message, MessageBoxIcon.Error);
            }
            // Reached after both a successful and a failed delete result, but not when the guards
            // above return early.
            base.Delete();
        }

        protected override void List()
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.User_List, true);
            base.List();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmManageUser_Enter(object sender, EventArgs e)
        {
            txtFirstName.SetFocus();
        }

        private void frmManageUser_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close path, including the Close after a save.
            WindowManager.WindowClosed(WindowManager.WindowInstances.Manage_User);
        }
    }
}
