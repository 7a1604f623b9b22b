// The base of the small master controls in this part (currency, state, ship address): the permission
// checks run before a master is saved or deleted, modelled on AccountControlsBase (010).
using RenneLia.Common;
using System;
using System.Drawing;

namespace RenneLia.CommonUserControls
{
    /// <summary>
    /// Base user control for the common master screens
    /// </summary>
    public partial class CommonControlsBase : CustomControls.UserControlBase
    {
        public CommonControlsBase()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Throws instead of returning a flag, so the delete stops when the user lacks the right.
        /// </summary>
        public virtual void BeforeMasterDelete()
        {
            if (GlobalVariables.UserActionPermissions != null && !GlobalVariables.UserActionPermissions.DeleteMaster)
            {
                throw new UnauthorizedAccessException("Un-Authorized action");
            }
        }

        public virtual void BeforeMasterSave()
        {
            if (GlobalVariables.UserActionPermissions != null && !GlobalVariables.UserActionPermissions.AddUpdateMaster)
            {
                throw new UnauthorizedAccessException("Un-Authorized action");
            }
        }

        private void CommonControlsBase_Load(object sender, EventArgs e)
        {
            this.BackColor = GlobalVariables.ScreenResolutionConfig != null && !string.IsNullOrEmpty(GlobalVariables.ScreenResolutionConfig.BackColor) ? Color.FromName(GlobalVariables.ScreenResolutionConfig.BackColor) : this.BackColor;
        }
    }
}
