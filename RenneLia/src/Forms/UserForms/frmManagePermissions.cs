/*
 * Hosts a permissions editor for one user. The constructor docks a new ctlManagePermissions into
 * pnlBody. BindData loads the user by id through a UserOperationsBAL built from the session's
 * user, business and year ids, and hands the entity to the control. Closing the form reports it to
 * WindowManager.
 */
using RenneLia.BAL.UserBAL;
using RenneLia.Common;
using RenneLia.Master.UserEntities;
using RenneLia.UserManagementControls;
using System.Windows.Forms;

namespace RenneLia.Forms.UserForms
{
    public partial class frmManagePermissions : RenneLia.BaseDialogs.BaseEntryForm
    {
        private ctlManagePermissions managePermissionControl;
        public frmManagePermissions()
        {
            InitializeComponent();
            HideShortKeyActions = true;
            managePermissionControl = new ctlManagePermissions();
            pnlBody.Controls.Add(managePermissionControl);
            managePermissionControl.Dock = DockStyle.Fill;
        }

        public void BindData(System.Guid userId)
        {
            UserOperationsBAL userBal = new UserOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            UserEntity user = userBal.Get(userId);
            this.managePermissionControl.BindPermissions(user);
        }

        private void frmManagePermissions_Load(object sender, System.EventArgs e)
        {
            // When the form loads, focus moves to the embedded control so keyboard input starts
            // there.
            this.managePermissionControl.Focus();
        }

        private void frmManagePermissions_FormClosed(object sender, FormClosedEventArgs e)
        {
            RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.ManageUserPermissions);
        }
    }
}
