/*
 * Runs an entry screen for managing voucher types under a chosen base category. The user picks a
 * category, loads its voucher types into a grid, then adds, edits or deletes them through
 * SystemOperationsBAL. The constructor builds the pick-lists in code, starts a background load of
 * tax accounts into lstTaxAccounts, and fills the category list. btnShow_Click must run first,
 * since it enables pnlBody and calls BindVoucherType, which parses the chosen category. Editing
 * reuses the add panel and sets txtVoucherTypeName.SelectedId, which btnSave_Click reads to tell
 * an update from a new record. After each save or delete the grid is rebuilt by calling
 * BindVoucherType again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using RenneLia;
using RenneLia.BAL.SystemBAL;
using RenneLia.CoreControls.UserControls;
using RenneLia.Common;
using RenneLia.CommonEntities;
using RenneLia.BaseDialogs;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Common.Settings;
using RenneLia.CommonUserControls;
using RenneLia.Common.Resources;

namespace RenneLia.Configurations
{
    public partial class frmVoucherType : BaseEntryForm
    {
        /// <summary>
        /// Builds the designer layout first, so the pick-lists created below can be attached to the
        /// text boxes that InitializeComponent has already made.
        /// </summary>
        public frmVoucherType() : base()
        {
            InitializeComponent();

            this.HideShortKeyActions = true;
            // The category pick-list is created in code and hidden until its text box shows it.
            // Its 350 height leaves room for the full list of base categories.
            this.selectMainVoucherTypeListview = new RenneLia.CoreControls.UserControls.GistListViewWithActionBar
            {
                Visible = false,
                HeaderStyle = ColumnHeaderStyle.None,
                Height = 350,
            };
            this.selectDutyTaxTypeListview = new GistListViewWithActionBar
            {
                Visible = false,
                HeaderStyle = ColumnHeaderStyle.None,
                Height = 200,
            };
            // The category list goes on the form itself, while the tax type list goes into
            // pnlBody. pnlAddNew sits at (0,0) inside pnlBody, so positions copied from its text
            // boxes line up there.
            this.Controls.Add(this.selectMainVoucherTypeListview);
            this.pnlBody.Controls.Add(this.selectDutyTaxTypeListview);
            //Excise
            this.listviewExciseAccount = new GistListViewWithActionBar
            {
                Visible = false,
                Width = 200,
                HeaderStyle = ColumnHeaderStyle.None

            };
            this.listviewExciseCess1Account = new GistListViewWithActionBar
            {
                Visible = false,
                Width = 200,
                HeaderStyle = ColumnHeaderStyle.None
            };
            this.listviewExciseCess2Account = new GistListViewWithActionBar
            {
                Visible = false,
                Width = 200,
                HeaderStyle = ColumnHeaderStyle.None
            };
            this.Controls.Add(this.listviewExciseAccount);
            this.Controls.Add(this.listviewExciseCess1Account);
            this.Controls.Add(this.listviewExciseCess2Account);

            // Wires the category list to its text box and keeps its items between uses, because
            // BindMainVoucherTypes fills them only once.
            this.txtMainVoucherType.DoNotClearListViewItems = true;
            this.txtMainVoucherType.ListviewControl = this.selectMainVoucherTypeListview;
            this.txtMainVoucherType.ListviewOnFocus = true;
            // A new voucher type starts numbering at 1 unless the user changes it. btnSave_Click
            // restores the same default after each save.
            this.txtStartNumber.TextBoxDecimal = 1;
            this.txtExciseAccount.Visible = false;
            this.txtExciseCess1Account.Visible = false;
            this.txtExciseCess2Account.Visible = false;
            this.txtIsTaxInvoice.TextBoxBoolean = false;
            this.txtIsPOS.TextBoxBoolean = false;
            this.txtDutyTaxType.ListviewControl = this.selectDutyTaxTypeListview;
            this.txtMainVoucherType.ListviewOnFocus = true;
            // Two handlers work together here. The key preview handler shows or hides the three
            // excise account boxes as the Y/N value changes. The leave handler fills their
            // pick-lists once the value is Yes.
            this.txtIsExciseInvoice.OnKeyPreview += txtIsExciseInvoice_OnKeyPreview;
            this.txtIsExciseInvoice.OnLeave += txtIsExciseInvoice_OnLeave;

            // Tax accounts load on a worker thread while the form finishes building. No completion
            // handler is attached, so the result is only read later, when ShowExciseAccount checks
            // lstTaxAccounts.
            this.backgroundWorkerTaxAccounts = new BackgroundWorker();
            this.backgroundWorkerTaxAccounts.DoWork += backgroundWorkerTaxAccounts_DoWork;
            this.backgroundWorkerTaxAccounts.RunWorkerAsync();

            // Runs synchronously, so the category list is full before the form is shown.
            this.BindMainVoucherTypes();
        }

        private void backgroundWorkerTaxAccounts_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and only stores the collection. It touches no controls, so
            // no marshalling back to the UI thread is needed.
            AccountOperationsBAL accBAL = new AccountOperationsBAL(
                   GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            this.lstTaxAccounts = accBAL.GetTaxAccounts();
        }

        #region Excise and AC
        /// <summary>
        /// Acts only when the answer is Yes: it shows the three account boxes and fills their
        /// lists. A No answer changes nothing here; the key preview handler hides the boxes
        /// instead.
        /// </summary>
        private void txtIsExciseInvoice_OnLeave(object sender, RenneLia.EventArguments.TextBoxOnLeaveEventArgs e)
        {
            if (this.txtIsExciseInvoice.TextBoxBoolean)
            {
                this.txtExciseAccount.Visible = this.txtIsExciseInvoice.TextBoxBoolean;
                this.txtExciseCess1Account.Visible = this.txtIsExciseInvoice.TextBoxBoolean;
                this.txtExciseCess2Account.Visible = this.txtIsExciseInvoice.TextBoxBoolean;

                this.ShowExciseAccount();
            }
        }

        /// <summary>
        /// Copies the current Y/N value onto the visibility of all three boxes on each key, so they
        /// appear and disappear as the user types.
        /// </summary>
        private void txtIsExciseInvoice_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            this.txtExciseAccount.Visible = this.txtIsExciseInvoice.TextBoxBoolean;
            this.txtExciseCess1Account.Visible = this.txtIsExciseInvoice.TextBoxBoolean;
            this.txtExciseCess2Account.Visible = this.txtIsExciseInvoice.TextBoxBoolean;
        }

        /// <summary>
        /// Attaches each excise text box to its own pick-list and positions the list just right of
        /// the box. It refills all three lists from lstTaxAccounts when that collection has been
        /// loaded; otherwise the lists keep whatever they held before.
        /// </summary>
        private void ShowExciseAccount()
        {
            #region Excise

            if (this.txtIsExciseInvoice.TextBoxBoolean)
            {
                this.txtExciseAccount.ListviewControl = this.listviewExciseAccount;
                this.txtExciseCess1Account.ListviewControl = this.listviewExciseCess1Account;
                this.txtExciseCess2Account.ListviewControl = this.listviewExciseCess2Account;
                // Places each list beside its box using the box's own coordinates. For
                // txtExciseAccount at (6, 69) with width 360, the list gets Left 366 and Top 69.
                this.listviewExciseAccount.Left = this.txtExciseAccount.Left + this.txtExciseAccount.Width;
                this.listviewExciseAccount.Top = this.txtExciseAccount.Top;
                this.listviewExciseCess1Account.Left = this.txtExciseCess1Account.Left + this.txtExciseCess1Account.Width;
                this.listviewExciseCess1Account.Top = this.txtExciseCess1Account.Top;
                this.listviewExciseCess2Account.Left = this.txtExciseCess2Account.Left + this.txtExciseCess2Account.Width;
                this.listviewExciseCess2Account.Top = this.txtExciseCess2Account.Top;
                // These are the same list settings applied to txtMainVoucherType in the
                // constructor.
                this.txtExciseAccount.DoNotClearListViewItems = true;
                this.txtExciseCess1Account.DoNotClearListViewItems = true;
                this.txtExciseCess2Account.DoNotClearListViewItems = true;
                this.txtExciseAccount.ListviewOnFocus = true;
                this.txtExciseCess1Account.ListviewOnFocus = true;
                this.txtExciseCess2Account.ListviewOnFocus = true;
                this.txtExciseAccount.ShowListviewActualSize = true;
                this.txtExciseCess1Account.ShowListviewActualSize = true;
                this.txtExciseCess2Account.ShowListviewActualSize = true;

                if (this.lstTaxAccounts != null)
                {
                    // Columns and items are cleared first because this runs every time the excise
                    // field is left with Yes. Without the clear, each visit would add another
                    // column and another copy of every account.
                    this.listviewExciseAccount.Columns.Clear();
                    this.listviewExciseCess1Account.Columns.Clear();
                    this.listviewExciseCess2Account.Columns.Clear();
                    this.listviewExciseAccount.Items.Clear();
                    this.listviewExciseCess1Account.Items.Clear();
                    this.listviewExciseCess2Account.Items.Clear();
                    this.listviewExciseAccount.Columns.Add("Account Name", 180);
                    this.listviewExciseCess1Account.Columns.Add("Account Name", 180);
                    this.listviewExciseCess2Account.Columns.Add("Account Name", 180);

                    foreach (AccountEntity item in this.lstTaxAccounts)
                    {
                        ListViewItem listViewItem = new ListViewItem
                        {
                            Text = item.AccountName,
                            Tag = item.AccountId
                        };

                        this.listviewExciseAccount.Items.Add(listViewItem);
                        // A ListViewItem can belong to only one ListView at a time, so a fresh
                        // item is built for each of the three lists. Tag carries the account id
                        // that btnSave_Click later parses as a Guid.
                        listViewItem = new ListViewItem
                        {
                            Text = item.AccountName,
                            Tag = item.AccountId,
                        };
                        this.listviewExciseCess1Account.Items.Add(listViewItem);
                        listViewItem = new ListViewItem
                        {
                            Text = item.AccountName,
                            Tag = item.AccountId
                        };
                        this.listviewExciseCess2Account.Items.Add(listViewItem);
                    }
                }
            }
            #endregion
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Fills the category pick-list once. Each item's Tag holds the VoucherTypeId, which later
        /// code turns into a string, parses as a short and casts to VoucherTypeEnum.
        /// </summary>
        private void BindMainVoucherTypes()
        {
            this.selectMainVoucherTypeListview.Width = 200;
            this.selectMainVoucherTypeListview.Columns.Clear();
            this.selectMainVoucherTypeListview.Columns.Add("Voucher Type", 175);
            this.selectMainVoucherTypeListview.Items.Clear();

            // The BAL is built from the session's user, business and year, as every data call in
            // this form does.
            SystemOperationsBAL bal = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            ReadOnlyCollection<SystemVoucherTypeEntity> voucherTypeList = bal.GetSystemVoucherTypes();
            
            foreach (SystemVoucherTypeEntity item in voucherTypeList)
            {
                ListViewItem listViewItem = new ListViewItem();
                listViewItem.Tag = item.VoucherTypeId;
                listViewItem.Text = item.VoucherTypeName;
                this.selectMainVoucherTypeListview.Items.Add(listViewItem);
            }
        }

        /// <summary>
        /// Rebuilds both the voucher grid and the tax type pick-list for the category selected in
        /// txtMainVoucherType. It is called after a load, a save and a delete, so it must leave no
        /// rows from the previous call.
        /// </summary>
        private void BindVoucherType()
        {
            this.voucherTypeListView.Columns.Clear();
            this.voucherTypeListView.Items.Clear();

            this.selectDutyTaxTypeListview.Columns.Clear();
            this.selectDutyTaxTypeListview.Items.Clear();
            this.selectDutyTaxTypeListview.Columns.Add("Tax Type", 100);
            // Puts the tax type list to the right of its box. txtDutyTaxType sits at (7, 39) with
            // width 324, so the list lands at Left 331, Top 39 inside pnlBody.
            this.selectDutyTaxTypeListview.Left = this.txtDutyTaxType.Left + this.txtDutyTaxType.Width;
            this.selectDutyTaxTypeListview.Top = this.txtDutyTaxType.Top;

            // The name column takes the form width minus 420. On a form 1271 pixels wide that
            // gives 851, with the four fixed 100-pixel columns after it.
            this.voucherTypeListView.Columns.Add("Voucher Name", this.Width - 420);
            this.voucherTypeListView.Columns.Add("Prefix", 100);
            this.voucherTypeListView.Columns.Add("Suffix", 100);
            this.voucherTypeListView.Columns.Add("Start Number", 100, HorizontalAlignment.Right);
            this.voucherTypeListView.Columns.Add("Is Tax Inv.", 100);

            // Assumes a category is selected; btnShow_Click checks for null before the first call
            // here.
            VoucherTypeEnum mainVoucher = (VoucherTypeEnum) short.Parse(this.txtMainVoucherType.SelectedId.ToString());

            // Only GST is requested, so the tax type picker offers GST entries only: every other
            // type is passed as an exclusion.
            List<DutyTaxTypeEnum> dutyTaxTypeEnums = new List<DutyTaxTypeEnum>();
            foreach (DutyTaxTypeEnum dutyTaxType in Enum.GetValues(typeof(DutyTaxTypeEnum)))
                if (dutyTaxType != DutyTaxTypeEnum.GST)
                    dutyTaxTypeEnums.Add(dutyTaxType);
            SystemOperationsBAL dutyTaxTypeBAL = new SystemOperationsBAL(
                GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // The tax types that come back are handed to the text box, which binds them to its
            // pick-list.
            ReadOnlyCollection<DutyTaxTypeEntity> dutyTaxTypeEntities = dutyTaxTypeBAL.GetDutyTaxTypes(dutyTaxTypeEnums);
            txtDutyTaxType.BindDutyTaxType(dutyTaxTypeEntities);

            SystemOperationsBAL bal = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            ReadOnlyCollection<VoucherTypeEntity> voucherTypeList = bal.GetVoucherTypes(mainVoucher);
            // A null result leaves the grid with headers but no rows.
            if (voucherTypeList != null)
            {
                foreach (VoucherTypeEntity item in voucherTypeList)
                {
                    ListViewItem listViewItem = new ListViewItem();
                    // The id is stored as a string, and the edit and delete paths parse it back
                    // with short.Parse.
                    listViewItem.Tag = item.VoucherTypeId.ToString();
                    listViewItem.Text = item.VoucherTypeName;
                    listViewItem.SubItems.Add(item.Prefix);
                    listViewItem.SubItems.Add(item.Sufix);
                    listViewItem.SubItems.Add(item.StartNumber.ToString());
                    // Shows the stored flag as Yes or No to match the Is Tax Inv. column. The POS
                    // and excise values are not shown in the grid.
                    listViewItem.SubItems.Add(item.IsTaxInvoice ? "Yes" : "No");
                    this.voucherTypeListView.Items.Add(listViewItem);
                }
            }
        }
        #endregion

        #region Form Events
        private void frmVoucherType_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the close to WindowManager under ManageVoucher_Type.
            WindowManager.WindowClosed(WindowManager.WindowInstances.ManageVoucher_Type);
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // Nothing to load until a base category is chosen.
            if (this.txtMainVoucherType.SelectedId == null)
                return;
            // The category decides which optional fields the add panel shows.
            VoucherTypeEnum mainVoucher = (VoucherTypeEnum)short.Parse(this.txtMainVoucherType.SelectedId.ToString());

            // Tax invoice and tax type apply only to these five categories. The excise flag also
            // needs the business-level ExciseAllowed setting.
            if (mainVoucher == VoucherTypeEnum.Sales || mainVoucher == VoucherTypeEnum.Purchase || mainVoucher == VoucherTypeEnum.CreditNote || mainVoucher == VoucherTypeEnum.DebitNote || mainVoucher == VoucherTypeEnum.RawMaterialsConsumption)
            {
                this.txtIsTaxInvoice.Visible = true;
                this.txtDutyTaxType.Visible = true;
                this.txtIsExciseInvoice.Visible = SettingVariables.Business.ExciseAllowed;
            }
            else
            {
                this.txtIsTaxInvoice.Visible = false;
                this.txtDutyTaxType.Visible = false;
                this.txtIsExciseInvoice.Visible = false;
            }

            // The POS field appears only for Sales, and only when the business has POS turned on.
            this.txtIsPOS.Visible = mainVoucher == VoucherTypeEnum.Sales  && SettingVariables.Business.IsPOS;

            // The grid is bound before pnlBody is enabled, so the user never sees an enabled body
            // holding stale rows. Focus then moves to the New button.
            this.pnlAction.Visible = true;
            this.BindVoucherType();
            this.pnlBody.Enabled = true;
            this.btnNew.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the add panel in edit mode for the first selected row. It hides the three excise
        /// boxes, then fills every field from the stored record. It sets
        /// txtVoucherTypeName.SelectedId to the record's id, so the next save updates that record
        /// instead of creating one.
        /// </summary>
        private void voucherTypeListView_DoubleClick(object sender, EventArgs e)
        {
            if (this.voucherTypeListView.SelectedItems != null
                && this.voucherTypeListView.SelectedItems.Count > 0)
            {
                ListViewItem listViewItem = this.voucherTypeListView.SelectedItems[0];
                this.pnlAddNew.Visible = true;
                this.pnlAction.Visible = false;
                this.txtVoucherTypeName.SetFocus();

                // Parses back the string id that BindVoucherType put in Tag.
                short voucherTypeId = short.Parse(listViewItem.Tag.ToString());
                SystemOperationsBAL bal = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                AccountOperationsBAL accOperations = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

                VoucherTypeEntity voucherType = bal.GetVoucherType(voucherTypeId);
                if (voucherType != null)
                {
                    this.txtExciseAccount.Visible = false;
                    this.txtExciseCess1Account.Visible = false;
                    this.txtExciseCess2Account.Visible = false;

                    this.txtVoucherTypeName.Text = voucherType.VoucherTypeName;
                    this.txtIsTaxInvoice.TextBoxBoolean = voucherType.IsTaxInvoice;
                    this.txtPrefix.Text = voucherType.Prefix;
                    this.txtSuffix.Text = voucherType.Sufix;
                    this.txtIsPOS.TextBoxBoolean = voucherType.IsPOS;
                    this.txtStartNumber.TextBoxDecimal = voucherType.StartNumber;
                    this.txtVoucherTypeName.SelectedId = voucherType.VoucherTypeId;
                    this.txtDutyTaxType.SelectedId = voucherType.TaxTypeId;
                    this.txtDutyTaxType.Text = voucherType.DutyTaxType != null ? voucherType.DutyTaxType.TaxTypeName : string.Empty;
                    // A null excise flag on the record is treated as No.
                    this.txtIsExciseInvoice.TextBoxBoolean = voucherType.IsExciseInvoice.HasValue ? voucherType.IsExciseInvoice.Value : false;
                    // Each excise account is looked up only when its id is set. The box gets both
                    // the id, which btnSave_Click parses, and the account's display name.
                    if (voucherType.ExciseAccountId.HasValue)
                    {
                        AccountEntity account = accOperations.GetAccount(voucherType.ExciseAccountId.Value, false, true, true, true, true);
                        this.txtExciseAccount.SelectedId = voucherType.ExciseAccountId;
                        this.txtExciseAccount.Text = account.AccountName;
                    }
                    if (voucherType.ExciseCess1AccountId.HasValue)
                    {
                        AccountEntity account = accOperations.GetAccount(voucherType.ExciseCess1AccountId.Value, false, true, true, true, true);
                        this.txtExciseCess1Account.SelectedId = voucherType.ExciseCess1AccountId;
                        this.txtExciseCess1Account.Text = account.AccountName;
                    }
                    if (voucherType.ExciseCess2AccountId.HasValue)
                    {
                        AccountEntity account = accOperations.GetAccount(voucherType.ExciseCess2AccountId.Value, false, true, true, true, true);
                        this.txtExciseCess2Account.SelectedId = voucherType.ExciseCess2AccountId;
                        this.txtExciseCess2Account.Text = account.AccountName;
                    }
                }
            }
        }

        /// <summary>
        /// Return behaves like a double-click and opens the row for editing. Delete removes the
        /// selected row, but only when one is selected.
        /// </summary>
        private void voucherTypeListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.voucherTypeListView_DoubleClick(sender, e);
            }
            else if (e.KeyCode == Keys.Delete
                && this.voucherTypeListView.SelectedItems != null
                && this.voucherTypeListView.SelectedItems.Count > 0)
            {
                this.DeleteItem();
            }
        }

        /// <summary>
        /// Repeats the selection check because btnDelete_Click calls this without one. With an
        /// empty grid or no selection it does nothing.
        /// </summary>
        private void DeleteItem()
        {
            if (!(this.voucherTypeListView.Items.Count == 0 || this.voucherTypeListView.SelectedItems == null || this.voucherTypeListView.SelectedItems.Count == 0))
            {
                // Deletes the first selected row by its id, then rebinds so the grid no longer
                // shows it.
                short voucherTypeId = short.Parse(this.voucherTypeListView.SelectedItems[0].Tag.ToString());
                SystemOperationsBAL bal = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                bal.DeleteVoucherType(voucherTypeId);
                this.BindVoucherType();
            }
        }

        /// <summary>
        /// Validates the whole form first, then the add panel. Either failure returns before
        /// anything is parsed or saved.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //Validate Page
            if (!this.ValidateInput(this, false))
            {
                return;
            }

            //Validate Add new
            if (!this.ValidateInput(this.pnlAddNew, false))
            {
                return;
            }

            this.txtVoucherTypeName.SetFocus();
            // Each optional id stays null unless its box holds a non-empty selection. Tax type ids
            // parse as short, and excise account ids parse as Guid.
            short? taxTypeId = null;
            if (this.txtDutyTaxType.SelectedId != null && !string.IsNullOrEmpty(this.txtDutyTaxType.SelectedId.ToString()))
            {
                taxTypeId = short.Parse(this.txtDutyTaxType.SelectedId.ToString());
            }

            Guid? exciseAccountId = null;
            Guid? exciseCess1AccountId = null;
            Guid? exciseCess2AccountId = null;
            if (this.txtExciseAccount.SelectedId != null && !string.IsNullOrEmpty(this.txtExciseAccount.SelectedId.ToString()))
            {
                exciseAccountId = Guid.Parse(this.txtExciseAccount.SelectedId.ToString());
            }
            if (this.txtExciseCess1Account.SelectedId != null && !string.IsNullOrEmpty(this.txtExciseCess1Account.SelectedId.ToString()))
            {
                exciseCess1AccountId = Guid.Parse(this.txtExciseCess1Account.SelectedId.ToString());
            }
            if (this.txtExciseCess2Account.SelectedId != null && !string.IsNullOrEmpty(this.txtExciseCess2Account.SelectedId.ToString()))
            {
                exciseCess2AccountId = Guid.Parse(this.txtExciseCess2Account.SelectedId.ToString());
            }

            short mainVoucher = short.Parse(this.txtMainVoucherType.SelectedId.ToString());
            SystemOperationsBAL bal = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // The id is 0 when no record was opened for editing, and non-zero after a
            // double-click, Return or Edit. This is how the save tells a new voucher type from a
            // changed one.
            short voucherTypeId = this.txtVoucherTypeName.SelectedId != null && !string.IsNullOrEmpty(this.txtVoucherTypeName.SelectedId.ToString()) ? short.Parse(this.txtVoucherTypeName.SelectedId.ToString()) : (short)0;

            // The start number is cast from decimal to int, which drops any fraction: 12.7 becomes
            // 12. A value outside the int range makes the cast throw an OverflowException.
            bal.SaveVoucherType(
                voucherTypeId,
                mainVoucher,
                this.txtVoucherTypeName.Text,
                this.txtPrefix.Text,
                this.txtSuffix.Text,
                (int)this.txtStartNumber.TextBoxDecimal,
                this.txtIsTaxInvoice.TextBoxBoolean,
                taxTypeId,
                this.txtIsExciseInvoice.TextBoxBoolean,
                exciseAccountId,
                exciseCess1AccountId,
                exciseCess2AccountId,
                this.txtIsPOS.TextBoxBoolean);
            
            // Clears the edit id and the main fields and restores the start number to 1, so the
            // next save counts as a new record. The grid is then rebuilt and the action bar comes
            // back.
            this.txtVoucherTypeName.SelectedId = null;
            this.txtVoucherTypeName.Text = string.Empty;
            this.txtIsTaxInvoice.TextBoxBoolean = false;
            this.txtPrefix.Text = string.Empty;
            this.txtSuffix.Text = string.Empty;
            this.txtDutyTaxType.SelectedId = null;
            this.txtIsPOS.TextBoxBoolean = false;
            this.txtDutyTaxType.Text = string.Empty;
            this.txtStartNumber.TextBoxDecimal = 1;
            this.BindVoucherType();
            this.pnlAddNew.Visible = false;
            this.pnlAction.Visible = true;
        }

        /// <summary>
        /// Opens the empty add panel. txtVoucherTypeName.SelectedId is left as the last save or
        /// load set it.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            this.pnlAddNew.Visible = true;
            this.pnlAction.Visible = false;
            this.txtVoucherTypeName.SetFocus();
        }

        /// <summary>
        /// Edit shares the double-click path, so it likewise needs a selected row.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.voucherTypeListView_DoubleClick(sender, e);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.DeleteItem();
        }
        #endregion
        #region GistListView
        /// <summary>
        /// To list out Main Voucher Types
        /// </summary>
        GistListViewWithActionBar selectMainVoucherTypeListview;
        /// <summary>
        /// To list out Tax Types (GST)
        /// </summary>
        GistListViewWithActionBar selectDutyTaxTypeListview;
        #endregion

        #region Excise
        /// <summary>
        /// Pick-lists for the three excise account boxes. ShowExciseAccount fills them from
        /// lstTaxAccounts.
        /// </summary>
        GistListViewWithActionBar listviewExciseAccount;
        GistListViewWithActionBar listviewExciseCess1Account;
        GistListViewWithActionBar listviewExciseCess2Account;
        /// <summary>
        /// Loads tax accounts once, in the constructor.
        /// </summary>
        private BackgroundWorker backgroundWorkerTaxAccounts;
        /// <summary>
        /// Written by the worker thread and read by ShowExciseAccount. It stays null until the load
        /// has finished.
        /// </summary>
        private ReadOnlyCollection<AccountEntity> lstTaxAccounts;
        #endregion
    }
}
