/*
 * Binds one sorted account list to both the keep combo and the ticked list view, checks the choice
 * on Merge, and asks for confirmation; the merge itself runs only when that confirmation closes.
 * The mergeAsked flag links the two steps, because the YesNoMessageClosed handler is subscribed
 * once for the whole control. Each ticked account is merged on its own, and SaveEvent is raised
 * only when all of them succeed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.EventArguments;
using RenneLia.Master.AccountMasterEntities;

namespace RenneLia.AccountControls
{
    /// <summary>
    /// Merges the ticked accounts into the account chosen to keep: their ledger rows, opening
    /// balances, pending bills and bill adjustments move to it and the ticked accounts are
    /// removed (AccountOperationsBAL.MergeAccount).
    /// </summary>
    public partial class ctlMergeAccount : AccountControlsBase
    {
        /// <summary>
        /// Raised after a merge with Id = the kept account id and Text = its name.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveEvent;

        /// <summary>
        /// Raised by Close without merging.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;

        /// <summary>
        /// Set just before the merge confirmation is shown and cleared when a yes/no message
        /// closes, so a YesNoMessageClosed not preceded by that confirmation is ignored.
        /// </summary>
        private bool mergeAsked;

        public ctlMergeAccount()
        {
            InitializeComponent();
            YesNoMessageClosed += ctlMergeAccount_YesNoMessageClosed;
        }

        /// <summary>
        /// Lists the accounts to choose from (system defined accounts can be kept but not merged
        /// away).
        /// </summary>
        public void BindAccountList(ReadOnlyCollection<AccountListReportEntity> accounts)
        {
            lvAccounts.Items.Clear();
            // A null collection binds as empty, and the list view and the combo share the same
            // AccountName order.
            List<AccountListReportEntity> list = accounts != null ? accounts.OrderBy(o => o.AccountName).ToList() : new List<AccountListReportEntity>();
            foreach (AccountListReportEntity account in list)
            {
                var item = new ListViewItem(account.AccountName) { Tag = account };
                item.SubItems.Add(account.GroupName);
                item.SubItems.Add(account.City);
                lvAccounts.Items.Add(item);
            }
            // DisplayMember and ValueMember are set before DataSource, so the first binding
            // already shows names and yields AccountId as SelectedValue.
            cmbKeptAccount.DisplayMember = "AccountName";
            cmbKeptAccount.ValueMember = "AccountId";
            cmbKeptAccount.DataSource = list;
        }

        /// <summary>
        /// Hides Control.Focus with new, so only calls made through this type move focus to the
        /// combo.
        /// </summary>
        public new void Focus()
        {
            cmbKeptAccount.Focus();
        }

        private List<AccountListReportEntity> GetMergedAccounts()
        {
            // Without a Guid selection, no account is excluded. The kept account is dropped even
            // if ticked, so ticking A, B and C with B kept returns A and C.
            Guid keptAccountId = cmbKeptAccount.SelectedValue is Guid ? (Guid)cmbKeptAccount.SelectedValue : Guid.Empty;
            return lvAccounts.CheckedItems.Cast<ListViewItem>().Select(s => (AccountListReportEntity)s.Tag)
                .Where(w => w.AccountId != keptAccountId).ToList();
        }

        private void btnMerge_Click(object sender, EventArgs e)
        {
            // Ticking only the kept account also gives a count of zero and shows this warning.
            if (!(cmbKeptAccount.SelectedValue is Guid) || GetMergedAccounts().Count == 0)
            {
                ShowMessage(lvAccounts, GistResource.ErrorTitle, "Choose the account to keep and tick the accounts to merge into it.", MessageBoxIcon.Warning);
                return;
            }
            // A null or zero SystemDefinedId counts as an ordinary account.
            if (GetMergedAccounts().Any(a => a.SystemDefinedId.HasValue && a.SystemDefinedId.Value != 0))
            {
                ShowMessage(lvAccounts, GistResource.ErrorTitle, "A system defined account cannot be merged away.", MessageBoxIcon.Warning);
                return;
            }
            mergeAsked = true;
            ShowConfirmationMessage(btnMerge, "Merge Accounts",
                string.Format("Merge {0} account(s) into {1}? The merged accounts are removed.", GetMergedAccounts().Count, cmbKeptAccount.Text));
        }

        private void ctlMergeAccount_YesNoMessageClosed(object sender, MsgBoxFormCloseEventArgs e)
        {
            if (!mergeAsked)
            {
                return;
            }
            mergeAsked = false;
            // Both Yes and OK count as confirming.
            if (e.Result != DialogResult.Yes && e.Result != DialogResult.OK)
            {
                return;
            }
            BeforeMasterDelete();
            Guid keptAccountId = (Guid)cmbKeptAccount.SelectedValue;
            var accountOperations = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            var failures = new List<string>();
            // Each account is merged in its own try, so one failure does not stop the rest;
            // nothing here undoes the accounts merged before it.
            foreach (AccountListReportEntity account in GetMergedAccounts())
            {
                try
                {
                    accountOperations.MergeAccount(account.AccountId, keptAccountId);
                }
                catch (Exception ex)
                {
                    failures.Add(string.Format("{0}: {1}", account.AccountName, ex.GetBaseException().Message));
                }
            }
            // Any failure shows all the collected messages together and suppresses SaveEvent.
            if (failures.Count > 0)
            {
                ShowMessage(lvAccounts, GistResource.ErrorTitle, string.Join(Environment.NewLine, failures), MessageBoxIcon.Error);
                return;
            }
            if (SaveEvent != null)
            {
                SaveEvent(this, new SaveEventArgs { Id = keptAccountId, Text = cmbKeptAccount.Text, DialogAnswer = DialogResult.OK });
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (ControlCloseEvent != null)
            {
                // The control does not close itself; with no subscriber the button does nothing.
                ControlCloseEvent(this, new WindowCloseEventArgs { Result = DialogResult.Cancel });
            }
        }
    }
}
