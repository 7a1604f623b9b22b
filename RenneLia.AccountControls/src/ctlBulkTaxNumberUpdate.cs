/*
 * Lists debtor and creditor accounts in an editable grid so each account's GSTIN/tax number, state
 * and dealer type can be changed in place, with each change written at once through
 * AccountOperationsBAL. BindGrid starts a load: DoLoadAsyncRecords fetches the accounts (only
 * those with no GST number when the checkbox is ticked), the states and the dealer types, and
 * LoadAsyncRecords_Completed builds the columns, binds the rows and attaches
 * KeyEventBulkTaxUpdate. In that controller, OnEditStarting records the edited row's account id
 * and sets up the shared textbox editor, which the later saves depend on. The GSTIN is saved on
 * Return or Tab, and state or dealer type is saved when an item is picked from the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SourceGrid;
using RenneLia.BAL.Masters.AccountMastersBAL;
using System.Collections.ObjectModel;
using RenneLia.Master.Account.Entities;
using RenneLia.CommonEntities;
using DevAge.ComponentModel;
using SourceGrid.Cells.Controllers;
using System.ComponentModel;
using RenneLia.BAL.SystemBAL;
using RenneLia.EventArguments;
using RenneLia.CoreControls.UserControls;
using RenneLia.Common;

namespace RenneLia.AccountControls
{
    public partial class ctlBulkTaxNumberUpdate : AccountControlsBase
    {
        ctlAccount accountControl;
        bool showOnlyBlankGSTIN;
        /// <summary>
        /// The full result of the last fetch, kept even when the blank-GSTIN filter narrows
        /// lstAccounts.
        /// </summary>
        ReadOnlyCollection<AccountSelectEntity> lstAcc;
        SourceGrid.DataGrid gridAccounts;
        AccountOperationsBAL accountOperations;
        BoundList<MultipleTaxAccountEntity> mBoundList;
        List<MultipleTaxAccountEntity> lstAccounts;
        /// <summary>
        /// The lookup lists are fetched in the background load and handed to the key controller,
        /// which uses them to fill the state and dealer type pick lists.
        /// </summary>
        ReadOnlyCollection<StateEntity> lstStates;
        ReadOnlyCollection<TaxDealerTypeEntity> lstDealerType;
        /// <summary>
        /// Set by BindGrid and reused by the checkbox reload, so the reload keeps the same form as
        /// the Escape target.
        /// </summary>
        Form parentForm;
        /// <summary>
        /// Stays null until the first completed load, which is how the controllers get attached
        /// only once.
        /// </summary>
        KeyEventBulkTaxUpdate keyController;
        public ctlBulkTaxNumberUpdate()
        {
            InitializeComponent();

            // Built once with the global user, business and year ids, so it keeps the ids that
            // were current when the control was created.
            accountOperations = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            gridAccounts = new SourceGrid.DataGrid();
            // The grid is created in code, not in the designer, and fills the panel between the
            // header and the footer.
            normalPanelAccounts.Controls.Add(gridAccounts);
            gridAccounts.Dock = DockStyle.Fill;
            gridAccounts.PreviewKeyDown+=new PreviewKeyDownEventHandler(gridAccounts_PreviewKeyDown);

            // Hidden and docked right; the key controller attaches it to the state and dealer type
            // editors as their pick list.
            customListView1 = new GistListViewWithActionBar();
            this.Controls.Add(customListView1);
            customListView1.Dock = DockStyle.Right;
            customListView1.Visible = false;

            accountControl = new ctlAccount(Enums.AccountTypeEnum.Customer);
            this.Controls.Add(accountControl);
            accountControl.Visible = false;
            // Copies the initial checkbox state so that the first load matches what the checkbox
            // shows.
            showOnlyBlankGSTIN = chkShowOnlyBlankGSTIN.Checked;
        }

        /// <summary>
        /// Wraps the current lstAccounts in a BoundList for the grid. AllowNew is false so no blank
        /// row can be added, and selection is by whole row.
        /// </summary>
        void RefreshGridRecords()
        {
            mBoundList = new BoundList<MultipleTaxAccountEntity>(lstAccounts);
            gridAccounts.DataSource = mBoundList;
            mBoundList.AllowNew = false;

            gridAccounts.DataSource = mBoundList;
            gridAccounts.SelectionMode = GridSelectionMode.Row; 
            gridAccounts.SpecialKeys = GridSpecialKeys.Arrows | GridSpecialKeys.Tab;
            gridAccounts.Selection.FocusStyle = FocusStyle.RemoveSelectionOnLeave;
            gridAccounts.Refresh();
        }

        void gridAccounts_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Turns Enter into Tab so that it moves to the next cell. KeyEventBulkTaxUpdate saves
            // the GSTIN on either key, which is how the footer's "press enter to SAVE" works.
            if(e.KeyCode==Keys.Return)
            {
                SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// Has the signature of a BackgroundWorker DoWork handler, so it only fills data fields and
        /// touches no controls.
        /// </summary>
        protected override void DoLoadAsyncRecords(object sender, DoWorkEventArgs e)
        {
            lstAcc = accountOperations.GetDebtorsCreditorsAccounts();

            // Keeps only accounts whose TaxGSTNumber is null or empty. For example, accounts with
            // "", null and a filled number give two rows.
            if(showOnlyBlankGSTIN)
            lstAccounts = lstAcc.Where(w => string.IsNullOrEmpty(w.TaxGSTNumber)).Select(acc => new MultipleTaxAccountEntity()
            {
                AccountId = acc.AccountId,
                AccountName = acc.AccountName,
                DealerType = acc.DealerTypeName,
                GSTTaxNumber = acc.TaxGSTNumber,
                StateId = acc.StateId,
                StateName = acc.StateName,
                GroupName=acc.GroupName
            }).ToList();

            else
                    lstAccounts = lstAcc.Select(acc => new MultipleTaxAccountEntity()
                {
                    AccountId = acc.AccountId,
                    AccountName = acc.AccountName,
                    DealerType = acc.DealerTypeName,
                    GSTTaxNumber = acc.TaxGSTNumber,
                    StateId = acc.StateId,
                    StateName = acc.StateName,
                    GroupName=acc.GroupName
                }).ToList();

            StateMasterBAL m = new StateMasterBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            // Only states of GlobalVariables.CountryId are offered in the State Name pick list.
            lstStates = m.GetStates(GlobalVariables.CountryId);

            lstDealerType = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetDealerType();
            base.DoLoadAsyncRecords(sender, e);
        }

        /// <summary>
        /// Runs after the background fetch and does all the control work: building the columns,
        /// binding the rows and setting progress.
        /// </summary>
        protected override void LoadAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cleared first so that a reload from the checkbox does not add the columns a second
            // time.
            gridAccounts.Columns.Clear();
            // Cells with this mode open for editing on focus, on any key or on a double click.
            SourceGrid.EditableMode editableOnFocus = SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.AnyKey | SourceGrid.EditableMode.DoubleClick;

            SourceGrid.Cells.Editors.EditorBase editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            // Account Name and Group Name use EditableMode.None, so they stay read-only.
            editor.EditableMode = SourceGrid.EditableMode.None;
    
            SourceGrid.Cells.Editors.EditorBase editorStates = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            editorStates.EditableMode = SourceGrid.EditableMode.None;

            SourceGrid.Cells.Editors.EditorBase editorStatesWithGSTIN = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            editorStatesWithGSTIN.EditableMode = editableOnFocus;

            SourceGrid.Cells.Editors.EditorBase editorStatesWithGSTIN1 = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            // One editor instance serves both the State Name and the Dealer Type columns, so
            // OnEditStarting rebinds its textbox for the column being edited each time.
            editorStatesWithGSTIN1.EditableMode = editableOnFocus;

            SourceGrid.Cells.Editors.EditorBase editorText = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            editorText.EditableMode = editableOnFocus;


            // The first argument names a MultipleTaxAccountEntity property. This order fixes the
            // column indices 2, 3 and 4 that KeyEventBulkTaxUpdate tests, so inserting a column
            // before GSTIN/Tax# shifts them.
            gridAccounts.Columns.Add("AccountName", "Account Name", editor).Width = 450;
            gridAccounts.Columns.Add("GroupName", "Group Name", editorStates).Width = 200;
            gridAccounts.Columns.Add("StateName", "State Name", editorStatesWithGSTIN1).Width=300;
            gridAccounts.Columns.Add("DealerType", "Dealer Type", editorStatesWithGSTIN1).Width = 200;
            gridAccounts.Columns.Add("GSTTaxNumber", "GSTIN/Tax#", editorText).Width = 100;
            gridAccounts.Columns.Add("AccountId", "AccountId", editorText).Width = 0;
            gridAccounts.Columns.Add("StateId","StateId",editorStatesWithGSTIN).Width=0;

            // Index 5 is AccountId and index 6 is StateId; they are bound but hidden, on top of
            // having width 0.
            gridAccounts.Columns[5].Visible = false;
            gridAccounts.Columns[6].Visible = false;

            normalProgressBar1.Value = 80;

            // Binds the freshly fetched rows; progress goes 20, then 80, then 100 over one load.
            RefreshGridRecords();

            // DataSource is not reassigned after this, so the grid keeps the BoundList set in
            // RefreshGridRecords. DoLoadAsyncRecords replaces lstAccounts again on the next load.
            lstAccounts = new List<MultipleTaxAccountEntity>();
            mBoundList = new BoundList<MultipleTaxAccountEntity>(lstAccounts);

            // Passes parentForm so Escape can close it. parentForm is null until BindGrid has been
            // called. The controllers are added on the first load only, so a reload does not
            // handle each key or edit again.
            if (keyController == null)
            {
                // The controller keeps the state and dealer type lists from this first load; later
                // reloads fetch new lists but do not pass them on.
                keyController = new KeyEventBulkTaxUpdate(parentForm, gridAccounts, customListView1,lstStates,lstDealerType);
                gridAccounts.Controller.AddController(keyController);
                gridAccounts.Controller.AddController(new TaxValueChangedEvent());
            }

            normalProgressBar1.Value = 100;
            normalProgressBar1.Visible = false;


            base.LoadAsyncRecords_Completed(sender, e);
        }

        /// <summary>
        /// The entry point for loading. The grid stays empty until this is called, and the form
        /// passed in becomes the target that Escape closes.
        /// </summary>
        public void BindGrid(Form parentForm)
        {
            this.parentForm = parentForm;
            normalProgressBar1.Visible = true;
            normalProgressBar1.Value = 20;
            LoadAsync(null);
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            this.ParentForm.Close();
        }

        private void ctlMultipleAccount_Enter(object sender, EventArgs e)
        {
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Uses Control.ParentForm, the form that contains this control at run time, not the
            // parentForm field.
            this.ParentForm.Close();
        }

        private void chkShowOnlyBlankGSTIN_CheckedChanged(object sender, EventArgs e)
        {
            // The flag must be set before BindGrid, because DoLoadAsyncRecords reads it to choose
            // between all accounts and blank-GSTIN accounts.
            showOnlyBlankGSTIN = chkShowOnlyBlankGSTIN.Checked;
            BindGrid(parentForm);
        }
    }
    /// <summary>
    /// Passes value changes on to ControllerBase without adding any behaviour of its own.
    /// </summary>
    public class TaxValueChangedEvent : ControllerBase
    {
        public override void OnValueChanged(CellContext sender, EventArgs e)
        {

            base.OnValueChanged(sender, e);
        }
    }

    /// <summary>
    /// One grid row per account. Property names must match the names given to
    /// gridAccounts.Columns.Add for binding to work.
    /// </summary>
    public class MultipleTaxAccountEntity
    {
        public Guid AccountId { get; set; }

        public string AccountName { set; get; }
        
        public string GroupName { set; get; }
        
        public string StateName { get; set; }
        /// <summary>
        /// Nullable, so accounts with no state still load.
        /// </summary>
        public int? StateId { get; set; }
        public string DealerType { get; set; }
        /// <summary>
        /// Null or empty for the rows that the blank-GSTIN filter keeps.
        /// </summary>
        public string GSTTaxNumber { get; set; }
    }

    /// <summary>
    /// A grid controller that saves edits straight to the database, keyed by the account of the row
    /// whose edit last started.
    /// </summary>
    public class KeyEventBulkTaxUpdate : ControllerBase
    {
        Form frm;
        GistListViewWithActionBar customListView;
        ReadOnlyCollection<StateEntity> lstStates;
        ReadOnlyCollection<TaxDealerTypeEntity> lstDealerType;
        SourceGrid.DataGrid dataGrid;
        AccountOperationsBAL accountOperations;
        /// <summary>
        /// Set in OnEditStarting and read by OnKeyDown and Control_AfterSelect. Until the first
        /// edit starts it is Guid.Empty.
        /// </summary>
        Guid selectedAccountId;

        public KeyEventBulkTaxUpdate(Form form, SourceGrid.DataGrid dataGrid, GistListViewWithActionBar listView, ReadOnlyCollection<StateEntity> states, ReadOnlyCollection<TaxDealerTypeEntity> dealerTypes)
        {
            frm = form;
            customListView = listView;
            lstStates = states;
            this.dataGrid = dataGrid;
            lstDealerType = dealerTypes;
            // A separate BAL instance from the control's, built with the global ids current when
            // the controller is created.
            accountOperations = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        public override void OnKeyDown(CellContext sender, KeyEventArgs e)
        {
            // Null if the cell's editor is not a SourceGrid TextBox; every column set up here uses
            // one.
            SourceGrid.Cells.Editors.TextBox txtEditState = sender.Cell.Editor as SourceGrid.Cells.Editors.TextBox;

            if (e.KeyCode == Keys.Return || e.KeyCode==Keys.Tab)
            {
                // Column 4 is GSTIN/Tax#. The typed text, even an empty one, is written for
                // selectedAccountId, so a save relies on OnEditStarting having run for that row.
                if (sender.Position.Column == 4)
                {
                    accountOperations.UpdateTaxGSTNumber(selectedAccountId, txtEditState.Control.Text);
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Null when BindGrid was given no form before the first load; Escape then does
                // nothing.
                if (frm != null)
                    frm.Close();
            }

            base.OnKeyDown(sender, e);
        }

        public override void OnEditStarting(CellContext sender, CancelEventArgs e)
        {

            SourceGrid.Cells.Editors.TextBox txtEditState = sender.Cell.Editor as SourceGrid.Cells.Editors.TextBox;
            // Maps the grid row index to its bound MultipleTaxAccountEntity, so the account id
            // follows the row even when hidden columns are not focused.
            var cell = (MultipleTaxAccountEntity)dataGrid.Rows.IndexToDataSourceRow(sender.Position.Row);
            selectedAccountId = cell.AccountId;

            if (txtEditState != null)
            {
                ((RenneLia.CustomControls.ctlGistTextBox)txtEditState.Control).ColumnIndex = sender.Position.Column;

                // Column 2 is State Name and column 3 is Dealer Type. They share one editor
                // control, so its list is rebound on each edit, and AfterSelect is removed before
                // it is added so the handler stays attached only once.
                if (sender.Position.Column == 2)
                {
                    ((RenneLia.CustomControls.ctlGistTextBox)txtEditState.Control).ListviewControl = customListView;
                    ((RenneLia.CustomControls.ctlGistTextBox)txtEditState.Control).RequiredField = false;
                    ((RenneLia.CustomControls.ctlGistTextBox)txtEditState.Control).BindState(lstStates,true);
                    ((RenneLia.CustomControls.ctlGistTextBox)txtEditState.Control).AfterSelect -= new EventHandler<ListAfterSelectEventArgs>(Control_AfterSelect);
                    ((RenneLia.CustomControls.ctlGistTextBox)txtEditState.Control).AfterSelect += new EventHandler<ListAfterSelectEventArgs>(Control_AfterSelect);
                }
                else if (sender.Position.Column == 3)
                {
                    ((RenneLia.CustomControls.ctlGistTextBox)txtEditState.Control).ListviewControl = customListView;
                    ((RenneLia.CustomControls.ctlGistTextBox)txtEditState.Control).RequiredField = false;
                    ((RenneLia.CustomControls.ctlGistTextBox)txtEditState.Control).BindDealerType(lstDealerType,true);
                    ((RenneLia.CustomControls.ctlGistTextBox)txtEditState.Control).AfterSelect -= new EventHandler<ListAfterSelectEventArgs>(Control_AfterSelect);
                    ((RenneLia.CustomControls.ctlGistTextBox)txtEditState.Control).AfterSelect += new EventHandler<ListAfterSelectEventArgs>(Control_AfterSelect);
                }
                else if (sender.Position.Column == 4)
                {
                    ((RenneLia.CustomControls.ctlGistTextBox)txtEditState.Control).RequiredField = false;
                }

                ((RenneLia.CustomControls.ctlGistTextBox)txtEditState.Control).ControlInGrid = true;
                // Five pixels narrower than the column so the editor fits inside the cell.
                txtEditState.Control.Width = sender.Grid.Columns.GetWidth(sender.Position.Column) - 5;
                ((RenneLia.CustomControls.ctlGistTextBox)txtEditState.Control).textBoxInput.Width = sender.Grid.Columns.GetWidth(sender.Position.Column) - 5;
            }

            base.OnEditStarting(sender, e);
        }

        /// <summary>
        /// Saves a picked state or dealer type at once. Control_AfterSelect branches on e.ColumnId
        /// with the same values 2 and 3 that OnEditStarting tests.
        /// </summary>
        void Control_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            // A direct cast, so a control that is not a DevAgeTextBox throws here instead of
            // reaching the null check.
            DevAge.Windows.Forms.DevAgeTextBox txtEditText = (DevAge.Windows.Forms.DevAgeTextBox)e.Control;
            
            if (txtEditText != null)
            {
                if (e.ColumnId == 2)
                {
                    int? stateId = null;

                    // A null or empty SelectedId leaves stateId null, which clears the account's
                    // state.
                    if (((RenneLia.CustomControls.ctlGistTextBox)txtEditText).SelectedId != null && !string.IsNullOrEmpty(Convert.ToString(((RenneLia.CustomControls.ctlGistTextBox)txtEditText).SelectedId)))
                    {
                        // Convert.ToInt16 throws for non-numeric text or for values outside
                        // short's range. For example, SelectedId "5" becomes 5 and is widened to
                        // int? 5.
                        stateId = Convert.ToInt16(((RenneLia.CustomControls.ctlGistTextBox)txtEditText).SelectedId);
                    }

                    accountOperations.UpdateStateId(selectedAccountId, stateId);
                }
                else if (e.ColumnId == 3)
                {
                    // Same rule as the state branch: an empty selection writes null and so clears
                    // the dealer type.
                    short? dealerTypeId = null;

                    if (((RenneLia.CustomControls.ctlGistTextBox)txtEditText).SelectedId != null && !string.IsNullOrEmpty(Convert.ToString(((RenneLia.CustomControls.ctlGistTextBox)txtEditText).SelectedId)))
                    {
                        dealerTypeId = Convert.ToInt16(((RenneLia.CustomControls.ctlGistTextBox)txtEditText).SelectedId);
                    }

                    accountOperations.UpdateDealerTypeId(selectedAccountId, dealerTypeId);
                }
            }
        }

        /// <summary>
        /// Only passes the event on; the values were already saved on key press or on selection.
        /// </summary>
        public override void OnEditEnded(CellContext sender, EventArgs e)
        {
            base.OnEditEnded(sender, e);
        }
    }
}
