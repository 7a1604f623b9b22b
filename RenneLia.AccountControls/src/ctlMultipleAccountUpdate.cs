/*
 * Loads the ledger accounts of the kind chosen by the radio buttons into an editable SourceGrid,
 * and removes selected accounts once the parent window's yes/no prompt closes. The constructor
 * creates the grid and a hidden list view, and the Load handler attaches the KeyEvent and
 * ValueChangedEvent controllers, handing KeyEvent the shared lstGroups instance. BindGrid, which
 * the Load Records button calls, fetches lstAccounts, rebuilds the columns for that account kind,
 * refills lstGroups and then binds through RefreshGridRecords. The delete path reads the grid
 * selection, deletes each matching account, removes it from lstAccounts and rebinds, so
 * lstAccounts is the state these methods share.
 */
using DevAge.ComponentModel;
using RenneLia;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Master.Account.Entities;
using RenneLia.Master.AccountMasterEntities;
using SourceGrid;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Virtual;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Collections.ObjectModel;
using System.Linq;
using RenneLia.CoreControls.UserControls;


namespace RenneLia.AccountControls
{
    /// <summary>
    /// Edits the ledger accounts of one type (debtors, creditors or other) in a single grid, and
    /// deletes the selected ones after confirmation.
    /// </summary>
    public class ctlMultipleAccountUpdate : UserControl
    {
        SourceGrid.DataGrid gridAccounts;
        AccountOperationsBAL accountOperations;
        /// <summary>
        /// Replaced by a new wrapper on every RefreshGridRecords call, so nothing should keep an
        /// older instance.
        /// </summary>
        BoundList<MultipleAccountEntity> mBoundList;
        /// <summary>
        /// Null until BindGrid first runs, and shrunk in place by the delete handler when a delete
        /// succeeds.
        /// </summary>
        List<MultipleAccountEntity> lstAccounts;
        /// <summary>
        /// Created once here and never reassigned. Each entry's Values dictionary is keyed by the
        /// captions built in BindGrid.
        /// </summary>
        List<ListDataSourceValue> lstGroups;
        private System.ComponentModel.IContainer components = null;
        private RenneLia.CustomControls.NormalPanel normalPanelHeader;
        private RenneLia.CustomControls.NormalPanel normalPanelFooter;
        private RenneLia.CustomControls.CloseButton btnClose;
        private RenneLia.CustomControls.NormalPanel normalPanelAccounts;
        private RenneLia.CoreControls.UserControls.GistListViewWithActionBar customListView1;
        private System.Windows.Forms.RadioButton rbCreditors;
        private System.Windows.Forms.RadioButton rbDebtors;
        private System.Windows.Forms.RadioButton rbOther;
        private RenneLia.CustomControls.NormalButton btnLoad;
        /// <summary>
        /// A label, not a button. Its Click event opens the delete prompt.
        /// </summary>
        private RenneLia.CustomControls.BigBoldLabel btnDelete;
        private RenneLia.CustomControls.BigBoldLabel bigBoldLabel1;

        public ctlMultipleAccountUpdate()
        {
            // Must run first: normalPanelAccounts, which the grid is added to below, is created
            // inside InitializeComponent.
            InitializeComponent();

            // Account reads and deletes are scoped to the current user, business and year in
            // GlobalVariables.
            accountOperations = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            gridAccounts = new SourceGrid.DataGrid();
            lstGroups = new List<ListDataSourceValue>();

            // Docked Fill inside the accounts panel, so the grid takes the space between the
            // header and footer panels.
            normalPanelAccounts.Controls.Add(gridAccounts);
            gridAccounts.Dock = DockStyle.Fill;
            gridAccounts.PreviewKeyDown += new PreviewKeyDownEventHandler(gridAccounts_PreviewKeyDown);

            // The list view starts hidden at the right edge. It is passed to the KeyEvent
            // controller on Load.
            customListView1 = new GistListViewWithActionBar();
            Controls.Add(customListView1);
            customListView1.Dock = DockStyle.Right;
            customListView1.Visible = false;
            
        }

        /// <summary>
        /// This wraps the current lstAccounts in a new BoundList, so lstAccounts must already be
        /// loaded by BindGrid. AllowNew is false so the grid shows no blank row for adding.
        /// </summary>
        void RefreshGridRecords()
        {
            mBoundList = new BoundList<MultipleAccountEntity>(lstAccounts);
            this.gridAccounts.DataSource = mBoundList;
            this.mBoundList.AllowNew = false;
            gridAccounts.DataSource = mBoundList;
            // Row selection makes a click select whole rows, which SelectedDataRows in the delete
            // handler returns as entities.
            this.gridAccounts.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.gridAccounts.SpecialKeys = SourceGrid.GridSpecialKeys.Arrows | SourceGrid.GridSpecialKeys.Tab;
            // The selection is dropped when the grid loses focus.
            gridAccounts.Selection.FocusStyle = FocusStyle.RemoveSelectionOnLeave;
            gridAccounts.Refresh();
        }


