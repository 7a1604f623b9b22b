/*
 * Maps one business to exactly one parent business group and stores two sharing flags with it. A
 * caller creates the form, then calls BindBusinessMapping with the business id and name. That call
 * lists every group as a checkbox, ticks the current parent and loads the two flags. Saving needs
 * exactly one ticked group, builds a child entity from the stored id and the flags, and passes it
 * to the BAL before closing. Every close, by whatever route, is reported to WindowManager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BusinessEntities;
using RenneLia.Common;
using RenneLia.CustomControls;
using BaseDialogs = RenneLia.BaseDialogs;

namespace RenneLia.Forms.BusinessForms
{
    public partial class frmBusinessGroup : BaseDialogs.BaseEntryForm
    {
        /// <summary>
        /// Set only by BindBusinessMapping and read by btnSave_Click, so it stays Guid.Empty if the
        /// form is saved without being bound first.
        /// </summary>
        Guid businessId;
        private BusinessGroupOperationsBAL businessGroupOperationsBAL;

        public frmBusinessGroup()
        {
            InitializeComponent();
            HideShortKeyActions = true;
            // Both flags start as false, so a business with no stored mapping saves them as 'No'
            // unless the user changes them.
            txtShareProduct.TextBoxBoolean = false;
            txtShareDebtorCreditors.TextBoxBoolean = false;
            businessGroupOperationsBAL = new BusinessGroupOperationsBAL();
        }

        public void BindBusinessMapping(Guid businessid,string businessName)
        {
            businessId = businessid;
            lblBusinessName.Text = businessName;
            List<BusinessGroupEntity> businessGroupEntities = businessGroupOperationsBAL.GetBusinessGroups();
            ListViewItem item = null;

            BusinessGroupChildEntity childBusinessEntity = businessGroupOperationsBAL.GetBusiness(businessid);
            // A null result means the business has no mapping yet: the flags keep their
            // constructor defaults and no group is ticked.
            if (childBusinessEntity != null)
            {
                txtShareDebtorCreditors.TextBoxBoolean = childBusinessEntity.ShareDebtorsCreditors;
                txtShareProduct.TextBoxBoolean = childBusinessEntity.ShareProduct;
            }
            foreach (BusinessGroupEntity currentBusEntity in businessGroupEntities)
            {
                item = new ListViewItem() { Text = currentBusEntity.BusinessGroupName, Tag = currentBusEntity.BusinessGroupId };
                // An empty parent id means no group, and skipping it keeps a group whose id
                // happens to be empty from being ticked.
                if (childBusinessEntity != null && childBusinessEntity.ParentBusinessGroupId != Guid.Empty && currentBusEntity.BusinessGroupId == childBusinessEntity.ParentBusinessGroupId)
                {
                    item.Checked = true;
                }
                gistListViewBusinessGroup.Items.Add(item);
            }

        }

        private void frmBusinessGroup_Enter(object sender, EventArgs e)
        {
            txtShareProduct.SetFocus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int checkedItem = 0;
            bool isCheckFound = false;
            Guid parentBusinessGroupId = Guid.Empty;
            // Counts every ticked item instead of stopping at the first; with two ticked,
            // checkedItem reaches 2 and the second message is shown.
            foreach (ListViewItem item in gistListViewBusinessGroup.Items)
            {
                if (item.Checked)
                {
                    // Tag holds the group Guid set in BindBusinessMapping, and ToString followed
                    // by Parse turns it back into a Guid.
                    parentBusinessGroupId = Guid.Parse(item.Tag.ToString());
                    isCheckFound = true;
                    checkedItem++;
                }
            }
            if (!isCheckFound)
            {
                ShowMessage("Please select (mark checked) a business group to save");
                gistListViewBusinessGroup.Focus();
                return;
            }
            if (checkedItem > 1)
            {
                ShowMessage("Please select only one business group to save");
                gistListViewBusinessGroup.Focus();
                return;
            }

            BusinessGroupChildEntity childBusinessEntity = new BusinessGroupChildEntity() 
            { 
                BusinessId = businessId, 
                ParentBusinessGroupId = parentBusinessGroupId, 
                ShareDebtorsCreditors = txtShareDebtorCreditors.TextBoxBoolean, 
                ShareProduct = txtShareProduct.TextBoxBoolean
            };
            // The form closes only after this returns, so it stays open if the call throws.
            businessGroupOperationsBAL.ChangeBusinessMapping(childBusinessEntity);

            Close();
        }

        private void frmBusinessGroup_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs for every close, whether it comes from Save, the Close button or the window
            // itself.
            WindowManager.WindowClosed(WindowManager.WindowInstances.BusinessGroup);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
