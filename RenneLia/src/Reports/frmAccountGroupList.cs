/*
 * Shows account groups as an expandable tree and opens the selected group for editing on
 * double-click or Enter. On load it fetches the top-level groups, adds a visible name column and a
 * hidden id column, and tells the tree to find each group's children in AccountGroups1. When the
 * edit window closes with OK or Yes, the groups are fetched again, every branch is expanded, and
 * the row at the old index is selected. Closing the form reports the closure to WindowManager.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.AccountForms;
using RenneLia.Common;
using RenneLia.Reports;
using RenneLia.Enums;

namespace RenneLia.Reports
{
    public partial class frmAccountGroupList : RenneLia.BaseDialogs.BaseListReportForm
    {
        #region Variables

        /// <summary>
        /// Built from the current user, business and year, and rebuilt after each accepted edit
        /// before the groups are fetched again.
        /// </summary>
        AccountGroupOperationsBAL accountGroupsOperations;
        private System.Collections.ObjectModel.ReadOnlyCollection<Master.AccountMasterEntities.AccountGroupEntity> lstHeads;
        private BrightIdeasSoftware.OLVColumn treeColumnSize, treeColumnAttributes;
        /// <summary>
        /// Holds the edit window opened last, so the close handler can detach itself from that same
        /// window.
        /// </summary>
        frmAccountGroup frm;

        #endregion

        #region Constructor

        public frmAccountGroupList()
            : base(true)
        {
            InitializeComponent();
            accountGroupsOperations = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            this.treeColumnSize = new BrightIdeasSoftware.OLVColumn();
            this.treeColumnAttributes = new BrightIdeasSoftware.OLVColumn();

            // Columns are cleared here so that only the two columns added on load appear.
            TreeListViewObject.Columns.Clear();

            TreeListViewObject.KeyDown += treeListView_KeyDown;
            TreeListViewObject.DoubleClick += treeListView_DoubleClick;
        }


        #endregion

        #region Print
        public override void Print()
        {
            var form = (RenneLia.Forms.ReportForms.CustomReports.frmBuilderReportsPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.ReportBuilderPreview, true, false);
            form.LoadControls(177);
            base.Print();
        }
        #endregion

        private void frmAccountGroupReport_Load(object sender, EventArgs e)
        {
            lstHeads = accountGroupsOperations.GetAccountHeads();

            TreeListViewObject.Columns.Add(new BrightIdeasSoftware.OLVColumn { Text = "Group Name",AspectName = "GroupName", Width = 800 });
            // Carries GroupId as a zero-width, hidden column, so the id is never shown.
            TreeListViewObject.Columns.Add(new BrightIdeasSoftware.OLVColumn { Text = string.Empty,AspectName = "GroupId", Width = 0, IsVisible = false });

            TreeListViewObject.HideSelection = false;
            // A group gets an expander only when AccountGroups1 is non-null and has at least one
            // entry; a group with no subgroups shows as a leaf.
            TreeListViewObject.CanExpandGetter = delegate(Object x) {
                return (((Master.AccountMasterEntities.AccountGroupEntity)x).AccountGroups1 != null && ((Master.AccountMasterEntities.AccountGroupEntity)x).AccountGroups1.Count() > 0);
            };
            //tree view
            TreeListViewObject.ChildrenGetter = delegate(Object x)
            {
                return ((Master.AccountMasterEntities.AccountGroupEntity)x).AccountGroups1;
            };
            
            var render = TreeListViewObject.TreeColumnRenderer;
            render.LinePen = new System.Drawing.Pen(System.Drawing.Color.WhiteSmoke, 0.5f);
            render.LinePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            
            // Roots are set after the columns and both getters, so the tree is built with them in
            // place.
            TreeListViewObject.Roots = lstHeads;
            TreeListViewObject.Focus();
        }

        private void frmAccountGroupReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.Account_Group_List);
        }

        private void treeListView_DoubleClick(object sender, EventArgs e)
        {
            if (TreeListViewObject.SelectedItems != null)
            {
                var lvItem = TreeListViewObject.SelectedItem;
                if (lvItem != null && lvItem.RowObject != null)
                {
                    Master.AccountMasterEntities.AccountGroupEntity accountGroup = (Master.AccountMasterEntities.AccountGroupEntity)lvItem.RowObject;
                    frm = (frmAccountGroup)WindowManager.OpenWindow(WindowManager.WindowInstances.Account_Group, true, false);
                    // The list reloads only through this handler, which runs once the edit window
                    // closes.
                    frm.FormClosedCompleted += frm_EditFormClosedCompleted;
                    // Makes the edit window close itself after a save, which raises
                    // FormClosedCompleted.
                    frm.CloseAfterSave = true;
                    frm.LoadExistingGroup(accountGroup.GroupId);
                }
            }
        }

        private void frm_EditFormClosedCompleted(object sender, EventArguments.WindowCloseEventArgs e)
        {
            // Detached first, so each opened edit window triggers at most one reload.
            frm.FormClosedCompleted -= frm_EditFormClosedCompleted;
            if (e.Result == DialogResult.OK || e.Result == DialogResult.Yes)
            {
                // Read before Roots are replaced, because its index is needed to find the same
                // position in the rebuilt tree.
                var lvItem = TreeListViewObject.SelectedItem;
                accountGroupsOperations = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                lstHeads = accountGroupsOperations.GetAccountHeads();
                TreeListViewObject.Roots = lstHeads;
                // Expands every branch before the lookup, so nested groups count as rows when the
                // old index is used.
                TreeListViewObject.ExpandAll();
                var newLVItem = TreeListViewObject.GetItem(lvItem.Index);
                TreeListViewObject.SelectedItem = newLVItem;
            }
        }

        private void treeListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter goes through the same path as a double-click.
                treeListView_DoubleClick(sender, e);
            }
        }

        private void frmAccountGroupList_Enter(object sender, EventArgs e)
        {
            // Focuses the tree when it exists and otherwise falls back to the flat list.
            if (TreeListViewObject != null)
                TreeListViewObject.Focus();
            else
                ListViewObject.Focus();
        }
    }
}
