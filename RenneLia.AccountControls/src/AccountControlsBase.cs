/*
 * Guards master and transaction screens by user permission: each Before* method throws
 * UnauthorizedAccessException when its matching flag in GlobalVariables.UserActionPermissions is
 * false, so callers must invoke it before the save or delete proceeds. On load, the background
 * color comes from the screen resolution config when one is set.
 */
using RenneLia.Common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RenneLia.AccountControls
{
    /// <summary>
    /// Base user control for master and transaction screens
    /// </summary>
    public partial class AccountControlsBase : CustomControls.UserControlBase
    {
        public AccountControlsBase()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Overridable so a screen can add its own checks; an override should call base to keep the
        /// permission test.
        /// </summary>
        public virtual void BeforeMasterDelete()
        {
            if (!GlobalVariables.UserActionPermissions.DeleteMaster)
            {
                throw new UnauthorizedAccessException("Un-Authorized action");
            }
        }

        public virtual void BeforeMasterSave()
        {
            if (!GlobalVariables.UserActionPermissions.AddUpdateMaster)
            {
                throw new UnauthorizedAccessException("Un-Authorized action");
            }
        }

        /// <summary>
        /// Transaction screens are gated by the Account flags, not the Master ones.
        /// </summary>
        public virtual void BeforeTransactionDelete()
        {
            if (!GlobalVariables.UserActionPermissions.DeleteAccount)
            {
                throw new UnauthorizedAccessException("Un-Authorized action");
            }
        }

        public virtual void BeforeTransactionSave()
        {
            if (!GlobalVariables.UserActionPermissions.AddUpdateAccount)
            {
                throw new UnauthorizedAccessException("Un-Authorized action");
            }
        }

        private void AccountControlsBase_Load(object sender, EventArgs e)
        {
            // A null config or an empty name keeps the current color; otherwise a name such as
            // "White" is resolved by Color.FromName.
            this.BackColor = GlobalVariables.ScreenResolutionConfig != null && !string.IsNullOrEmpty(GlobalVariables.ScreenResolutionConfig.BackColor) ? Color.FromName(GlobalVariables.ScreenResolutionConfig.BackColor) : this.BackColor;
        }
    }
}
