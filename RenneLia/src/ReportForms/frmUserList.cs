/*
 * Lists the users of the current business in a plain list view and opens the edit or permissions
 * window for the selected user. BindUserList rebuilds the columns and rows each time the form is
 * entered, and again after the edit window closes with OK. Each row's Tag holds the user's UId,
 * which both actions turn back into a Guid to tell the other window which user to load. Pressing
 * Return on the list and double-clicking share one handler.
 */
using System;
using System.Windows.Forms;


using BrightIdeasSoftware;

using RenneLia;
using RenneLia.BAL.UserBAL;
using RenneLia.Master.UserEntities;
using RenneLia.CoreControls.UserControls;
using RenneLia.Common;



using UserManagementForms = RenneLia.UserManagementForms;
using RenneLia.CoreControls.ReportControls;
using RenneLia.Forms.ReportForms.CustomReports;
using RenneLia.Forms.UserForms;
using RenneLia.BaseDialogs;
namespace RenneLia.ReportForms
{
    public partial class frmUserList : BaseListReportForm 
    {

        private UserManagementForms.frmManageUser user;
        /// <summary>
        /// Created once in the constructor with the session's user, business and year, then reused
        /// by every rebind.
        /// </summary>
        private UserOperationsBAL userOperations;
       private ListViewItem listViewItemSelected;


        public frmUserList()
            : base(false)
        {
            InitializeComponent();
            CanPrint = true;
            userOperations = new UserOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            ListViewObject.DoubleClick += new EventHandler(ListViewObject_DoubleClick);
            ListViewObject.KeyDown+=new KeyEventHandler(ListViewObject_KeyDown);
        }

        private void ListViewObject_KeyDown(object sender, KeyEventArgs e)
        {
            // Return is routed to the double-click handler so the keyboard opens the same edit
            // window as the mouse.
            if (e.KeyCode == Keys.Return)
            {
               this.ListViewObject_DoubleClick(sender, e);
            }
        }

        private void ListViewObject_DoubleClick(object sender, EventArgs e)
        {
            if (ListViewObject.SelectedItems != null && ListViewObject.SelectedItems.Count > 0)
            {
                // With several rows selected, only the first is used.
                this.listViewItemSelected = ListViewObject.SelectedItems[0];
                // The Tag was set from UId in BindUserList; parsing its string form gives back the
                // Guid, and Guid.Parse throws FormatException if that text is not a Guid.
                Guid id=Guid.Parse(listViewItemSelected.Tag.ToString());
                user = (UserManagementForms.frmManageUser)WindowManager.OpenWindow(WindowManager.WindowInstances.Manage_User);
                user.LoadUser(id, true);
                // The handler is attached on each open and removes itself on close, so repeated
                // opens do not accumulate handlers.
                user.FormClosedCompleted+=new EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(user_FormClosedCompleted);
            }
        }

        private void user_FormClosedCompleted(object sender, RenneLia.EventArguments.WindowCloseEventArgs e)
        {
            // A new delegate over the same method and target compares equal, so this removes the
            // subscription made when the window opened.
            user.FormClosedCompleted -= new EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(user_FormClosedCompleted);
            // Only an OK result reloads the list; any other result leaves it unchanged.
            if (e.Result == DialogResult.OK)
            {
                BindUserList();
            }
        }
        private void BindUserList()
        {
            // Columns are cleared as well as rows, so repeated calls do not stack duplicate
            // headers.
            ListViewObject.Items.Clear();
            ListViewObject.Columns.Clear();
            // Each column gets a quarter of the form width by integer division, and the last one
            // 20 less. At a width of 1924 that gives 481, 481, 481 and 461.
            ColumnHeader header = new ColumnHeader()
            {
                Text = "Name",
                Name = "Name",
                Width = this.Width / 4

            }; ;
            ListViewObject.Columns.Add(header);
            header = new ColumnHeader()
            {
                Text = "Login Id",
                Name = "LoginId",
                Width = this.Width / 4

            }; ;
            ListViewObject.Columns.Add(header);
            header = new ColumnHeader()
            {
                Text = "Email",
                Name = "Email",
                Width = this.Width / 4

            }; ;
            ListViewObject.Columns.Add(header);

            header = new ColumnHeader()
            {
                Text = "Is Active",
                Name = "IsActive",
                Width = this.Width / 4 - 20

            }; ;
            ListViewObject.Columns.Add(header);


            ListViewItem item;

            // Sub-items are added in column order: login id, email, then IsActive as "True" or
            // "False" text.
            foreach (UserEntity user in userOperations.GetAllUsersByBusinessId(GlobalVariables.BusinessId))
            {
                item = new ListViewItem();
                item.Tag = user.UId;
                item.Text = string.Format("{0} {1}", user.FirstName, user.LastName);
                item.SubItems.Add(user.LoginId);
                item.SubItems.Add(user.EmailId);
                item.SubItems.Add(user.IsActive.ToString());

                ListViewObject.Items.Add(item);
            }
            // The first row is selected when any exist, so Return or the permissions button work
            // without a click.
            if (ListViewObject.Items.Count > 0)
            {
                ListViewObject.Items[0].Selected = true;
            }
            ListViewObject.Focus();
        }

        private void frmUserList_Enter(object sender, EventArgs e)
        {
              
                // The list is re-read from the business layer on every Enter event, not only once.
                BindUserList();
           
        }

        private void frmUserList_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.User_List);
        }

        public override void Print()
        {
            // The report builder preview is opened on the user report id before base.Print runs.
            frmBuilderReportsPreview reports = (frmBuilderReportsPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.ReportBuilderPreview);
            reports.LoadControls((int)ReportNameEnum.UserReports);
            base.Print();
        }

        private void tsbPermissions_Click(object sender, EventArgs e)
        {
            // Without a selection nothing happens; otherwise the first selected user's id goes to
            // the permissions window.
            if (ListViewObject.SelectedItems != null && ListViewObject.SelectedItems.Count > 0)
            {
                frmManagePermissions frmpermissions = (frmManagePermissions)WindowManager.OpenWindow(WindowManager.WindowInstances.ManageUserPermissions);
                frmpermissions.BindData(Guid.Parse(ListViewObject.SelectedItems[0].Tag.ToString()));
            }
        }

       
    }
}
