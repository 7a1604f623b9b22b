/*
 * Lists the accounts of one account type in the base form's list view, and lets the user edit,
 * print, delete or merge them. LoadAccounts records the type and starts the base background
 * worker. The DoWork handler fetches the rows into lstAccounts, and the completion handler
 * rebuilds the columns and rows from them; each handler detaches itself after one run.
 * Double-click or Return opens an edit form for the selected row, and when that form closes with
 * OK the row's cells are refreshed from a fresh fetch. Print and merge work from lstAccounts and
 * delete works from the list rows, so all three act on what the last load produced.
 */
using RenneLia;
using RenneLia.AccountControls;
using RenneLia.AccountForms;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.UserControls;
using RenneLia.EventArguments;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.BaseDialogs;
using RenneLia.Reports.Entities.ListReportEntity;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;


namespace RenneLia.ReportForms
{
    public partial class frmAccountList : BaseListReportForm
    {

        /// <summary>
        /// Rows from the last background fetch; null until the first DoWork run, and read by the
        /// completion handler, Print and the merge popup.
        /// </summary>
        ReadOnlyCollection<AccountListReportEntity> lstAccounts;
        /// <summary>
        /// Set by LoadAccounts; decides which fetch runs and whether the City, GSTIN/Tax# and
        /// Dealer Type columns appear.
        /// </summary>
        AccountTypeEnum accountType;
        /// <summary>
        /// The row and the edit form being edited are kept in fields so that the close handler can
        /// find and update the same row.
        /// </summary>
        ListViewItem listViewItemSelected;
        frmAccount frm;
        /// <summary>
        /// Created on the first merge click and reused afterwards, so its event handlers are
        /// attached only once.
        /// </summary>
        ctlMergeAccount mergerAccountControl;

