/*
 * Gates the app behind a masked password box. Enter or Tab compares the typed text with
 * GetEstimatePassword for GlobalVariables.BusinessId and closes the dialog on an exact match.
 * Escape closes the dialog and exits the whole application.
 */
using System.Windows.Forms;
using RenneLia.Common;
using RenneLia.BAL.BusinessConfigBAL;

namespace RenneLia.Forms.LoginForms
{
    public partial class frmConfirmEstimatePassword : BaseWindow
    {
        private BusinessOperationsBAL businessOperationsBAL;
        public frmConfirmEstimatePassword()
        {
            InitializeComponent(); ;
            businessOperationsBAL = new BusinessOperationsBAL();
            this.txtPassword.OnKeyPreview += TxtPassword_OnKeyPreview;
        }

        private void TxtPassword_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter || e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                // The comparison is plain string equality, so case matters. On a mismatch nothing
                // happens and the dialog stays open for another try.
                if (businessOperationsBAL.GetEstimatePassword(GlobalVariables.BusinessId) == txtPassword.Text)
                    this.Close();
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
                Application.Exit();
            }
        }
    }
}
