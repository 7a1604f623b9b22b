/*
 * Loads and saves one business's GST account settings: the default IGST, CGST and SGST ledgers,
 * the RCM output and input ledgers, the automatic RCM journal flag, and the e-way bill flags and
 * start limit. The constructor wires the yes/no boxes and starts LoadAsync. DoLoadAsyncRecords
 * fetches the account lists, and LoadAsyncRecords_Completed builds a dropdown list for each
 * account picker and binds it. The Load handler fills the boxes from the saved BusinessTaxEntity.
 * btnSave_Click checks the choices, parses the selected ids, saves them through
 * BusinessOperationsBAL and, only on success, copies them into the shared settings.
 */
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BaseDialogs;
using RenneLia.BusinessEntities;
using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia.CoreControls.UserControls;
using RenneLia.EventArguments;
using RenneLia.Master.AccountMasterEntities;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using RenneLia;
using RenneLia.CustomControls;

namespace RenneLia.Forms.ConfigurationForms
{
    public partial class frmBusinessGSTAccounts : BaseEntryForm
    {
        /// <summary>
        /// Keeps the account window opened from the tool strip, so AccountForm_FormClosed can
        /// detach itself from that same instance.
        /// </summary>
        private RenneLia.AccountForms.frmAccount accountForm;
        private AccountOperationsBAL accountOperationsBAL;
        /// <summary>
        /// The four lists stay null until DoLoadAsyncRecords runs; LoadAsyncRecords_Completed binds
        /// them to the pickers.
        /// </summary>
        private ReadOnlyCollection<AccountEntity> lstIGST = null;
        private ReadOnlyCollection<AccountEntity> lstCGST = null;
        private ReadOnlyCollection<AccountEntity> lstSGST = null;
        private ReadOnlyCollection<AccountEntity> lstCurrentAssets = null;
        private BusinessOperationsBAL businessOperationsBAL = null;
        /// <summary>
        /// Made 420 wide in the constructor; the Load handler puts it at the form's right edge at
        /// full form height, but only when a saved tax record exists.
        /// </summary>
        GistListViewWithActionBar listViewTaxAccount;
        
        public
            frmBusinessGSTAccounts()
        {
            // Must run first, because the handlers below attach to controls that
            // InitializeComponent creates.
            InitializeComponent();

            listViewTaxAccount = new GistListViewWithActionBar();
            this.Controls.Add(listViewTaxAccount);

            businessOperationsBAL = new BusinessOperationsBAL();

            // The account queries are scoped by the global user, business and year ids passed
            // here.
            accountOperationsBAL = new AccountOperationsBAL(RenneLia.Common.GlobalVariables.UserId, RenneLia.Common.GlobalVariables.BusinessId
                , RenneLia.Common.GlobalVariables.YearId);

            this.listViewTaxAccount.Width = 420;
            this.HideShortKeyActions = true;

            // This default only survives when GetBusinessTax returns null; otherwise the Load
            // handler overwrites it with the saved RCMAutoJournalPosting value.
            txtAutomaticRCMJournalVoucherPosting.TextBoxBoolean = true;


            // Each of the three yes/no boxes runs EnableDisableTextBoxes on both key preview and
            // leave, so the fields that depend on it follow the toggle as it is changed.
            txtSeperageGSTAccounts.OnKeyPreview += TxtSeperageGSTAccounts_OnKeyPreview;
            txtSeperageGSTAccounts.OnLeave += TxtSeperageGSTAccounts_OnLeave;

            txtEnableEWayBill.OnKeyPreview += TxtEnableEWayBill_OnKeyPreview;
            txtEnableEWayBill .OnLeave += TxtEnableEWayBill_OnLeave;

            txtAutomaticRCMJournalVoucherPosting.OnKeyPreview += TxtAutomaticRCMJournalVoucherPosting_OnKeyPreview;
            txtAutomaticRCMJournalVoucherPosting.OnLeave += TxtAutomaticRCMJournalVoucherPosting_OnLeave;

            // Starts the account-list fetch; the lists are used only when
            // LoadAsyncRecords_Completed runs.
            LoadAsync();
        }

