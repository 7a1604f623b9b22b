/*
 * Hosts a ctlAccountGroup control inside a BaseEntryForm and routes the form's search, list,
 * clear, delete and save commands to it. Searching uses the searchSingleEntry1 overlay: Search
 * shows and places it, BindSearch wires its events, the searching handler fills its list from
 * AccountGroupOperationsBAL, and the close handler loads the chosen group into the control. The
 * control's save and close events decide, through CloseAfterSave and DialogResult, whether the
 * form closes.
 */
namespace RenneLia.AccountForms
{
    using RenneLia.AccountControls;
    using RenneLia.BAL.Masters.AccountMastersBAL;
    using RenneLia.BaseDialogs;
    using RenneLia.CustomControls;
    using RenneLia.EventArguments;
    using RenneLia.Common;
    using RenneLia.Utility;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using RenneLia.Master.AccountMasterEntities;
    using RenneLia.Enums;

    public partial class frmAccountGroup : BaseEntryForm
    {
        /// <summary>
        /// Created in the constructor rather than in InitializeComponent, then docked to fill
        /// normalPanelMain.
        /// </summary>
        ctlAccountGroup ctlAccountGroup1;

        /// <summary>
        /// Built once from the GlobalVariables user, business and year ids; every search query goes
        /// through it.
        /// </summary>
        AccountGroupOperationsBAL accountGroupsOperations;

        public Guid ShowGroupUnderGroupId { get; set; }
        public frmAccountGroup()
        {
            this.InitializeComponent();
            this.ctlAccountGroup1 = new ctlAccountGroup();
            this.normalPanelMain.Controls.Add(ctlAccountGroup1);
            this.ctlAccountGroup1.Dock = DockStyle.Fill;
            this.accountGroupsOperations = new AccountGroupOperationsBAL(GlobalVariables.UserId,GlobalVariables.BusinessId,GlobalVariables.YearId);
            this.ctlAccountGroup1.ControlCloseEvent += ctlAccountGroup1_ControlCloseEvent;
            this.ctlAccountGroup1.SaveAccountEvent += ctlAccountGroup1_SaveAccountEvent;
        }

        /// <summary>
        /// After the control saves, the form takes on its dialog answer; with CloseAfterSave it
        /// closes, otherwise it clears the control for the next entry.
        /// </summary>
        void ctlAccountGroup1_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            DialogResult = e.DialogAnswer;
            if (this.CloseAfterSave)
            {
                this.Close();
            }
            else
                ctlAccountGroup1.ClearInput();
        }

