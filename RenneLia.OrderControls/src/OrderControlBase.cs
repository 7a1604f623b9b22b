/*
 * Base user control for order screens with two overridable permission checks, one for deleting and
 * one for saving sub-transactions, each reading the shared global user permissions and throwing
 * UnauthorizedAccessException when the right is missing. On load it takes its back color from the
 * global screen configuration.
 */
#region NameSpaces

using System;
using System.Drawing;
using RenneLia.Common;
using RenneLia.CustomControls;

#endregion

namespace RenneLia.OrderControls
{
    public partial class OrderControlBase : UserControlBase
    {
        public OrderControlBase()
        {
            // Also subscribes OrderControlBase_Load to Load, so the configured back color is
            // applied.
            InitializeComponent();
        }
        #region Virtaul method for Sub Transaction Delete Process
        /// <summary>
        /// An override that skips calling the base method also skips the DeleteInventory check.
        /// </summary>
        public virtual void BeforeTransactionDelete()
        {
            if (!GlobalVariables.UserActionPermissions.DeleteInventory)
            {
                throw new UnauthorizedAccessException("Un-Authorized action");
            }
        }

        #endregion
        #region Virtaul method For Sub Transaction Save Process
        /// <summary>
        /// Requires AddUpdateInventory; an override that skips calling the base method drops this
        /// check.
        /// </summary>
        public virtual void BeforeTransactionSave()
        {
            if (!GlobalVariables.UserActionPermissions.AddUpdateInventory)
            {
                throw new UnauthorizedAccessException("Un-Authorized action");

            }

        }
        #endregion
        private void OrderControlBase_Load(object sender, EventArgs e)
        {
            // A null configuration or an empty color name leaves the current back color unchanged.
            this.BackColor = GlobalVariables.ScreenResolutionConfig != null && !string.IsNullOrEmpty(GlobalVariables.ScreenResolutionConfig.BackColor) ? Color.FromName(GlobalVariables.ScreenResolutionConfig.BackColor) : this.BackColor;
        }
    }
}