        /// <summary>
        /// Return is sent on as Tab, so Enter moves to the next cell like Tab, which the grid
        /// handles as a special key.
        /// </summary>
        void gridAccounts_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// Order matters: the columns and the account list must both be ready before
        /// RefreshGridRecords assigns the data source. The first argument of each Columns.Add names
        /// the MultipleAccountEntity property the column binds to.
        /// </summary>
        public void BindGrid(System.Windows.Forms.Form parentForm)
        {

            // BindGrid can run again from the Load button, and the column set depends on the
            // chosen account type, so start from no columns.
            this.gridAccounts.Columns.Clear();

            // Exactly one flag is passed as true. When neither debtors nor creditors is checked,
            // other accounts are loaded.
            if (rbDebtors.Checked)
            {
                lstAccounts = accountOperations.GetMultipleAccountList(true, false, false);
            }
            else if (rbCreditors.Checked)
            {
                lstAccounts = accountOperations.GetMultipleAccountList(false, true, false);
            }
            else
            {
                lstAccounts = accountOperations.GetMultipleAccountList(false, false, true);
            }
            // Editable cells open their editor on focus, on double-click, or when any key is
            // typed.
            EditableMode activeEditMode = EditableMode.Focus | EditableMode.DoubleClick | EditableMode.AnyKey;


            // Each editor is typed, and the text typed into the cell is converted to that type,
            // here string and decimal for the opening amount below.
            SourceGrid.Cells.Editors.EditorBase etbAccountName = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            etbAccountName.EditableMode = activeEditMode;

            SourceGrid.Cells.Editors.EditorBase etbOpeningAmount = new SourceGrid.Cells.Editors.TextBox(typeof(decimal));
            // Numeric, type and date columns also open their editor on F2.
            etbOpeningAmount.EditableMode = activeEditMode|EditableMode.F2Key;

            SourceGrid.Cells.Editors.EditorBase etbOpeningAmountMode = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            etbOpeningAmountMode.EditableMode = activeEditMode|EditableMode.F2Key;

            SourceGrid.Cells.Editors.EditorBase etbOpeningDate = new SourceGrid.Cells.Editors.TextBox(typeof(DateTime));
            etbOpeningDate.EditableMode = activeEditMode|EditableMode.F2Key;

            SourceGrid.Cells.Editors.EditorBase etbGroup = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            // The group can be changed only for other accounts. For debtors and creditors it is
            // read-only.
            if (rbOther.Checked)
            {
                etbGroup.EditableMode = activeEditMode;
            }
            else
            {
                etbGroup.EditableMode = EditableMode.None;
            }

            // The id columns get editors that never open, so ids cannot be changed from the grid.
            SourceGrid.Cells.Editors.EditorBase etbAccountId = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            etbAccountId.EditableMode = EditableMode.None;
            SourceGrid.Cells.Editors.EditorBase etbGroupId = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            etbGroupId.EditableMode = EditableMode.None;

            // Shared columns come first in a fixed order: name, group, opening amount, opening
            // type, opening date.
            this.gridAccounts.Columns.Add("AccountName", "Account Name", etbAccountName).Width = 300;
            
            this.gridAccounts.Columns.Add("GroupName", "Group Name", etbGroup).Width = 200;
           
            this.gridAccounts.Columns.Add("OpeningAmount", "Opening Amount", etbOpeningAmount).Width = 100;
            this.gridAccounts.Columns.Add("OpeningType", "Opening Type", etbOpeningAmountMode).Width = 100;
            this.gridAccounts.Columns.Add("OpeningDate", "Opening Date", etbOpeningDate).Width = 150;

            // Credit-term columns exist only for debtors and creditors, so column positions differ
            // between the account types.
            if (rbDebtors.Checked || rbCreditors.Checked)
            {
                SourceGrid.Cells.Editors.EditorBase etbBillAdjustment = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                etbBillAdjustment.EditableMode = activeEditMode | EditableMode.F2Key;
                // Typed as short, so credit days must fit in -32768 to 32767.
                SourceGrid.Cells.Editors.EditorBase etbCreditDays = new SourceGrid.Cells.Editors.TextBox(typeof(short));
                etbCreditDays.EditableMode = activeEditMode | EditableMode.F2Key;
                SourceGrid.Cells.Editors.EditorBase etbChargesAfter = new SourceGrid.Cells.Editors.TextBox(typeof(decimal));
                etbChargesAfter.EditableMode = activeEditMode | EditableMode.F2Key;
                SourceGrid.Cells.Editors.EditorBase etbCreditLimit = new SourceGrid.Cells.Editors.TextBox(typeof(decimal)); etbCreditLimit.EditableMode = activeEditMode | EditableMode.F2Key;

                // For debtors and creditors these make nine columns in all, two of them hidden.
                // Other accounts get seven, two of them hidden.
                this.gridAccounts.Columns.Add("BillAdjustment", "Bill Adjst(Y/N)", etbBillAdjustment).Width = 120;
                this.gridAccounts.Columns.Add("CreditDays", "Credit Days", etbCreditDays).Width = 100;
                this.gridAccounts.Columns.Add("ChargesAfterDue", "Charges %", etbChargesAfter).Width = 100;
                this.gridAccounts.Columns.Add("CreditLimit", "Credit Limit", etbCreditLimit).Width = 150;
            }

            // AccountId and GroupId must stay the last two columns, because the next two lines
            // hide them by counting back from the end. Adding a column after them would hide the
            // wrong ones.
            this.gridAccounts.Columns.Add("AccountId", "AccountId", etbAccountId).Width = 0;
            this.gridAccounts.Columns.Add("GroupId", "GroupId", etbGroupId).Width = 0;
            this.gridAccounts.Columns[this.gridAccounts.Columns.Count - 1].Visible = false;
            this.gridAccounts.Columns[this.gridAccounts.Columns.Count - 2].Visible = false;

            mBoundList = new BoundList<MultipleAccountEntity>(lstAccounts);

            // Groups are fetched on each BindGrid call with the same user, business and year scope
            // as the accounts.
            ReadOnlyCollection<AccountGroupEntity> lstSourceGroup = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetAccountGroups();
            // The list is cleared and refilled in place, not replaced. The KeyEvent controller
            // added on Load holds this same instance, so a new list would leave that controller
            // with stale groups.
            lstGroups.Clear();
            foreach (AccountGroupEntity accountGroup in lstSourceGroup)
            {
                // Example: a group with a parent yields three keys, "Group Name", "Under Group"
                // and "GroupId". A top-level group yields only the first and last.
                ListDataSourceValue drpSourceValue = new ListDataSourceValue();
                drpSourceValue.Values = new Dictionary<string, string>();
                drpSourceValue.Values.Add("Group Name", accountGroup.GroupName);
                // The "Under Group" key is added only for groups that have a parent. Readers of
                // Values must not assume it is there.
                if (accountGroup.ParentGroupid.HasValue)
                {
                    drpSourceValue.Values.Add("Under Group", accountGroup.ParentGroupName);
                }

                // The Guid-like id is kept as text because Values holds only strings.
                drpSourceValue.Values.Add("GroupId", accountGroup.GroupId.ToString());
                lstGroups.Add(drpSourceValue);
            }

            

            // Bound last, after the columns and lstGroups are ready.
            RefreshGridRecords();
        }