        public frmAccountList()
            : base(false)
        {
            this.InitializeComponent();

            // The list view comes from the base form; these two handlers make double-click and
            // Return open the edit form.
            this.ListViewObject.DoubleClick += ListViewObject_DoubleClick;
            this.ListViewObject.KeyDown += ListViewObject_KeyDown;
        }
        private void ListViewObject_KeyDown(object sender, KeyEventArgs e)
        {
            // Return goes through the double-click path, so the keyboard opens the same edit form.
            if (e.KeyCode == Keys.Return)
            {
                ListViewObject_DoubleClick(sender, e);
            }
        }
        private void ListViewObject_DoubleClick(object sender, EventArgs e)
        {
            // Nothing happens without a selection; with several rows selected, only the first is
            // edited.
            if (ListViewObject.Items.Count > 0 && ListViewObject.SelectedItems.Count > 0)
            {
                listViewItemSelected = ListViewObject.SelectedItems[0];
                // Tag holds the AccountId stored when the row was built, so parsing its text gives
                // back the Guid.
                Guid tag = Guid.Parse(listViewItemSelected.Tag.ToString());
                frm = WindowManager.GetAccountAlterInstanceByType(accountType, tag);
                frm.CloseAfterSave = true;
                // The handler detaches itself when the form closes, so each open adds exactly one
                // subscription.
                frm.FormClosedCompleted += frm_AccountFormClosedCompleted;
            }
        }
        void frm_AccountFormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            frm.FormClosedCompleted -= frm_AccountFormClosedCompleted;
            // Only a close with OK refreshes the row; any other result leaves it as it was.
            if (e.Result == DialogResult.OK)
            {
                AccountEntity account = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetAccount(Guid.Parse(listViewItemSelected.Tag.ToString()), false, true, true, true, true);
                if (account != null)
                {
                    listViewItemSelected.Text = account.AccountName;
                    listViewItemSelected.SubItems[1].Text = account.Alias;
                    // Name and alias are updated even when there is no year mapping; the balance,
                    // date and group cells change only when a mapping exists, and only the first
                    // mapping is used.
                    if (account.AccountFinancialYearMappings != null && account.AccountFinancialYearMappings.Count > 0)
                    {
                        AccountFinancialYearMappingEntity accountFinancialMapping = account.AccountFinancialYearMappings.FirstOrDefault();
                        // Shows the credit when it is above zero, otherwise the debit: credit 0
                        // and debit 500 gives 500 Dr, credit 200 gives 200 Cr. SubItems 1 to 5
                        // line up with the Alias through Under Group columns built on load.
                        listViewItemSelected.SubItems[2].Text = (accountFinancialMapping.OpeningBalanceCredit > 0 ? accountFinancialMapping.OpeningBalanceCredit : accountFinancialMapping.OpeningBalanceDebit).Value.ToString(SettingVariables.Business.AmountFormat);
                        listViewItemSelected.SubItems[3].Text = accountFinancialMapping.OpeningBalanceCredit > 0 ? "Cr" : "Dr";
                        listViewItemSelected.SubItems[4].Text = accountFinancialMapping.OpeningDate.ToString(SettingVariables.Business.DateFormat);
                        listViewItemSelected.SubItems[5].Text = account.AccountGroup.GroupName;
                    }
                }
            }
        }
        public void LoadAccounts(AccountTypeEnum accountTypeEnum, string title)
        {
            // The form title becomes the enum member's name.
            this.Title = accountTypeEnum.ToString();
            this.accountType = accountTypeEnum;
            // Progress runs 10 here, 70 when the fetch completes, and 100 once the rows are bound.
            base.SetProgress(string.Empty, 10);
            // Both handlers remove themselves after one run, so each call wires exactly one fetch
            // and one bind.
            this.DoWorkEventArgs += frmAccountList_DoWorkEventArgs;
            base.RunWorkerCompletedEventArgs += frmAccountList_RunWorkerCompletedEventArgs;
            base.RunWorkerAsync();
        }
        void frmAccountList_RunWorkerCompletedEventArgs(object sender, RunWorkerCompletedEventArgs e)
        {

            base.RunWorkerCompletedEventArgs -= frmAccountList_RunWorkerCompletedEventArgs;
            // On error nothing is rebound and progress stays at its earlier value.
            if (e.Error == null)
            {
                base.SetProgress(string.Empty, 70);
                if (this.lstAccounts != null)
                {
                    // Columns are rebuilt on every load because their count depends on the account
                    // type: 6 for Others, 9 for every other type.
                    ListViewObject.Items.Clear();
                    // bind result to list view
                    ListViewObject.Columns.Clear();
                    // For Others the name column takes a third of the form width, e.g. 1255 / 3 =
                    // 418 pixels at the designer size; other types get a fixed 250.
                    ColumnHeader column = new ColumnHeader { Text = "Account Name", Name = "AccountName", Width = this.accountType == AccountTypeEnum.Others ? (this.Width / 3) : 250};
                    column.Tag = 7;
                    this.ListViewObject.Columns.Add(column);
                    column = new ColumnHeader { Text = "Alias", Name = "Alias", Width = 100 };
                    column.Tag = 3;
                    this.ListViewObject.Columns.Add(column);
                    column = new ColumnHeader { Text = "Opening Balance", Name = "OpeningBalance", Width = 140, TextAlign = HorizontalAlignment.Right };
                    column.Tag = 4; ;
                    this.ListViewObject.Columns.Add(column);
                    column = new ColumnHeader { Text = "Dr/Cr", Name = "DrCr", Width = 50 };
                    column.Tag = 2;
                    this.ListViewObject.Columns.Add(column);
                    column = new ColumnHeader { Text = "Opening Date", Name = "OpeningDate", Width = 120 }; ;
                    column.Tag = 3;
                    this.ListViewObject.Columns.Add(column);
                    column = new ColumnHeader { Text = "Under Group", Name = "UnderGroup", Width = 200 };
                    column.Tag = 6;
                    this.ListViewObject.Columns.Add(column);
                    if (this.accountType != AccountTypeEnum.Others)
                    {
                        column = new ColumnHeader { Text = "City", Name = "City", Width = 120 }; ;
                        this.ListViewObject.Columns.Add(column);
                        column = new ColumnHeader { Text = "GSTIN/Tax#", Name = "TaxNumber", Width = 120 }; ;
                        this.ListViewObject.Columns.Add(column);
                        column = new ColumnHeader { Text = "Dealer Type", Name = "DealerType", Width = 150 }; ;
                        this.ListViewObject.Columns.Add(column);
                    }
                    ListViewItem item;
                    // Sub-items are added in column order, and the extra three are added under the
                    // same condition as their columns, so each row's cell count matches the
                    // headers.
                    foreach (AccountListReportEntity account in lstAccounts)
                    {
                        item = new ListViewItem();
                        item.Tag = account.AccountId;
                        item.Text = account.AccountName;
                        item.SubItems.Add(account.Alias);
                        item.SubItems.Add(account.AccountOpeningAmount.ToString(SettingVariables.Business.AmountFormat));
                        item.SubItems.Add(account.AccountOpeningType);
                        item.SubItems.Add(account.AccountOpeningDate.ToString(SettingVariables.Business.DateFormat));
                        item.SubItems.Add(account.GroupName);
                        if (this.accountType != AccountTypeEnum.Others)
                        {
                            item.SubItems.Add(account.City);
                            item.SubItems.Add(account.VATLSTGSTIN);
                            // A DealerTypeId is shown as its DealerTaxTypeEnum member name, and as
                            // blank when null.
                            item.SubItems.Add(account.DealerTypeId.HasValue?  ((DealerTaxTypeEnum)account.DealerTypeId.Value).ToString() : string.Empty);
                        }

                        ListViewObject.Items.Add(item);
                    }
                    if (ListViewObject.Items.Count > 0)
                    {
                        // Selecting the first row lets Return open it right after the focus call
                        // below.
                        ListViewObject.Items[0].Selected = true;
                    }
                }
                base.SetProgress(string.Empty, 100);
                ListViewObject.Focus();
            }
        }

