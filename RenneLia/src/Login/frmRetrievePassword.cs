using System;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.UserBAL;
using RenneLia.Common;

namespace RenneLia.Login
{
    /// <summary>
    /// Lets a user who forgot the password get it back (WindowInstances.RetrievePassword, opened
    /// from the login screen): the login id and the e-mail id stored for the user in the current
    /// business must both match before the password is shown.
    /// </summary>
    public partial class frmRetrievePassword : RenneLia.BaseWindow
    {
        public frmRetrievePassword()
        {
            InitializeComponent();
        }

        private void btnRetrieve_Click(object sender, EventArgs e)
        {
            lblPassword.Text = string.Empty;
            if (!ValidateInput(pnlMain))
                return;

            UserOperationsBAL userOperations = new UserOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            var user = userOperations.GetAllUsersByBusinessId(GlobalVariables.BusinessId)
                .FirstOrDefault(w => string.Equals(w.LoginId, txtLoginId.Text, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(w.EmailId ?? string.Empty, txtEmailId.Text, StringComparison.OrdinalIgnoreCase));
            if (user == null)
            {
                ShowMessage(txtEmailId, "Retrieve Password", "No user with this login id and e-mail id.", MessageBoxIcon.Error);
                txtLoginId.SetFocus();
                return;
            }
            // The full user row holds the password; the list rows may leave it out.
            user = userOperations.Get(user.UId);
            lblPassword.Text = string.Format("Password: {0}", user.Password);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmRetrievePassword_Enter(object sender, EventArgs e)
        {
            txtLoginId.SetFocus();
        }

        private void frmRetrievePassword_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.RetrievePassword);
        }
    }
}