        /// <summary>
        /// Closes the whole parent form, not just this control.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            this.ParentForm.Close();
        }

        private void ctlMultipleAccount_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Nothing is deleted here. The work happens in baseWindow_MessageYesNoClosedCompleted
        /// after the prompt closes.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // ParentForm must be a BaseWindow, or this cast throws InvalidCastException.
            var window = ((BaseWindow)this.ParentForm);
            // Subscribe before showing the prompt. The handler unsubscribes itself first, so each
            // Delete click gets one callback. The removal works with a new delegate because
            // delegates compare by target and method.
            window.MessageYesNoClosedCompleted +=new EventHandler<WindowCloseEventArgs>(baseWindow_MessageYesNoClosedCompleted);
            // The second message gets " selected account(s)" in place of its format placeholder,
            // leading space included.
            window.ShowConfirmationMessage(this, string.Format(GistResource.DeleteRecordTitle, "Account"), string.Format(GistResource.DeleteRecordMsg, " selected account(s)"));
        }

        /// <summary>
        /// Runs when the confirmation closes. It deletes each selected account through the BAL,
        /// counts it removed only on DeleteSuccess, then rebinds and reports the names that failed.
        /// </summary>
        void baseWindow_MessageYesNoClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            var window = ((BaseWindow)this.ParentForm);
            window.MessageYesNoClosedCompleted -= new EventHandler<WindowCloseEventArgs>(baseWindow_MessageYesNoClosedCompleted);
            // Stays empty when every delete succeeds, so no failure message is shown.
            string invalidAccountRecords = string.Empty;

            // Nothing happens on an empty selection or any answer other than Yes or OK.
            if (gridAccounts.Selection != null && !gridAccounts.Selection.IsEmpty() && (e.Result == System.Windows.Forms.DialogResult.Yes || e.Result == System.Windows.Forms.DialogResult.OK))
            {
                // The grid is rebound only after the loop, so the selection being walked still
                // shows every row picked before the prompt.
                foreach (MultipleAccountEntity item in gridAccounts.SelectedDataRows)
                {
                    Guid accountId = item.AccountId;
                    // Only rows still found by id in lstAccounts are deleted, because the
                    // refreshed grid is rebuilt from that list. Unmatched rows are skipped
                    // silently.
                    MultipleAccountEntity entiity = lstAccounts.Where(w => w.AccountId == accountId).FirstOrDefault();
                    if (entiity != null)
                    {
                        // One delete call per selected row. A failure does not stop the loop, so
                        // later rows are still tried.
                        var delResult = accountOperations.DeleteAccount(accountId);
                        // Any status other than DeleteSuccess counts as a failure and leaves the
                        // row in lstAccounts.
                        if (delResult.Status == Common.DeleteOperations.DeleteResult.DeleteState.DeleteSuccess)
                        {
                            lstAccounts.Remove(entiity);
                        }
                        else
                        {
                            // Failed names are gathered and shown in one message after the loop,
                            // for example "'Cash' 'Bank' ".
                            invalidAccountRecords += "'" + item.AccountName + "' ";
                        }
                    }

                }
                // Rebuilding from lstAccounts drops the rows whose delete succeeded.
                RefreshGridRecords();
                if (!string.IsNullOrEmpty(invalidAccountRecords))
                {
                    // Every failed delete is reported under the CantDeleteSystemAccount message,
                    // whatever status caused it.
                    window.ShowMessage(string.Format(GistResource.CantDeleteSystemAccount, invalidAccountRecords));
                }
            }
        }

        /// <summary>
        /// Reloads the accounts for whichever radio button is checked now and rebuilds the columns
        /// for that kind.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            BindGrid(this.ParentForm);
        }

        private void ctlMultipleAccountUpdate_Load(object sender, EventArgs e)
        {
            // Runs on Load, after the constructor has created lstGroups and customListView1, and
            // when ParentForm is available to pass on.
            gridAccounts.Controller.AddController(new KeyEvent(this.ParentForm, this.customListView1, lstGroups));
            // Controllers are added here once, not in BindGrid, so reloading the grid through the
            // Load button does not stack duplicate controllers.
            gridAccounts.Controller.AddController(new ValueChangedEvent());
        }

        /// <summary>
        /// Releases components when it has been set, then lets the base control dispose its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a header docked top with the three radio buttons, Load and Close, a
        /// footer docked bottom with the hint label and Delete, and the accounts panel filling the
        /// rest. Debtors starts checked, so a load without any change shows debtors. The radio
        /// buttons share the header panel, so checking one unchecks the others, which the if/else
        /// chain in BindGrid relies on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlMultipleAccountUpdate));
            this.normalPanelHeader = new RenneLia.CustomControls.NormalPanel();
            this.btnLoad = new RenneLia.CustomControls.NormalButton();
            this.rbOther = new System.Windows.Forms.RadioButton();
            this.rbCreditors = new System.Windows.Forms.RadioButton();
            this.rbDebtors = new System.Windows.Forms.RadioButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.normalPanelFooter = new RenneLia.CustomControls.NormalPanel();
            this.bigBoldLabel1 = new RenneLia.CustomControls.BigBoldLabel();
            this.btnDelete = new RenneLia.CustomControls.BigBoldLabel();
            this.normalPanelAccounts = new RenneLia.CustomControls.NormalPanel();
            this.normalPanelHeader.SuspendLayout();
            this.normalPanelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelHeader
            // 
            this.normalPanelHeader.BackColor = System.Drawing.Color.LightYellow;
            this.normalPanelHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanelHeader.Controls.Add(this.btnLoad);
            this.normalPanelHeader.Controls.Add(this.rbOther);
            this.normalPanelHeader.Controls.Add(this.rbCreditors);
            this.normalPanelHeader.Controls.Add(this.rbDebtors);
            this.normalPanelHeader.Controls.Add(this.btnClose);
            this.normalPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanelHeader.Location = new System.Drawing.Point(0, 0);
            this.normalPanelHeader.Name = "normalPanelHeader";
            this.normalPanelHeader.Size = new System.Drawing.Size(1082, 36);
            this.normalPanelHeader.TabIndex = 0;
            // 
            // btnLoad
            // 
            this.btnLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoad.Location = new System.Drawing.Point(610, -2);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(97, 37);
            this.btnLoad.TabIndex = 4;
            this.btnLoad.Text = "&Load Records";
            this.btnLoad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // rbOther
            // 
            this.rbOther.AutoSize = true;
            this.rbOther.Location = new System.Drawing.Point(414, 9);
            this.rbOther.Name = "rbOther";
            this.rbOther.Size = new System.Drawing.Size(99, 17);
            this.rbOther.TabIndex = 3;
            this.rbOther.Text = "Other Accounts";
            this.rbOther.UseVisualStyleBackColor = true;
            // 
            // rbCreditors
            // 
            this.rbCreditors.AutoSize = true;
            this.rbCreditors.Location = new System.Drawing.Point(198, 9);
            this.rbCreditors.Name = "rbCreditors";
            this.rbCreditors.Size = new System.Drawing.Size(154, 17);
            this.rbCreditors.TabIndex = 2;
            this.rbCreditors.Text = "Sundry Creditors (Suppliers)";
            this.rbCreditors.UseVisualStyleBackColor = true;
            // 
            // rbDebtors
            // 
            this.rbDebtors.AutoSize = true;
            this.rbDebtors.Checked = true;
            this.rbDebtors.Location = new System.Drawing.Point(12, 9);
            this.rbDebtors.Name = "rbDebtors";
            this.rbDebtors.Size = new System.Drawing.Size(139, 17);
            this.rbDebtors.TabIndex = 1;
            this.rbDebtors.TabStop = true;
            this.rbDebtors.Text = "Sundry Debtors (Parties)";
            this.rbDebtors.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(983, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 34);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.BackColor = System.Drawing.Color.LightYellow;
            this.normalPanelFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanelFooter.Controls.Add(this.bigBoldLabel1);
            this.normalPanelFooter.Controls.Add(this.btnDelete);
            this.normalPanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 484);
            this.normalPanelFooter.Name = "normalPanelFooter";
            this.normalPanelFooter.Size = new System.Drawing.Size(1082, 39);
            this.normalPanelFooter.TabIndex = 2;
            // 
            // bigBoldLabel1
            // 
            this.bigBoldLabel1.AutoSize = true;
            this.bigBoldLabel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.bigBoldLabel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.bigBoldLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bigBoldLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bigBoldLabel1.Location = new System.Drawing.Point(0, 0);
            this.bigBoldLabel1.Name = "bigBoldLabel1";
            this.bigBoldLabel1.Size = new System.Drawing.Size(181, 22);
            this.bigBoldLabel1.TabIndex = 4;
            this.bigBoldLabel1.Text = "press enter to SAVE.";
            this.bigBoldLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDelete
            // 
            this.btnDelete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new System.Drawing.Point(983, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(97, 37);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // normalPanelAccounts
            // 
            this.normalPanelAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalPanelAccounts.Location = new System.Drawing.Point(0, 36);
            this.normalPanelAccounts.Name = "normalPanelAccounts";
            this.normalPanelAccounts.Size = new System.Drawing.Size(1082, 448);
            this.normalPanelAccounts.TabIndex = 2;
            // 
            // ctlMultipleAccountUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.normalPanelAccounts);
            this.Controls.Add(this.normalPanelHeader);
            this.Controls.Add(this.normalPanelFooter);
            this.Name = "ctlMultipleAccountUpdate";
            this.Size = new System.Drawing.Size(1082, 523);
            this.Load += new System.EventHandler(this.ctlMultipleAccountUpdate_Load);
            this.Enter += new System.EventHandler(this.ctlMultipleAccount_Enter);
            this.normalPanelHeader.ResumeLayout(false);
            this.normalPanelHeader.PerformLayout();
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// A grid controller whose value-change hook only forwards to ControllerBase, adding no
    /// behavior of its own.
    /// </summary>
    class ValueChangedEvent : SourceGrid.Cells.Controllers.ControllerBase
    {
        public override void OnValueChanged(SourceGrid.CellContext sender, EventArgs e)
        {
            base.OnValueChanged(sender, e);
        }
    }
}