        void frmAccountList_DoWorkEventArgs(object sender, DoWorkEventArgs e)
        {
            this.DoWorkEventArgs -= frmAccountList_DoWorkEventArgs;
            // Others use their own fetch; any other type passes its numeric enum value as a short.
            if (accountType == AccountTypeEnum.Others)
                lstAccounts = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetAllOtherAccounts(false, true, true, true);
            else
                lstAccounts = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetAllAccountByAccountType((short)accountType);
        }

        void frmAccountList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Tells WindowManager that the Account_List window has closed.
            WindowManager.WindowClosed(WindowManager.WindowInstances.Account_List);
        }
        public override void Print()
        {
            // While lstAccounts is null no report is opened, though base.Print still runs.
            if (lstAccounts != null)
            {
                // The report gets the whole fetched list, not only checked or selected rows, and
                // it includes address and state fields that the list view does not show.
                List<AccountListEntity> list = lstAccounts.Select(s => new AccountListEntity
                {
                    AccountId = s.AccountId,
                    AccountGroup = s.GroupName,
                    AccountName = s.AccountName,
                    Address = s.Address1,
                    City = s.City,
                    State = s.State,
                    OpeningAmount = s.AccountOpeningAmount,
                    OpeningDate = s.AccountOpeningDate,
                    OpeningType = s.AccountOpeningType
                }).ToList();
                frmReportPreview rptPreview = (frmReportPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.ReportPreview, true, true, null, false);
                // The report file is looked up in a ReportFiles folder next to the executable.
                string rptPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ReportFiles");
                rptPath = Path.Combine(rptPath, "rptAccountList.rdlc");
                List<ReportDataSource> dataSources = new List<ReportDataSource>();
                // The data source name must match the dataset name defined in the rdlc report, or
                // the viewer cannot bind the rows.
                dataSources.Add(new ReportDataSource("DataSetAccountList", list));
                rptPreview.ReportData(this.Title, rptPath, dataSources, null);
            }
            base.Print();
        }
        private void frmAccountList_Enter(object sender, EventArgs e)
        {
            // From the menu no account screen sets the type, so once the opening call has returned
            // the list shows the other accounts, the menu's first account screen; F4 has set its own by then.
            BeginInvoke((Action)(() =>
            {
                // The field stays 0 until LoadAccounts assigns a type.
                if (accountType == 0)
                    LoadAccounts(AccountTypeEnum.Others, this.Title);
            }));
        }

        private void tsbMark_Click(object sender, EventArgs e)
        {
            // Shows or hides the check boxes whose Checked state Delete Marked reads.
            ListViewObject.CheckBoxes = !ListViewObject.CheckBoxes;
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            if (ListViewObject.Items.Count > 0)
            {

                int success = 0;
                int total = 0;
                AccountOperationsBAL accountOperationsBAL = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                // Every checked row adds to total whether or not its delete succeeds; only a
                // DeleteSuccess status adds to success.
                for (int i = 0; i < ListViewObject.Items.Count; i++)
                {
                    if (ListViewObject.Items[i].Checked == true)
                    {
                        total = total + 1;
                        Guid accountId = Guid.Parse(ListViewObject.Items[i].Tag.ToString());
                        if (accountOperationsBAL.DeleteAccount(accountId).Status == RenneLia.Common.DeleteOperations.DeleteResult.DeleteState.DeleteSuccess)
                            success = success + 1;
                    }
                }
                // Rows are not removed; the form closes instead. For example, 3 checked with 2
                // deleted shows 2 of total 3. With nothing checked it reports 0 of 0 and still
                // closes.
                ShowMessage(string.Format("Successfully deleted {0} of total {1}", success, total));
                this.Close();
            }
        }

        private void tsbMerge_Click(object sender, EventArgs e)
        {
            if (mergerAccountControl == null)
            {
                mergerAccountControl = new ctlMergeAccount { Visible = false };
                mergerAccountControl.ControlCloseEvent += MergerAccountControl_ControlCloseEvent;
                mergerAccountControl.SaveEvent += MergerAccountControl_SaveEvent;
                Controls.Add(mergerAccountControl);
            }
            this.ShowPopup(mergerAccountControl, null);
            // The current lstAccounts is bound on every open, so the popup reflects the last load.
            mergerAccountControl.BindAccountList(lstAccounts);
            mergerAccountControl.Visible = true;
            mergerAccountControl.BringToFront();
            mergerAccountControl.Focus();
        }

        void MergerAccountControl_SaveEvent(object sender, SaveEventArgs e)
        {
            // After a merge is saved the form closes rather than reloading its rows.
            this.HidePopup();
            this.Close();
        }

        void MergerAccountControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            // Closing the popup without saving keeps this form open and returns focus to the list.
            this.HidePopup();
            ListViewObject.Focus();
        }
    }
}
