using System;
using System.Windows.Forms;
using RenneLia.BAL.UserBAL;
using RenneLia.Common;

namespace RenneLia.Login
{
    /// <summary>
    /// Changes a user's password in the current business (WindowInstances.ChangePassword, opened
    /// from the login screen). The old password is checked through LoginOperationsBAL before the
    /// new one is stored.
    /// </summary>
    public partial class frmChangePassword : RenneLia.BaseWindow
    {
        public frmChangePassword()
        {
            InitializeComponent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!ValidateInput(pnlMain))
                return;

            if (txtNewPassword.Text != txtConfirmPassword.Text)
            {
                ShowMessage(txtConfirmPassword, "Change Password", "The new password and its confirmation do not match.", MessageBoxIcon.Error);
                txtConfirmPassword.SetFocus();
                return;
            }

            LoginOperationsBAL loginOperations = new LoginOperationsBAL();
            // The old password must match the stored one before anything is changed.
            if (loginOperations.AuthenticateUser(GlobalVariables.BusinessId, txtLoginId.Text, txtOldPassword.Text) == null)
            {
                ShowMessage(txtOldPassword, "Change Password", "The login id or the old password is wrong.", MessageBoxIcon.Error);
                txtOldPassword.SetFocus();
                return;
            }

            loginOperations.ChangePassword(GlobalVariables.BusinessId, txtLoginId.Text, txtNewPassword.Text);
            Id = new IdValue { Id = txtLoginId.Text, Text = txtLoginId.Text };
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmChangePassword_Enter(object sender, EventArgs e)
        {
            txtLoginId.SetFocus();
        }

        private void frmChangePassword_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.ChangePassword);
        }
    }
}
