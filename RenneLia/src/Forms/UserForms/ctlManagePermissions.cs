/*
 * BindPermissions fills one checkbox list in two parts: first the nine general rights, tagged with
 * their negative ids and checked from the user's flags, then the menu's screens, tagged with
 * SubMenuId and checked from the stored rows. Save turns every row of both parts into a
 * UserPermissionsEntity whose Allow is the checkbox state and hands them, with the back-days
 * limit, to AddUpdatePermissions in one call. The user field links the two, so Save does nothing
 * until a user has been bound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.SystemBAL;
using RenneLia.BAL.UserBAL;
using RenneLia.Common;
using RenneLia.CustomControls;
using RenneLia.Master.UserEntities;

namespace RenneLia.UserManagementControls
{
    /// <summary>
    /// Grants or denies one user the screens of the menu (SubMenus) and the general rights kept on
    /// the user row (negative ids -1000 to -1008, see UserOperationsBAL.AddUpdatePermissions).
    /// Hosted by frmManagePermissions, which calls BindPermissions with the chosen user.
    /// </summary>
    public partial class ctlManagePermissions : UserControlBase
    {
        /// <summary>
        /// Order matters: entry i is paired with generalValues[i] in BindPermissions, so adding or
        /// moving a right means changing both arrays the same way.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] generalRights =
        {
            new KeyValuePair<int, string>(-1000, "Add / alter masters"),
            new KeyValuePair<int, string>(-1001, "Delete masters"),
            new KeyValuePair<int, string>(-1002, "Add / alter inventory vouchers"),
            new KeyValuePair<int, string>(-1003, "Delete inventory vouchers"),
            new KeyValuePair<int, string>(-1004, "Edit sales"),
            new KeyValuePair<int, string>(-1005, "Add / alter account vouchers"),
            new KeyValuePair<int, string>(-1006, "Delete account vouchers"),
            new KeyValuePair<int, string>(-1007, "Cannot change sales rate"),
            new KeyValuePair<int, string>(-1008, "Cannot change sales invoice number")
        };

        private UserEntity user;

        public ctlManagePermissions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the rights of the given user: general rights from the user row, screen rights
        /// from its UserPermissions rows (a screen without a row is shown as allowed).
        /// </summary>
        public void BindPermissions(UserEntity userEntity)
        {
            user = userEntity;
            listViewPermissions.Items.Clear();
            // A null user leaves the list empty and keeps the previous label and back-days text.
            if (user == null)
                return;
            lblUser.Text = string.Format("Permissions of {0} {1} ({2})", user.FirstName, user.LastName, user.LoginId);
            // A missing limit is shown as 0, which the field's label treats as no limit.
            txtMaxBackDays.Text = (user.MaxBackDaysFilter ?? 0).ToString();

            // A null flag counts as unchecked, because only == true checks the box.
            bool?[] generalValues =
            {
                user.AddUpdateMaster, user.DeleteMaster, user.AddUpdateInventory, user.DeleteInventory, user.CanEditSales,
                user.AddUpdateAccount, user.DeleteAccount, user.CantChangeSalesRate, user.CantChangeSalesInvoiceNumber
            };
            for (int i = 0; i < generalRights.Length; i++)
            {
                listViewPermissions.Items.Add(new ListViewItem(generalRights[i].Value) { Tag = generalRights[i].Key, Checked = generalValues[i] == true });
            }

            var userOperations = new UserOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // Grouping before ToDictionary keeps duplicate rows for one screen from throwing; the
            // first row's Allow wins.
            Dictionary<int, bool> allowed = userOperations.GetUserPermissions(user.UId)
                .GroupBy(g => g.SubMenuId).ToDictionary(g => g.Key, g => g.First().Allow);
            var subMenus = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetSubMenu((short)8);
            // Only active screens that have an EnumValue are listed, sorted by name, after the
            // general rights.
            foreach (var subMenu in subMenus.Where(w => w.IsActive && w.EnumValue.HasValue).OrderBy(o => o.SubMenuName))
            {
                bool allow;
                if (!allowed.TryGetValue(subMenu.SubMenuId, out allow))
                    allow = true;
                listViewPermissions.Items.Add(new ListViewItem(subMenu.SubMenuName) { Tag = subMenu.SubMenuId, Checked = allow });
            }
            txtMaxBackDays.SetFocus();
        }

        public override void Save()
        {
            if (user == null)
                return;
            if (!((BaseWindow)ParentForm).ValidateInput(this, true))
                return;
            int maxBackDays;
            // Example: "30" gives 30 and "0" is accepted; an empty or negative value is refused.
            // MaxLength 5 keeps any input below 100000.
            if (!int.TryParse(txtMaxBackDays.Text, out maxBackDays) || maxBackDays < 0)
            {
                ShowMessage(txtMaxBackDays, "Permissions", "Enter the number of back days as a whole number (0 for no limit).", MessageBoxIcon.Error);
                txtMaxBackDays.SetFocus();
                return;
            }
            // Every row is saved, not just the changed ones; the int cast holds for both kinds of
            // Tag, so general rights travel with their negative ids in SubMenuId.
            var permissions = listViewPermissions.Items.Cast<ListViewItem>()
                .Select(s => new UserPermissionsEntity { UId = user.UId, SubMenuId = (int)s.Tag, Allow = s.Checked, BusinessId = GlobalVariables.BusinessId })
                .ToList();
            new UserOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddUpdatePermissions(user.UId, maxBackDays, permissions);
            ((BaseWindow)ParentForm).Id = new IdValue { Id = user.UId, Text = user.LoginId };
            ShowMessage(string.Format("Permissions of {0} saved.", user.LoginId));
            base.Save();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // ParentForm is null when the control is not hosted, and then the button does nothing.
            if (ParentForm != null)
                ParentForm.Close();
        }
    }
}