        /// <summary>
        /// Copies the control's result into DialogResult before closing, so a caller that shows
        /// this form modally sees that result.
        /// </summary>
        void ctlAccountGroup1_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            this.DialogResult = e.Result;
            this.Close();
        }

        protected override void Search()
        {
            searchSingleEntry1.BringToFront();
            searchSingleEntry1.Visible=true;
            // Right-aligns the overlay with a 5 pixel margin; for example, a 1255-wide form and a
            // 300-wide overlay put its left edge at 950.
            searchSingleEntry1.Left = this.Width - searchSingleEntry1.Width - 5;
            searchSingleEntry1.Top = 77;
            searchSingleEntry1.SetFocus();
            // BindSearch removes and re-adds both handlers on every Search call, so each stays
            // attached once. FormClosed removes each handler.
            BindSearch();
            base.Search();
        }

        void BindSearch()
        {
            searchSingleEntry1.FormClosedCompleted -= searchSingleEntry1_FormClosedCompleted;
            searchSingleEntry1.SearchingEvent -= searchSingleEntry1_SearchingEvent;
            searchSingleEntry1.FormClosedCompleted+= new EventHandler<WindowCloseEventArgs>(searchSingleEntry1_FormClosedCompleted);
            searchSingleEntry1.SearchingEvent+= new EventHandler<SearchEventArgs>(searchSingleEntry1_SearchingEvent);
            // Only "Group Name" is offered, and the searching handler never reads the chosen
            // field, so every search is by group name.
            List<SearchField> list = new List<SearchField>();
            SearchField sf = new SearchField();
            sf.FieldName = "Group Name";
            list.Add(sf);
            searchSingleEntry1.SearchFields = list;
        }

        /// <summary>
        /// EqualTo, StartsWith and EndWith each map to their own BAL query, and any other operator
        /// falls back to a contains search. The list view is then rebuilt from empty: one column 50
        /// pixels narrower than the overlay, and one row per group showing its name, with the
        /// GroupId stored in Tag.
        /// </summary>
        void searchSingleEntry1_SearchingEvent(object sender, SearchEventArgs e)
        {
            string searchcontent= e.SearchValue.ToString();
            System.Collections.ObjectModel.ReadOnlyCollection<AccountGroupEntity> list;
            if (e.SearchOperator == SearchOperators.EqualTo)
            {
                list = this.accountGroupsOperations.GetAccountGroupsEqual(e.SearchValue.ToString());
            }
            else if (e.SearchOperator == SearchOperators.StartsWith)
            {
                list = this.accountGroupsOperations.GetAccountGroupsStartWith(e.SearchValue.ToString());
            }
            else if (e.SearchOperator == SearchOperators.EndWith)
            {
                list = this.accountGroupsOperations.GetAccountGroupsEndWith(e.SearchValue.ToString());
            }
            else
            {
                list = this.accountGroupsOperations.GetAccountGroupsContains(e.SearchValue.ToString());
            }
            this.searchSingleEntry1.SearchListView.Items.Clear();
            this.searchSingleEntry1.SearchListView.Columns.Clear();
            ColumnHeader ch1 = new ColumnHeader();
            ch1.Width = this.searchSingleEntry1.Width - 50;
            ch1.Text = "Group Name";
            this.searchSingleEntry1.SearchListView.Columns.Add(ch1);
            foreach (AccountGroupEntity c in list)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Text = c.GroupName;
                lvi.Tag = c.GroupId;
                this.searchSingleEntry1.SearchListView.Items.Add(lvi);
            }
        }

        void searchSingleEntry1_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // A group is loaded only on an OK close with a selected id, and that id is parsed into
            // a Guid through its string form. In every case focus returns to the entry control and
            // the overlay is hidden.
            if (e.Id != null && e.Result == System.Windows.Forms.DialogResult.OK)
            {
                Guid gid = Guid.Parse(e.Id.Id.ToString());
                this.ctlAccountGroup1.LoadExistingGroup(gid);
            }
            this.ctlAccountGroup1.Focus();
            this.searchSingleEntry1.Visible = false;
        }

        private void frmAccountGroup_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the closing to WindowManager, then detaches both search handlers so the
            // overlay no longer calls into this form.
            RenneLia.WindowManager.WindowClosed(WindowManager.WindowInstances.Account_Group);
            this.searchSingleEntry1.FormClosedCompleted -= searchSingleEntry1_FormClosedCompleted;
            this.searchSingleEntry1.SearchingEvent -= searchSingleEntry1_SearchingEvent;
        }

        private void frmAccountGroup_Load(object sender, EventArgs e)
        {
        }

        protected override void List()
        {
            RenneLia.WindowManager.OpenWindow(WindowManager.WindowInstances.Account_Group_List, true, true, null, false);
            base.List();
        }

        /// <summary>
        /// Loads a stored group by id into the control without going through the search overlay.
        /// </summary>
        public void LoadExistingGroup(Guid groupId)
        {
            this.ctlAccountGroup1.LoadExistingGroup(groupId);
        }

        protected override void ClearInput()
        {
            this.ctlAccountGroup1.ClearInput();
            // Resetting CloseAfterSave here means a later save keeps the form open unless the flag
            // is set again.
            this.CloseAfterSave = false;
            base.ClearInput();
        }

        protected override void AfterSave()
        {
            if (CloseAfterSave)
            {
                this.Close();
            }
            base.AfterSave();
        }

        protected override void Delete()
        {
            this.ctlAccountGroup1.Delete();
            base.Delete();
        }

        private void frmAccountGroup_Enter(object sender, EventArgs e)
        {
            ctlAccountGroup1.Focus();
        }

        private void tsbNewGroup_Click(object sender, EventArgs e)
        {
            // Unlike ClearInput, this leaves CloseAfterSave and the base form's clearing
            // untouched.
            ctlAccountGroup1.ClearInput();
        }
    }
}
