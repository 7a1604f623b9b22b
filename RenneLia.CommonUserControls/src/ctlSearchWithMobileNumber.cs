// The customer search by mobile number on the sales screen: the accounts whose phone 1 or 2 is the
// number typed (AccountOperationsSqlHelperBAL.GetSalesAccountListByMobile). Picking one, or typing a
// name for a number that has no account, raises AfterSearchSelect; Close raises CloseClick.
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.CommonUserControls.Classes;
using RenneLia.CustomControls;
using RenneLia.DAL.SqlHelperDAL.Entities;
using System;
using System.Windows.Forms;

namespace RenneLia.CommonUserControls
{
    public partial class ctlSearchWithMobileNumber : UserControlBase
    {
        /// <summary>
        /// Carries the picked account's id and name with the trimmed mobile number; for a new
        /// customer the id is Guid.Empty and the name is the one typed in the name box.
        /// </summary>
        public event EventHandler<MobileSearchEventArgs> AfterSearchSelect;

        /// <summary>
        /// Raised by the Close button and by Escape in either text box; the host decides what
        /// closing means.
        /// </summary>
        public event EventHandler<MobileSearchCloseEventArgs> CloseClick;

        public ctlSearchWithMobileNumber()
        {
            InitializeComponent();
            // The boxes' own preview-key events drive the search and the new-name path, so Enter
            // and Escape are handled there rather than by the form.
            txtMobileNumber.OnKeyPreview += TxtMobileNumber_OnKeyPreview;
            txtName.OnKeyPreview += TxtName_OnKeyPreview;
        }

        /// <summary>
        /// Empties both boxes and the result list so the next sale starts from a blank search; the
        /// base class is told last.
        /// </summary>
        public override void ClearInput()
        {
            txtMobileNumber.Text = string.Empty;
            txtName.Text = string.Empty;
            listViewAccounts.Items.Clear();
            base.ClearInput();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // The number box takes the focus whenever the control itself is focused.
            txtMobileNumber.SetFocus();
        }

        /// <summary>
        /// Lists the accounts of the number; the first is selected, and with none the name box takes
        /// the focus for a new customer's name.
        /// </summary>
        private void SearchAccounts()
        {
            // The list is cleared before the blank check, so a blank number also leaves no
            // accounts from an earlier search.
            listViewAccounts.Items.Clear();
            string mobileNumber = txtMobileNumber.Text.Trim();
            if (string.IsNullOrEmpty(mobileNumber))
                return;

            // The lookup is scoped to the working business and year held in GlobalVariables.
            AccountOperationsSqlHelperBAL accountOperationsSqlHelperBAL = new AccountOperationsSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId);
            foreach (AccountSqlHelperEntity account in accountOperationsSqlHelperBAL.GetSalesAccountListByMobile(mobileNumber))
            {
                // Tag keeps the AccountId so a pick can report it without another lookup; the city
                // fills the second column.
                ListViewItem item = new ListViewItem(account.AccountName) { Tag = account.AccountId };
                item.SubItems.Add(account.City);
                listViewAccounts.Items.Add(item);
            }

            if (listViewAccounts.Items.Count > 0)
            {
                listViewAccounts.Items[0].Selected = true;
                listViewAccounts.Items[0].Focused = true;
                // Focusing the list lets Enter on it pick the preselected first account at once.
                listViewAccounts.Focus();
            }
            else
            {
                txtName.SetFocus();
            }
        }

        private void RaiseSelect(Guid accountId, string accountName)
        {
            // The number is read again from the box at this moment and trimmed, so the event
            // carries what is shown now.
            AfterSearchSelect?.Invoke(this, new MobileSearchEventArgs { AccountId = accountId, AccountName = accountName, MobileNumber = txtMobileNumber.Text.Trim() });
        }

        private void TxtMobileNumber_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SearchAccounts();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
        }

        private void TxtName_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            // A new customer needs both a number and a name; Enter with either one blank does
            // nothing.
            if (e.KeyCode == Keys.Return && !string.IsNullOrEmpty(txtMobileNumber.Text.Trim()) && !string.IsNullOrEmpty(txtName.Text.Trim()))
            {
                // Guid.Empty marks a customer who has no account yet.
                RaiseSelect(Guid.Empty, txtName.Text.Trim());
            }
            else if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
        }

        private void listViewAccounts_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                listViewAccounts_DoubleClick(sender, e);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape in the list goes back to the number box instead of closing, so the number
                // can be corrected.
                txtMobileNumber.SetFocus();
            }
        }

        private void listViewAccounts_DoubleClick(object sender, EventArgs e)
        {
            // Nothing is raised when no row is selected.
            if (listViewAccounts.SelectedItems.Count > 0)
            {
                ListViewItem item = listViewAccounts.SelectedItems[0];
                // Tag holds the Guid that SearchAccounts stored there.
                RaiseSelect((Guid)item.Tag, item.Text);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchAccounts();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            CloseClick?.Invoke(this, new MobileSearchCloseEventArgs());
        }
    }
}
