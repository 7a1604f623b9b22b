/*
 * Hosts an account-entry control inside a base entry form and connects the form's toolbar, search
 * panel and base-form actions to that control. The account type passed to the constructor drives
 * most behaviour: the window title, which toolbar buttons are disabled, which window-manager
 * instance is released on close, and which accounts the list and search return. Save and close
 * events raised by the control are handed to this form's own subscribers, and the form then closes
 * or clears. Clear, save, delete and print each run on the control first and then in the base
 * form. The debtor/creditor conversion only changes the type and group held by the control; the
 * change is not stored until the user saves.
 */
using RenneLia.Enums;
using RenneLia.Master.AccountMasterEntities;
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace RenneLia.AccountForms
{
    public partial class frmAccount : RenneLia.BaseForm.BaseEntryFormWrapper
    {
        /// <summary>
        /// Created in code rather than by the designer, so it is only present once the constructor
        /// has run outside design mode.
        /// </summary>
        RenneLia.AccountControls.ctlAccount ctlAccount1;

        public Guid GroupId { get; set; }

        public event EventHandler<RenneLia.EventArguments.WindowCloseEventArgs> ControlCloseEvent;
        public event EventHandler<RenneLia.EventArguments.SaveEventArgs> SaveAccountEvent;

        public frmAccount()
        {
            InitializeComponent();

            // The control is built only at run time, so the designer never has to construct it.
            // CanPrint is set to false here, which replaces the true value set by
            // InitializeComponent. The conversion button starts hidden and is shown only by the
            // typed constructor.
            if (!DesignMode)
            {
                CanPrint = false;
                ctlAccount1 = new RenneLia.AccountControls.ctlAccount();
                this.panelMain.Controls.Add(ctlAccount1);
                ctlAccount1.Dock = DockStyle.Fill;
                ctlAccount1.TabIndex = 0;
                this.OnCloning += new EventHandler<EventArgs>(FrmAccount_OnCloning);
                tsbConvertDebtorCreditors.Visible = false;
            }
        }

        /// <summary>
        /// Runs the parameterless constructor first, so ctlAccount1 already exists here. Only this
        /// constructor subscribes to the control's save and close events; a form built with the
        /// parameterless constructor does not forward them.
        /// </summary>
        public frmAccount(Enums.AccountTypeEnum accountType) : this()
        {
            ctlAccount1.SelectedAccountType = accountType;
            ctlAccount1.ControlCloseEvent += new EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(ctlAccount1_ControlCloseEvent);
            ctlAccount1.SaveAccountEvent += new EventHandler<RenneLia.EventArguments.SaveEventArgs>(ctlAccount1_SaveAccountEvent);
            // Conversion only swaps Debtors and Creditors, so the button appears only for those
            // two types.
            tsbConvertDebtorCreditors.Visible = (accountType == AccountTypeEnum.Debtors || accountType == AccountTypeEnum.Creditors);
        }

        public void SetDefaultGroup(AccountGroupSystemIdEnum groupEnums)
        {
            this.ctlAccount1.SetDefaultGroup(groupEnums);
        }

        void FrmAccount_OnCloning(object sender, EventArgs e)
        {
            this.ctlAccount1.Cloning();
        }

        /// <summary>
        /// DialogResult is copied from the control before outside subscribers run, so they can
        /// already read it. CloseAfterSave, from the base form, decides whether the form closes or
        /// stays open with a cleared entry for the next account.
        /// </summary>
        void ctlAccount1_SaveAccountEvent(object sender, RenneLia.EventArguments.SaveEventArgs e)
        {
            this.DialogResult = e.DialogAnswer;

            if (SaveAccountEvent != null)
            {
                SaveAccountEvent(sender, e);
            }

            if (this.CloseAfterSave)
            {
                this.Close();
            }
            else
            {
                ClearInput();
            }
        }

        /// <summary>
        /// Unlike a save, a close request from the control always closes the form after forwarding
        /// its result.
        /// </summary>
        void ctlAccount1_ControlCloseEvent(object sender, RenneLia.EventArguments.WindowCloseEventArgs e)
        {
            this.DialogResult = e.Result;

            if (ControlCloseEvent != null)
            {
                ControlCloseEvent(sender, e);
            }

            this.Close();
        }

        public void LoadAccount(Guid accountId)
        {
            ctlAccount1.LoadAccount(accountId);
        }

        protected override void List()
        {
            // The list window is filtered by the current account type and given this form's title
            // as its caption.
            RenneLia.ReportForms.frmAccountList listForm = (RenneLia.ReportForms.frmAccountList)WindowManager.OpenWindow(WindowManager.WindowInstances.Account_List, true, false, null, false);
            listForm.LoadAccounts(ctlAccount1.SelectedAccountType, this.Title);
            base.List();
        }

        /// <summary>
        /// Releases the window-manager slot matching the account type, so that window can be opened
        /// again. Any type not listed releases no slot. Removing the control handlers is harmless
        /// for forms that never added them, because removing a delegate that is not attached does
        /// nothing.
        /// </summary>
        private void frmAccount_FormClosed(object sender, FormClosedEventArgs e)
        {
            switch (ctlAccount1.SelectedAccountType)
            {
                case RenneLia.Enums.AccountTypeEnum.Other:
                    WindowManager.WindowClosed(WindowManager.WindowInstances.Other_Accounts);
                    break;
                case RenneLia.Enums.AccountTypeEnum.Debtors:
                    WindowManager.WindowClosed(WindowManager.WindowInstances.Sundry_Debtors);
                    break;
                case RenneLia.Enums.AccountTypeEnum.Creditors:
                    WindowManager.WindowClosed(WindowManager.WindowInstances.Sundry_Creditors);
                    break;
                case RenneLia.Enums.AccountTypeEnum.Transporter:
                    WindowManager.WindowClosed(WindowManager.WindowInstances.TransporterMaster);
                    break;
                case RenneLia.Enums.AccountTypeEnum.Bank:
                    WindowManager.WindowClosed(WindowManager.WindowInstances.Bank_Account);
                    break;
            }

            ctlAccount1.ControlCloseEvent -= new EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(ctlAccount1_ControlCloseEvent);
            ctlAccount1.SaveAccountEvent -= new EventHandler<RenneLia.EventArguments.SaveEventArgs>(ctlAccount1_SaveAccountEvent);
        }

        /// <summary>
        /// Runs each time the form becomes active, so the title and button states always match the
        /// control's current account type, including after a conversion.
        /// </summary>
        private void frmAccount_Enter(object sender, EventArgs e)
        {
            SetTitle();
        }

        /// <summary>
        /// Disables the toolbar button that would open this same account type again. The
        /// Transporter case disables the Sundry Creditors button.
        /// </summary>
        private void SetTitle()
        {
            switch (ctlAccount1.SelectedAccountType)
            {
                case AccountTypeEnum.Other:
                    Title = "Account";
                    tsbOtherAccounts.Enabled = false;
                    break;
                case AccountTypeEnum.Debtors:
                    Title = "Sundry Debtors (Buyers)";
                    tsbSundryDebtors.Enabled = false;
                    break;
                case AccountTypeEnum.Creditors:
                    Title = "Sundry Creditors (Suppliers)";
                    tsbSundryCreditors.Enabled = false;
                    break;
                case AccountTypeEnum.Transporter:
                    Title = "Transporter";
                    tsbSundryCreditors.Enabled = false;
                    break;
                case AccountTypeEnum.Bank:
                    Title = "Bank Account";
                    tsbBankAccounts.Enabled = false;
                    break;
            }

            // Any type other than Debtors gets the "To Sundry Debtor" text, but the button is
            // visible only for Debtors and Creditors.
            tsbConvertDebtorCreditors.Text = ctlAccount1.SelectedAccountType == AccountTypeEnum.Debtors ? "Convert To Sundry Creditor" : "Convert To Sundry Debtor";

            this.Text = Title;
            this.ctlAccount1.Focus();
        }

        protected override void ClearInput()
        {
            ctlAccount1.ClearInput();
            base.ClearInput();
        }

        /// <summary>
        /// The control performs the actual save inside the base form's after-save step, before the
        /// base form's own handling.
        /// </summary>
        protected override void AfterSave()
        {
            ctlAccount1.Save();
            base.AfterSave();
        }

        protected override void Delete()
        {
            ctlAccount1.Delete();
            base.Delete();
        }

        protected override void Print()
        {
            ctlAccount1.Print();
            base.Print();
        }

        /// <summary>
        /// BindSearch runs on every search and removes both search handlers before adding them,
        /// so each stays attached once.
        /// </summary>
        protected override void Search()
        {
            this.BindSearch();
            searchSingleEntry1.BringToFront();
            searchSingleEntry1.Visible = true;
            // Keeps the search panel 5 pixels inside the right edge of the form, whatever the
            // form's current width.
            searchSingleEntry1.Left = base.Width - searchSingleEntry1.Width - 5;
            searchSingleEntry1.Top = 77; ;
            searchSingleEntry1.SetFocus();
            base.Search();
        }

        private void BindSearch()
        {
            searchSingleEntry1.FormClosedCompleted -= new EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(searchSingleEntry1_FormClosedCompleted);
            searchSingleEntry1.SearchingEvent -= new EventHandler<RenneLia.EventArguments.SearchEventArgs>(searchSingleEntry1_SearchingEvent);
            searchSingleEntry1.FormClosedCompleted += new EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(searchSingleEntry1_FormClosedCompleted);
            searchSingleEntry1.SearchingEvent += new EventHandler<RenneLia.EventArguments.SearchEventArgs>(searchSingleEntry1_SearchingEvent);

            // Declares one search field, Account Name, as the only field the search panel offers.
            System.Collections.Generic.List<RenneLia.CustomControls.SearchField> fieldList = new System.Collections.Generic.List<RenneLia.CustomControls.SearchField>();
            RenneLia.CustomControls.SearchField field = new RenneLia.CustomControls.SearchField();
            field.FieldName = "Account Name";
            fieldList.Add(field);
            searchSingleEntry1.SearchFields = fieldList;
        }

        /// <summary>
        /// Each search queries the business layer again, using the current user, business and year,
        /// and limited to the control's current account type.
        /// </summary>
        private void searchSingleEntry1_SearchingEvent(object sender, RenneLia.EventArguments.SearchEventArgs e)
        {
            string searchValue = e.SearchValue.ToString();

            RenneLia.BAL.Masters.AccountMastersBAL.AccountOperationsBAL bal = new RenneLia.BAL.Masters.AccountMastersBAL.AccountOperationsBAL(RenneLia.Common.GlobalVariables.UserId, Common.GlobalVariables.BusinessId, RenneLia.Common.GlobalVariables.YearId);
            ReadOnlyCollection<AccountEntity> entityList;
            switch (e.SearchOperator)
            {
                case Enums.SearchOperators.Begining:
                    entityList = bal.GetAccountsStartWith(ctlAccount1.SelectedAccountType, e.SearchValue.ToString());
                    break;
                case Enums.SearchOperators.Ending:
                    entityList = bal.GetAccountsEndWith(ctlAccount1.SelectedAccountType, e.SearchValue.ToString());
                    break;
                case Enums.SearchOperators.Any:
                    entityList = bal.GetAccountsContains(ctlAccount1.SelectedAccountType, e.SearchValue.ToString());
                    break;
                case Enums.SearchOperators.Exact:
                    entityList = bal.GetAccountsEqual(ctlAccount1.SelectedAccountType, e.SearchValue.ToString());
                    break;
                // Any operator not matched above falls back to a starts-with match.
                default:
                    entityList = bal.GetAccountsStartWith(ctlAccount1.SelectedAccountType, e.SearchValue.ToString());
                    break;
            }
            // Items and columns are both rebuilt on every search, so results from an earlier
            // search never remain in the list.
            this.searchSingleEntry1.SearchListView.Items.Clear();
            this.searchSingleEntry1.SearchListView.Columns.Clear();

            System.Windows.Forms.ColumnHeader d = new System.Windows.Forms.ColumnHeader();
            // Each of the two columns takes half the panel width less 50 pixels; for a 600-pixel
            // panel that gives 250 pixels per column.
            d.Width = searchSingleEntry1.Width / 2 - 50;
            d.Text = "Account Name";
            searchSingleEntry1.SearchListView.Columns.Add(d);

            d = new System.Windows.Forms.ColumnHeader();
            d.Width = searchSingleEntry1.Width / 2 - 50;
            d.Text = "Group Name";
            searchSingleEntry1.SearchListView.Columns.Add(d);

            foreach (AccountEntity item in entityList)
            {
                System.Windows.Forms.ListViewItem listItem = new System.Windows.Forms.ListViewItem();
                listItem.Text = item.AccountName;
                // The Tag holds the account's AccountId, and the group name goes in the second
                // column.
                listItem.Tag = item.AccountId;
                listItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = item.AccountGroup.GroupName });
                this.searchSingleEntry1.SearchListView.Items.Add(listItem);
            }
        }

        /// <summary>
        /// An account is loaded only when the panel closes with OK and an id; otherwise only the
        /// panel is hidden. The id is turned into a string and then parsed, so any value that is
        /// not in Guid form throws here.
        /// </summary>
        private void searchSingleEntry1_FormClosedCompleted(object sender, RenneLia.EventArguments.WindowCloseEventArgs e)
        {
            if (e.Id != null && e.Result == System.Windows.Forms.DialogResult.OK)
            {
                Guid id = Guid.Parse(e.Id.Id.ToString());
                ctlAccount1.LoadAccount(id);
            }
            ctlAccount1.Focus();
            searchSingleEntry1.Visible = false;
        }

        /// <summary>
        /// Holds the group form that was opened last, so its close handler can detach itself from
        /// that same instance.
        /// </summary>
        frmAccountGroup groupForm;
        private void tsbAccountGroup_Click(object sender, EventArgs e)
        {
            groupForm = (frmAccountGroup)WindowManager.OpenWindow(WindowManager.WindowInstances.Account_Group, true, false, null, false);
            groupForm.FormClosedCompleted += new EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(groupForm_FormClosedCompleted);
        }

        private void groupForm_FormClosedCompleted(object sender, RenneLia.EventArguments.WindowCloseEventArgs e)
        {
            groupForm.FormClosedCompleted -= new EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(groupForm_FormClosedCompleted);
            // Groups are reloaded after OK or Yes, so groups added or edited in the group form
            // show up in the account control.
            if (e.Result == DialogResult.OK || e.Result == DialogResult.Yes)
            {
                ctlAccount1.LoadGroups();
            }
        }

        private void tsbNewAccount_Click(object sender, EventArgs e)
        {
            ctlAccount1.ClearInput();
        }

        private void tsbSundryDebtors_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Sundry_Debtors, true, false, null, false);
        }

        private void tsbSundryCreditors_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Sundry_Creditors, true, false, null, false); ;
        }

        private void tsbBankAccounts_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Bank_Account, true, false, null, false);
        }

        private void tsbOtherAccounts_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Other_Accounts, true, false, null, false);
        }

        private void tsbBulkUpdateTaxNumber_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.BulkUpdateTaxNumber, true, false, null, false);
        }

        /// <summary>
        /// The guard covers both a null Id and one whose string form is empty. The type and default
        /// group change only in the control. Saving stores the change, which the message asks the
        /// user to do.
        /// </summary>
        private void tsbConvertDebtorCreditors_Click(object sender, EventArgs e)
        {
            if (this.ctlAccount1.Id == null || string.IsNullOrEmpty(Convert.ToString(this.ctlAccount1.Id)))
            {
                this.ShowMessage("Select an account to convert");
                return;
            }
            if (ctlAccount1.SelectedAccountType == AccountTypeEnum.Creditors)
            {
                ctlAccount1.SelectedAccountType = AccountTypeEnum.Debtors;
                ctlAccount1.SetDefaultGroup(AccountGroupSystemIdEnum.SundryDebtors);
            }
            else if (ctlAccount1.SelectedAccountType == AccountTypeEnum.Debtors)
            {
                ctlAccount1.SelectedAccountType = AccountTypeEnum.Creditors;
                ctlAccount1.SetDefaultGroup(AccountGroupSystemIdEnum.SundryCreditors);
            }
            // Refreshing the title also flips the button text before it is put into the message.
            SetTitle();
            this.ShowMessage("Click on save " + tsbConvertDebtorCreditors.Text);
        }

        private void tsbBulkUpdateOpening_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.MultipleAccount, true, false, null, false);
        }
    }
}
