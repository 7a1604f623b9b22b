/*
 * Lists the debtor and creditor accounts in an editable grid so that their tax number, state and
 * dealer type can be corrected, then writes the tax numbers onto saved purchase, sales and
 * sales-return vouchers. The host form calls BindGrid, which starts the background load.
 * DoLoadAsyncRecords fills lstAccounts, lstStates and lstDealerType off the UI thread, and
 * LoadAsyncRecords_Completed then builds the columns, binds the grid and attaches fresh key and
 * value-changed controllers. The update click reads lstAccounts, the list the grid is bound over.
 * Toggling the blank-only checkbox repeats the whole load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gist.WinForms.FilterManager;
using Gist.WinForms.GistInventory;
using Gist.WinForms.MasterForms.Accounts;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SystemBAL;
using RenneLia.Common;
using RenneLia.CommonEntities;
using RenneLia.CoreControls.UserControls;
using RenneLia.Master.Account.Entities;
using RenneLia.Common.Settings;
using RenneLia.BusinessEntities;
using RenneLia.CustomControls;
using System.Collections.ObjectModel;
using SourceGrid;
using System.Linq;
using DevAge.ComponentModel;
using System.Collections.Generic;

namespace RenneLia.AccountControls
{
    public class ctlBulkTaxNumberUpdate : AccountControlsBase
    {
        #region Fields
        /// <summary>
        /// Set only on the UI thread, before a load starts, and read by the background load.
        /// </summary>
        private bool showOnlyBlankGSTIN;

        /// <summary>
        /// The raw debtor and creditor accounts from the latest load, which DoLoadAsyncRecords
        /// projects into lstAccounts.
        /// </summary>
        ReadOnlyCollection<AccountSelectEntity> lstAcc;


        DataGrid gridAccounts;
        AccountOperationsBAL accountOperations;
        BoundList<MultipleTaxAccountEntity> mBoundList;
        /// <summary>
        /// The rows behind the grid. This is null until the first load finishes and is replaced by
        /// each reload from what the database returns.
        /// </summary>
        List<MultipleTaxAccountEntity> lstAccounts;
        /// <summary>
        /// The states and dealer types are loaded alongside the accounts and handed to the key
        /// controller.
        /// </summary>
        ReadOnlyCollection<StateEntity> lstStates;
        ReadOnlyCollection<TaxDealerTypeEntity> lstDealerType;
        /// <summary>
        /// Set by BindGrid. The checkbox handler reuses it for its reload, so the key controller
        /// gets the same form each time.
        /// </summary>
        private Form parentForm;
        /// <summary>
        /// Both controllers are kept in fields so that each reload can remove the old ones before
        /// adding new ones. Without this, every reload would stack another controller onto the
        /// grid.
        /// </summary>
        private KeyEventBulkTaxUpdate keyController;
        private TaxValueChangedEvent valueChangedController;

        private System.ComponentModel.IContainer components = null;
        private NormalPanel normalPanelHeader;
        private NormalPanel normalPanelFooter;
        private NormalPanel normalPanelAccounts;
        private GistListViewWithActionBar customListView1;
        private BoldLabel boldLabel1;
        private CloseButton btnClose;
        private NormalProgressBar normalProgressBar1;
        private System.Windows.Forms.CheckBox chkShowOnlyBlankGSTIN;
        private BigBoldLabel bigBoldLabel1;
        private BigBoldLabel lblUpdateTaxNumber;
        private System.Windows.Forms.CheckBox chkUpdateForSelectedAccount;
        private NormalPanel normalPanel1;
        #endregion Fields

        #region Constructor

        public ctlBulkTaxNumberUpdate()
        {
            InitializeComponent();

            // The user, business and year ids are read once, here. Later loads keep using those
            // values even if the globals change.
            accountOperations = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            // The grid is created in code, not in the designer, and fills the accounts panel
            // between the header and the footer.
            gridAccounts = new DataGrid();
            this.normalPanelAccounts.Controls.Add(gridAccounts);
            gridAccounts.Dock = System.Windows.Forms.DockStyle.Fill;

           
            gridAccounts.PreviewKeyDown += new PreviewKeyDownEventHandler(gridAccounts_PreviewKeyDown);
            // This list view starts hidden at the right edge, and the key controller is given it.
            customListView1 = new GistListViewWithActionBar();
            this.Controls.Add(customListView1);
            customListView1.Dock = System.Windows.Forms.DockStyle.Right;
            customListView1.Visible = false;

            // The field starts from the designer's checkbox state so the first load applies the
            // same filter that the box shows.
            showOnlyBlankGSTIN = chkShowOnlyBlankGSTIN.Checked;

            // The button text names GSTIN for GST businesses and uses a generic tax-number wording
            // otherwise.
            lblUpdateTaxNumber.Text = String.Format('U'+"PDATE {0} "+'i'+"n Vouchers", (SettingVariables.Business.BusinessTaxType == Enums.BusinessTaxTypeEnum.GST ? "GSTIN" : "Tax Number"));
        }

        #endregion Constructor

        #region Functions

        /// <summary>
        /// refresh the Grid records.
        /// </summary>
        private void RefreshGridRecords()
        {
            // A new bound list is built on every refresh. AllowNew is off so the grid cannot add
            // rows that have no account behind them.
            mBoundList = new BoundList<MultipleTaxAccountEntity>(lstAccounts);
            gridAccounts.DataSource = mBoundList;
            mBoundList.AllowNew = false;
            gridAccounts.DataSource = this.mBoundList;
            this.gridAccounts.SelectionMode = SourceGrid.GridSelectionMode.Row;

            this.gridAccounts.SpecialKeys = GridSpecialKeys.Arrows | GridSpecialKeys.Tab;
            // Selection is dropped when the grid loses focus, so the selected-only update reads
            // whatever rows are selected at the moment of the click.
            this.gridAccounts.Selection.FocusStyle = FocusStyle.RemoveSelectionOnLeave;
            this.gridAccounts.Refresh();
        }

        /// <summary>
        /// Enter is turned into Tab so it moves to the next cell and commits the edit. The footer
        /// tells users to press enter to save.
        /// </summary>
        void gridAccounts_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // SendKeys posts the key to the focused control, so it acts on whatever cell the
                // grid moves focus to.
                SendKeys.Send("{Tab}");
            }
        }


        /// <summary>
        /// Load the records in delayed manner
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void DoLoadAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Runs on the background worker thread, so it touches no controls. Its results reach
            // the completion handler only through the fields.
            lstAcc = accountOperations.GetDebtorsCreditorsAccounts();

            // The blank-number filter is applied here, while loading, so toggling the checkbox has
            // to reload from the database rather than filter the current grid.
            if (showOnlyBlankGSTIN)
            {
                // An account is kept when its TaxGSTNumber is null or empty. Of three accounts
                // with one blank number, the grid shows one row.
                lstAccounts =
                    (from w in lstAcc
                     where String.IsNullOrEmpty(w.TaxGSTNumber)
                     select new MultipleTaxAccountEntity
                     {
                         AccountId = w.AccountId,
                         AccountName = w.AccountName,
                         DealerType = w.DealerTypeName,
                         GSTTaxNumber = w.TaxGSTNumber,
                         StateId = w.StateId,
                         StateName = w.StateName,
                         GroupName = w.GroupName,
                         DealerTypeId = w.DealerTypeId
                     }).ToList();
            }
            else
            {
                lstAccounts =
                       (from acc in lstAcc
                        select new MultipleTaxAccountEntity
                        {
                            AccountId = acc.AccountId,
                            AccountName = acc.AccountName,
                            DealerType = acc.DealerTypeName,
                            GSTTaxNumber = acc.TaxGSTNumber,
                            StateId = acc.StateId,
                            StateName = acc.StateName,
                            GroupName = acc.GroupName,
                            DealerTypeId = acc.DealerTypeId
                        }).ToList();
            }

            StateMasterBAL objStates = new StateMasterBAL(GlobalVariables.UserId, GlobalVariables.BusinessId,
                GlobalVariables.YearId);

            // The states are those of the global country, for the state picker.
            lstStates = objStates.GetStates(GlobalVariables.CountryId);

            SystemOperationsBAL syOps = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId,
                GlobalVariables.YearId);

            lstDealerType = syOps.GetDealerType();

            // The base call comes last, after every field the completion handler reads has been
            // set.
            base.DoLoadAsyncRecords(sender, e);

        }

        /// <summary>
        /// Load the data set record when completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void LoadAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Columns are cleared first because every checkbox toggle reloads and would otherwise
            // add a second set of columns.
            this.gridAccounts.Columns.Clear();


            // Focus, AnyKey and F2 all start editing, so typing in a cell edits it at once.
            // EditableMode.None leaves a column read-only.
            EditableMode editable = EditableMode.Focus | EditableMode.AnyKey | EditableMode.F2Key;
            EditableMode ReadOnly = EditableMode.None;

            // The account name cannot be edited. Only the state, dealer type and tax number cells
            // accept typing.
            SourceGrid.Cells.Editors.EditorBase tbAccountNameEditor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            tbAccountNameEditor.EditableMode = ReadOnly;

            SourceGrid.Cells.Editors.EditorBase tbAccountIDEditor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            tbAccountIDEditor.EditableMode = editable;

            SourceGrid.Cells.Editors.EditorBase tbGroupEditor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            tbGroupEditor.EditableMode = ReadOnly;

            SourceGrid.Cells.Editors.EditorBase tbStatesEditor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            tbStatesEditor.EditableMode = editable;

            SourceGrid.Cells.Editors.EditorBase tbTaxNumberEditor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            tbTaxNumberEditor.EditableMode = editable;


            // Each column binds by property name to MultipleTaxAccountEntity, and its position
            // here becomes its index in Columns.
            this.gridAccounts.Columns.Add("AccountName", "Account Name", tbAccountNameEditor).Width = 450;
            this.gridAccounts.Columns.Add("GroupName", "Group Name", tbGroupEditor).Width = 200;
            this.gridAccounts.Columns.Add("StateName", "State Name", tbStatesEditor).Width = 300;
            this.gridAccounts.Columns.Add("DealerType", "Dealer Type", tbStatesEditor).Width = 200;
            this.gridAccounts.Columns.Add("GSTTaxNumber", "GSTIN/Tax#", tbTaxNumberEditor).Width = 100;

            // The ids are bound as hidden zero-width columns so each row keeps its AccountId and
            // StateId for the key and value-changed controllers.
            this.gridAccounts.Columns.Add("AccountId", "AccountId", tbTaxNumberEditor).Width = 0;
            this.gridAccounts.Columns.Add("StateId", "StateId", tbAccountIDEditor).Width = 0;

            // Indexes 5 and 6 are the AccountId and StateId columns added just above, so
            // reordering the Add calls shifts which columns get hidden.
            this.gridAccounts.Columns[5].Visible = false;
            this.gridAccounts.Columns[6].Visible = false;


            // Moves the progress from the 20 set in BindGrid to 80, before the binding is
            // refreshed.
            normalProgressBar1.Value = 80;
            // This runs after the columns exist, so the new bound list fills the columns just
            // added.
            RefreshGridRecords();

            mBoundList = new BoundList<MultipleTaxAccountEntity>(lstAccounts);

            // The key controller receives the state and dealer-type lists loaded in the
            // background, so it must be added only after the load has completed.
            if (keyController != null)
                this.gridAccounts.Controller.RemoveController(keyController);
            // The controller gets the lists the background load just produced, so it always works
            // on the latest states and dealer types.
            keyController = new KeyEventBulkTaxUpdate(parentForm, this.gridAccounts, this.customListView1, lstStates, lstDealerType);
            this.gridAccounts.Controller.AddController(keyController);

            if (valueChangedController != null)
                this.gridAccounts.Controller.RemoveController(valueChangedController);
            // A new instance is added on each reload, mirroring the key controller.
            valueChangedController = new TaxValueChangedEvent();
            this.gridAccounts.Controller.AddController(valueChangedController);

            // The bar is hidden at 100, and BindGrid shows it again on the next load.
            normalProgressBar1.Value = 100;
            normalProgressBar1.Visible = false;
            base.LoadAsyncRecords_Completed(sender, e);
        }

        /// <summary>
        /// Entry point for the host form. The form is kept for the key controller, and the progress
        /// bar goes from 20 here to 80 and 100 on completion.
        /// </summary>
        public void BindGrid(Form parentForm)
        {
            this.parentForm = parentForm;

            this.normalProgressBar1.Visible = true;
            this.normalProgressBar1.Value = 20;
            // Each call reloads everything from the database, so grid edits are shown afterwards
            // only as the database returns them.
            LoadAsync(null);
        }

        #endregion Functions


        #region Events

        private void btnDone_Click(object sender, EventArgs e)
        {
            // Closes the form that contains this control, through Control.ParentForm, which need
            // not be the form passed to BindGrid.
            ParentForm.Close();
        }

        private void ctlMultipleAccount_Enter(object sender, EventArgs e)
        {
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes the form that contains this control, through Control.ParentForm, which need
            // not be the form passed to BindGrid.
            ParentForm.Close();
        }

        /// <summary>
        /// The flag is copied to a field before reloading so the background load reads a plain bool
        /// instead of the checkbox.
        /// </summary>
        private void chkShowOnlyBlankGSTIN_CheckedChanged(object sender, EventArgs e)
        {
            showOnlyBlankGSTIN = chkShowOnlyBlankGSTIN.Checked;
            BindGrid(parentForm);
        }

        private void lblUpdateTaxNumber_Click(object sender, EventArgs e)
        {
            // lstAccounts is null until the first background load has finished, so clicks before
            // then do nothing.
            if (lstAccounts == null)
                return;

            // This stays null when the box is checked but no row is selected, and the null list is
            // still passed to the three voucher updates below.
            List<AccountTaxNumberUpdateEntity> lstTaxNumberUpdate = null;
            // With the box checked, only the first selected row counts, even under row selection
            // with several rows. SelectedDataRows is cast to object[] to count and index the bound
            // entities.
            if (chkUpdateForSelectedAccount.Checked && gridAccounts.SelectedDataRows != null && ((object[])gridAccounts.SelectedDataRows).Count() > 0)
            {
                // The cast assumes each selected data row is a bound MultipleTaxAccountEntity.
                var row = (MultipleTaxAccountEntity)((object[])gridAccounts.SelectedDataRows)[0];
                // The account is matched by AccountId in lstAccounts, so the list normally holds
                // one entry, carrying that row's current tax number and dealer type.
                lstTaxNumberUpdate =
                    (from w in lstAccounts
                     where w.AccountId == row.AccountId
                     select new AccountTaxNumberUpdateEntity
                                {
                                    AccountId = w.AccountId,
                                    DealerTypeId = w.DealerTypeId,
                                    TaxNumber = w.GSTTaxNumber,
                                }).ToList();
            }
            else if (!chkUpdateForSelectedAccount.Checked)
            {
                // Every account with a non-blank number is sent. With ten rows of which three are
                // blank, seven entries go out and the message reads "Updated 7 …".
                lstTaxNumberUpdate =
                    (from w in lstAccounts
                     where !String.IsNullOrEmpty(w.GSTTaxNumber)
                     select new AccountTaxNumberUpdateEntity
                     {
                         AccountId = w.AccountId,
                         DealerTypeId = w.DealerTypeId,
                         TaxNumber = w.GSTTaxNumber,
                     }).ToList();
            }

            // The operations objects are created on each click with the current global ids.
            PurchaseOperationsBAL purchOps = new PurchaseOperationsBAL(GlobalVariables.UserId,
                GlobalVariables.BusinessId, GlobalVariables.YearId);

            SalesOperationsBAL salesOps = new SalesOperationsBAL(GlobalVariables.UserId,
             GlobalVariables.BusinessId, GlobalVariables.YearId);


            SalesReturnOperationsBAL salesReturnOps = new SalesReturnOperationsBAL(GlobalVariables.UserId,
          GlobalVariables.BusinessId, GlobalVariables.YearId);


            // Purchase, sales and sales-return vouchers are each updated through their own
            // operations object from the same list. The message below counts accounts, not
            // vouchers.
            purchOps.UpdateTaxNumberForPurchaseVouchers(lstTaxNumberUpdate);

            salesOps.UpdateTaxNumberForSalesVouchers(lstTaxNumberUpdate);
            salesReturnOps.UpdateTaxNumberForSalesReturnVouchers(lstTaxNumberUpdate);

            // Re-checking the selected-only box after every run means the next click again touches
            // only the selected account, so a full update has to be chosen deliberately each time.
            chkUpdateForSelectedAccount.Checked = true;

            // A null list, from a checked box with no selection, is reported as 0.
            ShowMessage(String.Format("Updated {0} account related sales/purchase entries", lstTaxNumberUpdate != null ? lstTaxNumberUpdate.Count : 0));
        }
        #endregion Events

        #region Component Designer generated code

        /// <summary>
        /// Only the designer container is disposed here. The grid and the list view sit in Controls
        /// and are disposed through the base call.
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
        /// The SetChildIndex calls at the end fix the docking order, so the Fill panel takes the
        /// space left between the header and the footer.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlBulkTaxNumberUpdate));
            this.normalPanelHeader = new NormalPanel();
            this.chkShowOnlyBlankGSTIN = new System.Windows.Forms.CheckBox();
            this.btnClose = new CloseButton();
            this.normalProgressBar1 = new NormalProgressBar();
            this.boldLabel1 = new BoldLabel();
            this.normalPanelFooter = new NormalPanel();
            this.normalPanel1 = new NormalPanel();
            this.chkUpdateForSelectedAccount = new System.Windows.Forms.CheckBox();
            this.lblUpdateTaxNumber = new BigBoldLabel();
            this.bigBoldLabel1 = new BigBoldLabel();
            this.normalPanelAccounts = new NormalPanel();
            this.normalPanelHeader.SuspendLayout();
            this.normalPanelFooter.SuspendLayout();
            this.normalPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new System.Drawing.Point(1053, 140);
            this.ListViewCtl.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            // 
            // normalPanelHeader
            // 
            this.normalPanelHeader.BackColor = System.Drawing.Color.LightYellow;
            this.normalPanelHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanelHeader.Controls.Add(this.chkShowOnlyBlankGSTIN);
            this.normalPanelHeader.Controls.Add(this.btnClose);
            this.normalPanelHeader.Controls.Add(this.normalProgressBar1);
            this.normalPanelHeader.Controls.Add(this.boldLabel1);
            this.normalPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanelHeader.Location = new System.Drawing.Point(0, 0);
            this.normalPanelHeader.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.normalPanelHeader.Name = "normalPanelHeader";
            this.normalPanelHeader.Size = new System.Drawing.Size(1626, 54);
            this.normalPanelHeader.TabIndex = 0;
            // 
            // chkShowOnlyBlankGSTIN
            // 
            this.chkShowOnlyBlankGSTIN.AutoSize = true;
            this.chkShowOnlyBlankGSTIN.Dock = System.Windows.Forms.DockStyle.Right;
            this.chkShowOnlyBlankGSTIN.Location = new System.Drawing.Point(930, 0);
            this.chkShowOnlyBlankGSTIN.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkShowOnlyBlankGSTIN.Name = "chkShowOnlyBlankGSTIN";
            this.chkShowOnlyBlankGSTIN.Size = new System.Drawing.Size(236, 52);
            this.chkShowOnlyBlankGSTIN.TabIndex = 2;
            this.chkShowOnlyBlankGSTIN.Text = "Show Only Blank GSTIN List";
            this.chkShowOnlyBlankGSTIN.UseVisualStyleBackColor = true;
            this.chkShowOnlyBlankGSTIN.CheckedChanged += new System.EventHandler(this.chkShowOnlyBlankGSTIN_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(1166, 0);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(146, 52);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // normalProgressBar1
            // 
            this.normalProgressBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.normalProgressBar1.Location = new System.Drawing.Point(1312, 0);
            this.normalProgressBar1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.normalProgressBar1.Name = "normalProgressBar1";
            this.normalProgressBar1.Size = new System.Drawing.Size(312, 52);
            this.normalProgressBar1.TabIndex = 1;
            this.normalProgressBar1.Visible = false;
            // 
            // boldLabel1
            // 
            this.boldLabel1.AutoSize = true;
            this.boldLabel1.Location = new System.Drawing.Point(4, 17);
            this.boldLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.boldLabel1.Name = "boldLabel1";
            this.boldLabel1.Size = new System.Drawing.Size(232, 20);
            this.boldLabel1.TabIndex = 0;
            this.boldLabel1.Text = "Update Tax Number/State/Type";
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.BackColor = System.Drawing.Color.LightYellow;
            this.normalPanelFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanelFooter.Controls.Add(this.normalPanel1);
            this.normalPanelFooter.Controls.Add(this.bigBoldLabel1);
            this.normalPanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 740);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.normalPanelFooter.Name = "normalPanelFooter";
            this.normalPanelFooter.Size = new System.Drawing.Size(1626, 68);
            this.normalPanelFooter.TabIndex = 2;
            // 
            // normalPanel1
            // 
            this.normalPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel1.Controls.Add(this.chkUpdateForSelectedAccount);
            this.normalPanel1.Controls.Add(this.lblUpdateTaxNumber);
            this.normalPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.normalPanel1.Location = new System.Drawing.Point(855, 0);
            this.normalPanel1.Name = "normalPanel1";
            this.normalPanel1.Size = new System.Drawing.Size(769, 66);
            this.normalPanel1.TabIndex = 8;
            // 
            // chkUpdateForSelectedAccount
            // 
            this.chkUpdateForSelectedAccount.AutoSize = true;
            this.chkUpdateForSelectedAccount.Checked = true;
            this.chkUpdateForSelectedAccount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUpdateForSelectedAccount.Location = new System.Drawing.Point(17, 20);
            this.chkUpdateForSelectedAccount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkUpdateForSelectedAccount.Name = "chkUpdateForSelectedAccount";
            this.chkUpdateForSelectedAccount.Size = new System.Drawing.Size(269, 24);
            this.chkUpdateForSelectedAccount.TabIndex = 7;
            this.chkUpdateForSelectedAccount.Text = "UPDATE: Selected Account Only";
            this.chkUpdateForSelectedAccount.UseVisualStyleBackColor = true;
            // 
            // lblUpdateTaxNumber
            // 
            this.lblUpdateTaxNumber.AutoSize = true;
            this.lblUpdateTaxNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblUpdateTaxNumber.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdateTaxNumber.Location = new System.Drawing.Point(498, 13);
            this.lblUpdateTaxNumber.Name = "lblUpdateTaxNumber";
            this.lblUpdateTaxNumber.Size = new System.Drawing.Size(266, 31);
            this.lblUpdateTaxNumber.TabIndex = 6;
            this.lblUpdateTaxNumber.Text = "Update GSTIN in Voucher";
            this.lblUpdateTaxNumber.Click += new System.EventHandler(this.lblUpdateTaxNumber_Click);
            // 
            // bigBoldLabel1
            // 
            this.bigBoldLabel1.AutoSize = true;
            this.bigBoldLabel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.bigBoldLabel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.bigBoldLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bigBoldLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bigBoldLabel1.Location = new System.Drawing.Point(0, 0);
            this.bigBoldLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bigBoldLabel1.Name = "bigBoldLabel1";
            this.bigBoldLabel1.Size = new System.Drawing.Size(361, 31);
            this.bigBoldLabel1.TabIndex = 5;
            this.bigBoldLabel1.Text = "press enter to SAVE changes.";
            this.bigBoldLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // normalPanelAccounts
            // 
            this.normalPanelAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalPanelAccounts.Location = new System.Drawing.Point(0, 54);
            this.normalPanelAccounts.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.normalPanelAccounts.Name = "normalPanelAccounts";
            this.normalPanelAccounts.Size = new System.Drawing.Size(1626, 686);
            this.normalPanelAccounts.TabIndex = 1;
            // 
            // ctlBulkTaxNumberUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.normalPanelAccounts);
            this.Controls.Add(this.normalPanelHeader);
            this.Controls.Add(this.normalPanelFooter);
            this.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.Name = "ctlBulkTaxNumberUpdate";
            this.Size = new System.Drawing.Size(1626, 808);
            this.Enter += new System.EventHandler(this.ctlMultipleAccount_Enter);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.normalPanelHeader, 0);
            this.Controls.SetChildIndex(this.normalPanelAccounts, 0);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.normalPanelHeader.ResumeLayout(false);
            this.normalPanelHeader.PerformLayout();
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.normalPanel1.ResumeLayout(false);
            this.normalPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
