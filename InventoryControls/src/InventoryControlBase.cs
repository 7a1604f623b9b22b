// The base of the inventory entry controls: permission checks before a master or a voucher is
// saved or deleted, and the voucher type being entered.
using System;
using System.Windows.Forms;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.CustomControls;

namespace InventoryControls
{
    public class InventoryControlBase : UserControlBase
    {
        /// <summary>
        /// The voucher type the control is entering (sales, sales return ...).
        /// </summary>
        public RenneLia.Enums.VoucherTypeEnum SelectedVoucherTypeEnum { get; set; }

        public void BeforeMasterSave()
        {
            Demand(permissions => permissions.AddUpdateMaster);
        }

        public void BeforeMasterDelete()
        {
            Demand(permissions => permissions.DeleteMaster);
        }

        public void BeforeTransactionSave()
        {
            Demand(permissions => permissions.AddUpdateInventory);
        }

        public void BeforeTransactionDelete()
        {
            Demand(permissions => permissions.DeleteInventory);
        }

        /// <summary>
        /// Stops the save or delete (an UnauthorizedAccessException, after telling the user) when
        /// the logged-in user lacks the permission; without loaded permissions everything is allowed.
        /// </summary>
        private void Demand(Func<UserActionPermissions, bool> allowed)
        {
            if (GlobalVariables.UserActionPermissions == null || allowed(GlobalVariables.UserActionPermissions))
                return;
            ShowMessage(this, GistResource.UnAuthoriseTitle, GistResource.UnAuthorisedMsg, MessageBoxIcon.Warning);
            throw new UnauthorizedAccessException(GistResource.UnAuthorisedMsg);
        }
    }
}
