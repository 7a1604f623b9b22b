/*
 * Shows every state from StateMasterBAL.GetStates with its code and country, rebuilt each time the
 * form is entered, and keeps each state's id in the row's Tag. The selected row's Tag is the only
 * link to the data. Enter or a double click passes it to frmStateMaster.LoadState. Delete passes
 * it to DeleteState and rebinds the list when that returns true.
 */
using System;
using System.Windows.Forms;
using RenneLia.BAL.SystemBAL;
using RenneLia.BaseDialogs;
using RenneLia.Common;
using RenneLia.CommonEntities;

namespace RenneLia.Forms.OtherForms
{
    /// <summary>
    /// List of the states of every country (WindowInstances.StateMasterList). Enter or a double
    /// click opens the state in frmStateMaster; Delete removes it through StateMasterBAL.
    /// </summary>
    public partial class frmStateMasterList : BaseListReportForm
    {
        private readonly StateMasterBAL stateMasterBAL;

        public frmStateMasterList()
            : base(false)
        {
            InitializeComponent();
            CanPrint = false;
            // Built once from the user, business and year in GlobalVariables, and reused for every
            // load and delete.
            stateMasterBAL = new StateMasterBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            ListViewObject.FullRowSelect = true;
            ListViewObject.DoubleClick += new EventHandler(ListViewObject_DoubleClick);
            ListViewObject.KeyDown += new KeyEventHandler(ListViewObject_KeyDown);
        }

        private void BindStateList()
        {
            ListViewObject.Items.Clear();
            // Columns are cleared along with the items, so rebinding on each enter does not add a
            // second set. Widths follow the form width: 1255 gives 418, 209 and 418.
            ListViewObject.Columns.Clear();
            ListViewObject.Columns.Add(new ColumnHeader { Text = "State", Name = "StateName", Width = this.Width / 3 });
            ListViewObject.Columns.Add(new ColumnHeader { Text = "Code", Name = "Code", Width = this.Width / 6 });
            ListViewObject.Columns.Add(new ColumnHeader { Text = "Country", Name = "Country", Width = this.Width / 3 });
            foreach (StateEntity state in stateMasterBAL.GetStates())
            {
                ListViewItem item = new ListViewItem(state.StateName) { Tag = state.StateId };
                item.SubItems.Add(state.Code);
                item.SubItems.Add(state.StateCountryName);
                ListViewObject.Items.Add(item);
            }
            // Selecting the first row gives Enter and Delete a target without a click.
            if (ListViewObject.Items.Count > 0)
                ListViewObject.Items[0].Selected = true;
            ListViewObject.Focus();
        }

        private void ListViewObject_DoubleClick(object sender, EventArgs e)
        {
            if (ListViewObject.SelectedItems.Count == 0)
                return;
            // The result of OpenWindow is cast to frmStateMaster, so StateMaster must open that
            // form; the Tag holds the int StateId set in BindStateList.
            var form = (frmStateMaster)WindowManager.OpenWindow(WindowManager.WindowInstances.StateMaster, true);
            form.LoadState((int)ListViewObject.SelectedItems[0].Tag);
        }

        private void ListViewObject_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return reuses the double-click path, including its empty-selection check.
                ListViewObject_DoubleClick(sender, e);
            }
            else if (e.KeyCode == Keys.Delete && ListViewObject.SelectedItems.Count > 0)
            {
                // A false result leaves the list as it is and shows the message instead.
                if (stateMasterBAL.DeleteState((int)ListViewObject.SelectedItems[0].Tag))
                    BindStateList();
                else
                    ShowMessage(ListViewObject, "State", "The state is in use and cannot be deleted.", MessageBoxIcon.Error);
            }
        }

        private void frmStateMasterList_Enter(object sender, EventArgs e)
        {
            // Reloaded on every enter so states added in the master form show up.
            BindStateList();
        }

        private void frmStateMasterList_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.StateMasterList);
        }
    }
}