        private void TxtEnableEWayBill_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            EnableDisableTextBoxes();
        }

        private void TxtEnableEWayBill_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            EnableDisableTextBoxes();
        }

        /// <summary>
        /// The signature follows the BackgroundWorker DoWork pattern. It only fills the four fields
        /// and touches no control; all binding waits for the completed handler.
        /// </summary>
        protected override void DoLoadAsyncRecords(object sender, DoWorkEventArgs e)
        {
            lstIGST = accountOperationsBAL.GetAccountsByTaxClassId((short)DutyTaxClassEnum.IGST);
            lstCGST = accountOperationsBAL.GetAccountsByTaxClassId((short)DutyTaxClassEnum.CGST);
            lstSGST = accountOperationsBAL.GetAccountsByTaxClassId((short)DutyTaxClassEnum.SGST);
            lstCurrentAssets = accountOperationsBAL.GetCurrentAssetsRootAccounts();
            base.DoLoadAsyncRecords(sender, e);
        }

        protected override void LoadAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Each picker gets its own hidden list, 420 wide, placed to the right of its box. For
            // IGST: Left 12 + Width 457 = 469, Top 48.
            GistListViewWithActionBar lvIGST = new GistListViewWithActionBar() { Visible=false, Width = 420, Top = txtIGSTAccount.Top,
                Left = txtIGSTAccount.Left + txtIGSTAccount.Width };

            this.Controls.Add(lvIGST);
            GistListViewWithActionBar lvCGST = new GistListViewWithActionBar() { Visible = false, Width = 420, Top = txtCGSTAccount.Top
                ,Left = txtIGSTAccount.Left + txtCGSTAccount.Width };
            this.Controls.Add(lvCGST);

            GistListViewWithActionBar lvSGST = new GistListViewWithActionBar() { Visible = false, Width = 420, Top = txtSGSTAccount.Top,
                Left = txtIGSTAccount.Left + txtSGSTAccount.Width };
            this.Controls.Add(lvSGST);

            // The RCM boxes sit inside pnlRCM, so pnlRCM.Top is added to their panel-relative Top.
            // For example, 31 + 130 = 161 for the output IGST list.
            GistListViewWithActionBar lvRCMOutIGSTAccount = new GistListViewWithActionBar() { Visible = false, Width = 420, Top = txtRCMOutIGSTAccount.Top+ pnlRCM.Top,
                Left = txtIGSTAccount.Left + txtRCMOutIGSTAccount.Width };
            this.Controls.Add(lvRCMOutIGSTAccount);

            GistListViewWithActionBar lvRCMOutCGSTAccount = new GistListViewWithActionBar() { Visible = false, Width = 420, Top = txtRCMOutCGSTAccount.Top+ pnlRCM.Top,
                Left = txtRCMOutCGSTAccount.Left + txtRCMOutCGSTAccount.Width };
            this.Controls.Add(lvRCMOutCGSTAccount);

            GistListViewWithActionBar lvRCMOutSGSTAccount = new GistListViewWithActionBar() { Visible = false, Width = 420, Top = txtRCMOutSGSTAccount.Top+ pnlRCM.Top,
                Left = txtRCMOutSGSTAccount.Left + txtRCMOutSGSTAccount.Width };
            this.Controls.Add(lvRCMOutSGSTAccount);

            GistListViewWithActionBar lvRCMInputIGSTAccount = new GistListViewWithActionBar() { Visible = false, Width = 420, Top = txtRCMInputIGSTAccount.Top + pnlRCM.Top,
                Left = txtRCMInputIGSTAccount.Left + txtRCMInputIGSTAccount.Width };
            this.Controls.Add(lvRCMInputIGSTAccount);

            GistListViewWithActionBar lvRCMInputCGSTAccount = new GistListViewWithActionBar() { Visible = false, Width = 420, Top = txtRCMInputCGSTAccount.Top + pnlRCM.Top,
                Left = txtRCMInputCGSTAccount.Left + txtRCMInputCGSTAccount.Width };
            this.Controls.Add(lvRCMInputCGSTAccount);

            GistListViewWithActionBar lvRCMInputSGSTAccount = new GistListViewWithActionBar() { Visible = false, Width = 420, Top = txtRCMInputSGSTAccount.Top + pnlRCM.Top,
                Left = txtRCMInputSGSTAccount.Left + txtRCMInputSGSTAccount.Width };
            this.Controls.Add(lvRCMInputSGSTAccount);

            // Links each box to its own list. Each picker gets a separate list, even where two
            // pickers share the same account data.
            txtIGSTAccount.ListviewControl = lvIGST;
            txtCGSTAccount.ListviewControl = lvCGST;
            txtSGSTAccount.ListviewControl = lvSGST;

            txtRCMOutIGSTAccount.ListviewControl = lvRCMOutIGSTAccount;
            txtRCMOutCGSTAccount.ListviewControl = lvRCMOutCGSTAccount;
            txtRCMOutSGSTAccount.ListviewControl = lvRCMOutSGSTAccount;

            txtRCMInputIGSTAccount.ListviewControl = lvRCMInputIGSTAccount;
            txtRCMInputSGSTAccount.ListviewControl = lvRCMInputSGSTAccount;
            txtRCMInputCGSTAccount.ListviewControl = lvRCMInputCGSTAccount;


            // The same two list options are applied to all nine account pickers: the three default
            // boxes and the six RCM boxes.
            txtRCMOutIGSTAccount.ShowListviewActualSize = true;
            txtRCMOutCGSTAccount.ShowListviewActualSize = true;
            txtRCMOutSGSTAccount.ShowListviewActualSize = true;


            txtRCMInputIGSTAccount.ShowListviewActualSize = true;
            txtRCMInputSGSTAccount.ShowListviewActualSize = true;
            txtRCMInputCGSTAccount.ShowListviewActualSize = true;



            txtIGSTAccount.ShowListviewActualSize = true;
            txtCGSTAccount.ShowListviewActualSize = true;
            txtSGSTAccount.ShowListviewActualSize = true;


            txtRCMOutIGSTAccount.ListviewOnFocus = true;
            txtRCMOutCGSTAccount.ListviewOnFocus = true;
            txtRCMOutSGSTAccount.ListviewOnFocus = true;

            txtIGSTAccount.ListviewOnFocus = true;
            txtCGSTAccount.ListviewOnFocus = true;
            txtSGSTAccount.ListviewOnFocus = true;


            txtRCMInputIGSTAccount.ListviewOnFocus = true;
            txtRCMInputSGSTAccount.ListviewOnFocus = true;
            txtRCMInputCGSTAccount.ListviewOnFocus = true;
            // The default pickers and the RCM output pickers share the IGST, CGST and SGST lists
            // by tax class. All three RCM input pickers draw from the single current-assets list.
            txtIGSTAccount.BindAccount(lstIGST,false,false,false);

            txtCGSTAccount.BindAccount(lstCGST, false, false, false);

            txtSGSTAccount.BindAccount(lstSGST, false, false, false);

            txtRCMOutIGSTAccount.BindAccount(lstIGST, false, false, false);
            txtRCMOutCGSTAccount.BindAccount(lstCGST, false, false, false);
            txtRCMOutSGSTAccount.BindAccount(lstSGST, false, false, false);

            txtRCMInputIGSTAccount.BindAccount(lstCurrentAssets, false, false, false);
            txtRCMInputSGSTAccount.BindAccount(lstCurrentAssets, false, false, false);
            txtRCMInputCGSTAccount.BindAccount(lstCurrentAssets, false, false, false);
            // The base completion runs only after every picker has its list bound.
            base.LoadAsyncRecords_Completed(sender, e);
        }

        private void TxtAutomaticRCMJournalVoucherPosting_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            EnableDisableTextBoxes();
        }

        private void TxtAutomaticRCMJournalVoucherPosting_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            EnableDisableTextBoxes();
        }

        private void TxtSeperageGSTAccounts_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            EnableDisableTextBoxes();
        }

        private void TxtSeperageGSTAccounts_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            EnableDisableTextBoxes();
        }

        /// <summary>
        /// The three default boxes follow the separate-accounts flag. The e-way limit and the
        /// within-state flag follow the e-way flag. The whole pnlRCM, with its six pickers, follows
        /// the automatic RCM flag. Disabling a box does not clear it, and btnSave_Click still reads
        /// SelectedId from disabled boxes.
        /// </summary>
        private void EnableDisableTextBoxes()
        {
            txtCGSTAccount.Enabled = txtSeperageGSTAccounts.TextBoxBoolean;
            txtIGSTAccount.Enabled = txtSeperageGSTAccounts.TextBoxBoolean;

            txtSGSTAccount.Enabled = txtSeperageGSTAccounts.TextBoxBoolean;

            txtEWayBillLimit.Enabled = txtEnableEWayBill.TextBoxBoolean;
            txtEnableEwayBillIntraSTate.Enabled = txtEnableEWayBill.TextBoxBoolean;

            pnlRCM.Enabled = txtAutomaticRCMJournalVoucherPosting.TextBoxBoolean;
        }

        private void tsbTaxAccount_Click(object sender, EventArgs e)
        {
            // The cast expects WindowManager to return a frmAccount for Other_Accounts. The Duties
            // and Taxes group is preselected, matching the hint for the output ledgers.
            this.accountForm = (RenneLia.AccountForms.frmAccount)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Other_Accounts, true, true, null, false);

            this.accountForm.SetDefaultGroup(Enums.AccountGroupSystemIdEnum.DutiesTaxes);
            this.accountForm.FormClosed += AccountForm_FormClosed;

        }

        /// <summary>
        /// Detaches first so that each opened window triggers only one reload. LoadAsync then
        /// fetches the lists again, so newly created accounts show up in the pickers.
        /// </summary>
        private void AccountForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.accountForm.FormClosed -= AccountForm_FormClosed;
            LoadAsync();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtIGSTAccount_Load(object sender, EventArgs e)
        {

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Checks the controls in panelMain. On failure nothing is saved and the form stays
            // open.
            if (!base.ValidateInput(this.panelMain, false))
            {
                return;
            }

            // Every id starts as null. An id is filled only when its box has a non-empty
            // SelectedId, so an unselected box is saved as null.
            Guid? igstAccountId = null;
            Guid? cgstAccountId = null;
            Guid? sgstAccountId = null;

            Guid? outIGSTAccountId = null;
            Guid? outCGSTAccountId = null;
            Guid? outSGSTAccountId = null;
            Guid? inIGSTAccountId = null;
            Guid? inSGSTAccountId = null;
            Guid? inCGSTAccountId = null;

            // Guid.Parse throws a FormatException if SelectedId's text is not a GUID. There is no
            // try/catch here.
            if (txtIGSTAccount.SelectedId != null && !string.IsNullOrEmpty(txtIGSTAccount.SelectedId.ToString()))
            {
                igstAccountId = Guid.Parse(txtIGSTAccount.SelectedId.ToString());
            }

            if (txtCGSTAccount.SelectedId != null && !string.IsNullOrEmpty(txtCGSTAccount.SelectedId.ToString()))
            {
                cgstAccountId = Guid.Parse(txtCGSTAccount.SelectedId.ToString());
            }
            

            if (txtSGSTAccount.SelectedId != null && !string.IsNullOrEmpty(txtSGSTAccount.SelectedId.ToString()))
            {
                sgstAccountId = Guid.Parse(txtSGSTAccount.SelectedId.ToString());
            }


            // When separate accounts is on, all three default ledgers are required. When it is
            // off, any chosen ids are still sent and stored.
            if (txtSeperageGSTAccounts.TextBoxBoolean)
            {
                if (!igstAccountId.HasValue || !cgstAccountId.HasValue || !sgstAccountId.HasValue)
                {
                    // Focus goes back to the flag box, not to the missing ledger.
                    this.txtSeperageGSTAccounts.SetFocus();
                    this.ShowMessage("Select valid tax accounts");
                    return;
                }
            }



            // The input ids are parsed in the order CGST, SGST, IGST; the order has no effect on
            // the result.
            if (txtRCMInputCGSTAccount.SelectedId != null && !string.IsNullOrEmpty(txtRCMInputCGSTAccount.SelectedId.ToString()))
            {
                inCGSTAccountId = Guid.Parse(txtRCMInputCGSTAccount.SelectedId.ToString());
            }


            if (txtRCMInputSGSTAccount.SelectedId != null && !string.IsNullOrEmpty(txtRCMInputSGSTAccount.SelectedId.ToString()))
            {
                inSGSTAccountId = Guid.Parse(txtRCMInputSGSTAccount.SelectedId.ToString());
            }

            if (txtRCMInputIGSTAccount.SelectedId != null && !string.IsNullOrEmpty(txtRCMInputIGSTAccount.SelectedId.ToString()))
            {
                inIGSTAccountId = Guid.Parse(txtRCMInputIGSTAccount.SelectedId.ToString());
            }

            if (txtRCMOutCGSTAccount.SelectedId != null && !string.IsNullOrEmpty(txtRCMOutCGSTAccount.SelectedId.ToString()))
            {
                outCGSTAccountId = Guid.Parse(txtRCMOutCGSTAccount.SelectedId.ToString());
            }


            if (txtRCMOutSGSTAccount.SelectedId != null && !string.IsNullOrEmpty(txtRCMOutSGSTAccount.SelectedId.ToString()))
            {
                outSGSTAccountId = Guid.Parse(txtRCMOutSGSTAccount.SelectedId.ToString());
            }

            if (txtRCMOutIGSTAccount.SelectedId != null && !string.IsNullOrEmpty(txtRCMOutIGSTAccount.SelectedId.ToString()))
            {
                outIGSTAccountId = Guid.Parse(txtRCMOutIGSTAccount.SelectedId.ToString());
            }


            // Automatic RCM posting requires all six RCM ledgers, both input and output. Without
            // the flag, partial selections are saved as they are.
            if (txtAutomaticRCMJournalVoucherPosting.TextBoxBoolean)
            {
                if (!outIGSTAccountId.HasValue || !outSGSTAccountId.HasValue || !outCGSTAccountId.HasValue || !inIGSTAccountId.HasValue || !inSGSTAccountId.HasValue || !inCGSTAccountId.HasValue)
                {
                    this.txtAutomaticRCMJournalVoucherPosting.SetFocus();
                    this.ShowMessage("Select valid input/out accounts");
                    return;
                }
            }


            // One call saves every setting. The input ids go in as IGST, CGST, SGST, which differs
            // from the parsing order above, so keep the argument order when editing.
            bool blnResult = this.businessOperationsBAL.UpdateBusinessGSTTaxAccount(RenneLia.Common.GlobalVariables.BusinessId, 
                txtSeperageGSTAccounts.TextBoxBoolean, txtAutomaticRCMJournalVoucherPosting.TextBoxBoolean, igstAccountId, cgstAccountId, sgstAccountId,
                outIGSTAccountId, outCGSTAccountId, outSGSTAccountId, inIGSTAccountId, inCGSTAccountId, inSGSTAccountId,
                txtEnableEWayBill.TextBoxBoolean, txtEnableEwayBillIntraSTate.TextBoxBoolean,txtEWayBillLimit.TextBoxDecimal);

            // Only on a successful save are the new values copied into the shared settings. If the
            // save fails, the cached settings keep their old values, and the form still closes
            // below.
            if (blnResult)
            {
                RenneLia.Common.Settings.SettingVariables.Business.BusinessTax.SeperateGSTAccounts = txtSeperageGSTAccounts.TextBoxBoolean;
                RenneLia.Common.Settings.SettingVariables.Business.BusinessTax.IGSTAccountId = igstAccountId;
                RenneLia.Common.Settings.SettingVariables.Business.BusinessTax.CGSTAccountId = cgstAccountId;
                RenneLia.Common.Settings.SettingVariables.Business.BusinessTax.SGSTAccountId = sgstAccountId;

                RenneLia.Common.Settings.SettingVariables.Business.BusinessTax.AutoRCMJournalPosting = txtAutomaticRCMJournalVoucherPosting.TextBoxBoolean;
                RenneLia.Common.Settings.SettingVariables.Business.BusinessTax.InputIGSTAccountId = inIGSTAccountId;
                RenneLia.Common.Settings.SettingVariables.Business.BusinessTax.InputSGSTAccountId = inSGSTAccountId;
                RenneLia.Common.Settings.SettingVariables.Business.BusinessTax.InputCGSTAccountId = inCGSTAccountId;
                RenneLia.Common.Settings.SettingVariables.Business.BusinessTax.OutputIGSTAccountId = outIGSTAccountId;
                RenneLia.Common.Settings.SettingVariables.Business.BusinessTax.OutputSGSTAccountId = outSGSTAccountId;
                RenneLia.Common.Settings.SettingVariables.Business.BusinessTax.OutputCGSTAccountId = outCGSTAccountId;

                RenneLia.Common.Settings.SettingVariables.Business.BusinessTax.EnableEWayBill = txtEnableEWayBill.TextBoxBoolean;
                RenneLia.Common.Settings.SettingVariables.Business.BusinessTax.EWayBillLimit = txtEWayBillLimit.TextBoxDecimal;
                RenneLia.Common.Settings.SettingVariables.Business.BusinessTax.EnableEWayBillIntraState = txtEnableEwayBillIntraSTate.TextBoxBoolean;

            }

            // Runs after both the success and failure branches, so a failed save closes the form
            // without a message here.
            this.Close();
        }

        private void panelMain_Paint(object sender, PaintEventArgs e)
        {

        }

        private void frmBusinessGSTAccounts_Load(object sender, EventArgs e)
        {
            // If no record comes back, every box keeps its designer or constructor default. Only
            // the enabled state and the focus are set further down.
            BusinessTaxEntity businessTax = businessOperationsBAL.GetBusinessTax(RenneLia.Common.GlobalVariables.BusinessId);
            if (businessTax != null)
            {
                txtSeperageGSTAccounts.TextBoxBoolean = businessTax.SeperateGSTAccounts;
                txtAutomaticRCMJournalVoucherPosting.TextBoxBoolean = businessTax.RCMAutoJournalPosting;

                // A box is filled only when its saved id is present. Text shows the account name,
                // while SelectedId is what btnSave_Click later parses.
                if (businessTax.CGSTAccountId != null)
                {
                    txtCGSTAccount.Text = businessTax.CGSTAccountName;
                    txtCGSTAccount.SelectedId = businessTax.CGSTAccountId;
                }

                if (businessTax.SGSTAccountId != null)
                {
                    txtSGSTAccount.Text = businessTax.SGSTAccountName;
                    txtSGSTAccount.SelectedId = businessTax.SGSTAccountId;
                }

                if (businessTax.IGSTAccountId != null)
                {
                    txtIGSTAccount.Text = businessTax.IGSTAccountName;
                    txtIGSTAccount.SelectedId = businessTax.IGSTAccountId;
                }

                if (businessTax.InputCGSTAccountId != null)
                {
                    txtRCMInputCGSTAccount.Text = businessTax.InputCGSTAccountName;
                    txtRCMInputCGSTAccount.SelectedId = businessTax.InputCGSTAccountId;
                }

                if (businessTax.InputSGSTAccountId != null)
                {
                    txtRCMInputSGSTAccount.Text = businessTax.InputSGSTAccountName;
                    txtRCMInputSGSTAccount.SelectedId = businessTax.InputSGSTAccountId;
                }

                if (businessTax.InputIGSTAccountId != null)
                {
                    txtRCMInputIGSTAccount.Text = businessTax.InputIGSTAccountName;
                    txtRCMInputIGSTAccount.SelectedId = businessTax.InputIGSTAccountId;
                }

                if (businessTax.OutSGSTAccountId != null)
                {
                    txtRCMOutSGSTAccount.Text = businessTax.OutSGSTAccountName;
                    txtRCMOutSGSTAccount.SelectedId = businessTax.OutSGSTAccountId;
                }

                if (businessTax.OutCGSTAccountId != null)
                {
                    txtRCMOutCGSTAccount.Text = businessTax.OutCGSTAccountName;
                    txtRCMOutCGSTAccount.SelectedId = businessTax.OutCGSTAccountId;
                }

                if (businessTax.OutIGSTAccountId != null)
                {
                    txtRCMOutIGSTAccount.Text = businessTax.OutIGSTAccountName;
                    txtRCMOutIGSTAccount.SelectedId = businessTax.OutIGSTAccountId;
                }

                // Both e-way flags are set directly, so they hold their saved values before
                // EnableDisableTextBoxes reads them.
                txtEnableEWayBill.TextBoxBoolean = businessTax.EnableEWayBill;
                txtEnableEwayBillIntraSTate.TextBoxBoolean = businessTax.EnableEWayBillIntraState;

                // The limit is shown using the business AmountFormat. On save it is read back
                // through TextBoxDecimal.
                txtEWayBillLimit.Text =businessTax.EWayBillLimit.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat);

                // Left is the form width minus 420, so the list's right edge lines up with the
                // form's right edge.
                listViewTaxAccount.Top = 0;
                listViewTaxAccount.Left = this.Width - listViewTaxAccount.Width;
                
                listViewTaxAccount.Height = this.Height;
                
                
            }

            // Runs after every flag is loaded, or after the defaults when there is no record, so
            // the enabled state matches the loaded values before the user types.
            EnableDisableTextBoxes();
            txtSeperageGSTAccounts.SetFocus();
        }

        private void frmBusinessGSTAccounts_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the close to WindowManager under the BusinessGSTSeperateAccounts instance
            // key.
            RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.BusinessGSTSeperateAccounts);
        }

        private void tsbCreateOtherAccount_Click(object sender, EventArgs e)
        {
            // Same as tsbTaxAccount_Click, except that it preselects the Current Assets group,
            // matching the hint for the input ledgers. Closing this window also reloads the lists.
            this.accountForm = (RenneLia.AccountForms.frmAccount)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Other_Accounts, true, true, null, false);

            this.accountForm.SetDefaultGroup(Enums.AccountGroupSystemIdEnum.CurrentAssets);
            this.accountForm.FormClosed += AccountForm_FormClosed;

            // Calls OpenWindow for Other_Accounts a second time, with false as the third argument
            // instead of true.
            RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Other_Accounts, 
                true, false , null, false);
        }

        private void tsbEInvoiceAPI_Click(object sender, EventArgs e)
        {
            // Opens the GST API configuration window. Nothing here reloads or reads any value when
            // that window closes.
            RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Config_MasterGST_API, true, false, null, false);

        }
    }
}
