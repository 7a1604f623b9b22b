/*
 * Hosts a ctlVoucher control that does the voucher entry, and connects it to the base entry form.
 * The control's save event leads to AfterSave, which prints, and its close event closes the form.
 * The base form's Clear, Delete, Print and Load commands are passed on to the control. Toolbar and
 * menu handlers open other windows through WindowManager. The account-creation items listen for
 * the opened account form's close so the control can rebind its accounts. The voucherTypeEnum
 * field is set by the constructor and by the Convert To items, and it filters both List and
 * Search.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using RenneLia.Common.Settings;
using RenneLia.BaseForm;
using RenneLia.EventArguments;
using RenneLia.CustomControls;
using RenneLia.Vouchers.AccountEntities;
using RenneLia.BusinessLayer.FinancialManagement.Vouchers;
using RenneLia.AccountControls;
using RenneLia.Common;
using RenneLia.ConfigurationForms;
using static RenneLia.WindowManager;
using RenneLia.ReportForms;
using RenneLia.ReportForms.Invoices;
using RenneLia.Forms.AccountForms;

namespace RenneLia.AccountForms
{
    public partial class frmVoucher :BaseEntryFormWrapper
    {
        /// <summary>
        /// Voucher type currently shown. Only ReSetVoucherType changes it. Search casts it to short
        /// for every query, and List passes it to the voucher list window.
        /// </summary>
        global::RenneLia.Enums.VoucherTypeEnum voucherTypeEnum;
        /// <summary>
        /// Holds the account form opened last from the New Account menu, so its close handler can
        /// unsubscribe from that form's event.
        /// </summary>
        RenneLia.AccountForms.frmAccount accountForm;

        /// <summary>
        /// The entry control created in the constructor. Nearly all entry, load, delete, clear and
        /// print work is passed on to it.
        /// </summary>
        ctlVoucher ctlVoucher1;
        /// <summary>
        /// Key handed back to WindowManager.WindowClosed when this form closes.
        /// </summary>
        WindowInstances windowInstances;
        public frmVoucher(VoucherTypeEnum voucherType, WindowInstances windowInstances)
        {
            InitializeComponent();

            OnCloning += new EventHandler<EventArgs>(FrmVoucher_OnCloning);
            this.windowInstances = windowInstances;
            // Sets the field and the title before the control is built, so both start with the
            // same voucher type.
            ReSetVoucherType(voucherType);

            // The control gets the same voucherType, and its save and close events are wired to
            // this form before it is shown.
            ctlVoucher1 = new ctlVoucher(voucherType);
            ctlVoucher1.SaveAccountEvent += new EventHandler<SaveEventArgs>(CtlVoucher1_SaveAccountEvent);
            ctlVoucher1.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(ctlVoucher1_ControlCloseEvent);


            // Added to the panel that fills the area above the footer toolbar, then docked to fill
            // that panel.
            this.panelFormMain.Controls.Add(ctlVoucher1);
            ctlVoucher1.Dock = DockStyle.Fill;
            // Turns on the base form's delete, clear, list and search options, matching the
            // Delete, ClearInput, List and Search overrides below.
            this.CanDelete = true;
            this.CanClear = true;
            this.CanList = true;
            this.CanSearch = true;

            // After an F2 selection the control rebinds its account list, so it can pick up
            // changes made in the F2 window.
            this.AfterF2Selected += new EventHandler<F2KeyDownEventArgs>(FrmVoucher_AfterF2Selected);
        }

        /// <summary>
        /// Keeps the field, the Title and the window caption in step. For example, Bank_Withdrawal
        /// becomes the title "Bank Withdrawal".
        /// </summary>
        void ReSetVoucherType(VoucherTypeEnum voucherType)
        {
            voucherTypeEnum = voucherType;
            this.Title = voucherType.ToString().Replace("_", " ");
            this.Text = this.Title;
        }

        void FrmVoucher_AfterF2Selected(object sender, F2KeyDownEventArgs e)
        {
            ctlVoucher1.BindAccount();
        }

        void FrmVoucher_OnCloning(object sender, EventArgs e)
        {
            // Cloning is left entirely to the control.
            ctlVoucher1.Cloning();
        }

        void CtlVoucher1_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            // The control's answer is copied to DialogResult first, so AfterSave and anything
            // reading the result see the outcome of the save.
            this.DialogResult = e.DialogAnswer;
            this.AfterSave();
        }

        void ctlVoucher1_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            // DialogResult is set before Close so the caller sees the control's result once the
            // form has closed.
            this.DialogResult = e.Result;
            this.Close();
        }

        #region Write Report Code
        private void LoadPrintPreviewInvoice(bool preview)
        {
            // Does nothing until a voucher is loaded or saved and Id is set. The Id value is
            // turned into text and parsed as a Guid for the preview window.
            if (this.Id != null)
            {
                frmVoucherPreview qwPreviewInvoice = (frmVoucherPreview)WindowManager.OpenWindow(WindowInstances.VoucherInvoicePreview, true);
                // The same preview window serves both commands: preview true shows the voucher on
                // screen, false prints it.
                qwPreviewInvoice.PrintVoucher(Guid.Parse(this.Id.Id.ToString()),preview);
            
            }
        }

        protected override void Print()
        {
            // Prints through the preview window first, then lets the base form finish its own
            // Print handling.
            LoadPrintPreviewInvoice(false);
            base.Print();
        }

        protected override void PrintPreview()
        {
            LoadPrintPreviewInvoice(true);
            base.PrintPreview();
        }
        #endregion
        private void frmVoucher_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Tells WindowManager this instance is gone, using the key passed to the constructor.
            WindowManager.WindowClosed(windowInstances);
        }

        private void frmVoucher_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Delete removes the active row in the control. Setting SuppressKeyPress and
            // Handled stops the focused child control from also acting on the Delete key.
            if (e.Control && e.KeyCode == Keys.Delete)
            {
                ctlVoucher1.DeleteActiveRow();
                e.SuppressKeyPress = true;
                e.Handled = true;
            }

        }

        private void tsbAccount_Click(object sender, EventArgs e)
        {
            
        }

        void accountForm_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // Unsubscribes first so this handler runs once per opened account form. The accounts
            // are rebound only when the account form closed with OK or Yes, which lets a newly
            // saved account show up in the voucher.
            accountForm.FormClosedCompleted -= new EventHandler<WindowCloseEventArgs>(accountForm_FormClosedCompleted);
            if (e.Result == DialogResult.OK || e.Result == DialogResult.Yes)
            {
                ctlVoucher1.BindAccount();
            }
        }

        private void tsbDebtors_Click(object sender, EventArgs e)
        {
        }

        private void tsbNewCreditor_Click(object sender, EventArgs e)
        {

        }

        private void tsbNewBank_Click(object sender, EventArgs e)
        {

        }

        private void paymentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each voucher menu item opens its own voucher window with the same second argument to
            // OpenWindow. This form stays as it is.
            WindowManager.OpenWindow(WindowInstances.Payment, true);
        }

        private void receiptToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            WindowManager.OpenWindow(WindowInstances.Receipt, true);
        }

        private void bankWithdrawalToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            WindowManager.OpenWindow(WindowInstances.Bank_Withdrawal, true);
        }

        private void bankDepositToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            WindowManager.OpenWindow(WindowInstances.Bank_Deposit, true);
        }

        private void journalToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            WindowManager.OpenWindow(WindowInstances.Journal, true);
        }

        private void salesToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            WindowManager.OpenWindow(WindowInstances.Sales_AccountOnly, true);
        }

        private void purchaseToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            WindowManager.OpenWindow(WindowInstances.Purchase_AccountOnly, true);
        }

        private void salesReturnToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            WindowManager.OpenWindow(WindowInstances.Sales_Return_AccountOnly, true);
        }

        private void purchaseReturnToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            WindowManager.OpenWindow(WindowInstances.Purchase_Return_AccountOnly, true);
        }
        public void LoadVoucher(Guid voucherId)
        {
            // Loads a stored voucher into the control. It is used by the search close handler and
            // is public so other windows can call it too.
            this.ctlVoucher1.LoadVoucher(voucherId);
        }

        protected override void ClearInput()
        {
            // Forms opened only to add one entry close here instead of clearing. The New Entry
            // button therefore closes such a form.
            if (this.CloseAfterSave)
            {
                this.Close();
            }
            else
            {

                ctlVoucher1.ClearInput();
                base.ClearInput();
            }
            // Runs after either branch, including after Close has been called.
            base.ClearInput();
        }
        protected override void Delete()
        {
            // The control deletes its voucher first, then the base form's Delete follows.
            ctlVoucher1.Delete();
            base.Delete();
        }

        protected override void AfterSave()
        {
            // Prints the voucher that was just saved, using the parent and selected voucher types
            // held by the control, before the base AfterSave runs.
            PrintAfterSave(ctlVoucher1.ParentVoucherTypeEnum, ctlVoucher1.SelectedVoucherTypeEnum, ctlVoucher1, false);

            base.AfterSave();
        }

        protected override void List()
        {
            // Opens the list window and filters it to the current voucher type. After a Convert
            // To, that is the converted type.
            frmVoucherList voucherList = (frmVoucherList)WindowManager.OpenWindow(WindowInstances.Voucher_List, true);
            voucherList.ShowVoucherList(voucherTypeEnum);
            base.List();
        }

        private void tsbLedger_Click(object sender, EventArgs e)
        {
        }

        private void sundryDebtorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the account window for this kind of account. CloseAfterSave makes it close
            // once saved, and its close event triggers accountForm_FormClosedCompleted to rebind
            // accounts here.
            accountForm = (RenneLia.AccountForms.frmAccount)WindowManager.OpenWindow(WindowInstances.Sundry_Debtors, true);
            accountForm.CloseAfterSave = true;
            accountForm.FormClosedCompleted += new EventHandler<WindowCloseEventArgs>(accountForm_FormClosedCompleted);
            
        }

        private void suncryCreditorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            accountForm = (RenneLia.AccountForms.frmAccount)WindowManager.OpenWindow(WindowInstances.Sundry_Creditors, true);
            accountForm.CloseAfterSave = true;
            accountForm.FormClosedCompleted += new EventHandler<WindowCloseEventArgs>(accountForm_FormClosedCompleted);
            
        }

        private void bankAccountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            accountForm = (RenneLia.AccountForms.frmAccount)WindowManager.OpenWindow(WindowInstances.Bank_Account, true);
            accountForm.CloseAfterSave = true;
            accountForm.FormClosedCompleted += new EventHandler<WindowCloseEventArgs>(accountForm_FormClosedCompleted);
        }

        private void cashAndOtherAccountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            accountForm = (RenneLia.AccountForms.frmAccount)WindowManager.OpenWindow(WindowInstances.Other_Accounts, true);
            accountForm.CloseAfterSave = true;
            accountForm.FormClosedCompleted += new EventHandler<WindowCloseEventArgs>(accountForm_FormClosedCompleted);
        }

        private void cashBankBookToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            // Each book and ledger item only opens its report window through WindowManager.
            WindowManager.OpenWindow(WindowInstances.Cash_Book, true);
        }

        private void bankBookToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            WindowManager.OpenWindow(WindowInstances.Bank_Book, true);
        }

        private void salesRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            WindowManager.OpenWindow(WindowInstances.Sales_Book, true);
        }

        private void purchaseRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            WindowManager.OpenWindow(WindowInstances.Purchase_Book, true);
        }

        private void dayBookToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            WindowManager.OpenWindow(WindowInstances.Day_Book, true);
        }

        private void debtorsLedgerToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            WindowManager.OpenWindow(WindowInstances.Sundry_Debtors_Ledger, true);
        }

        private void creditorsLedgerToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            WindowManager.OpenWindow(WindowInstances.Sundry_Creditors_Ledger, true);
        }

        private void otherLedgerToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            WindowManager.OpenWindow(WindowInstances.Other_Ledger, true);
        }

        #region "Changed for Refresh Purpose"

        private void tsbNewVoucher_Click(object sender, EventArgs e)
        {
            // The New Entry button reuses ClearInput, so it follows the same close-or-clear rule.
            this.ClearInput();
        } 

        #endregion

        protected override void Search()
        {
            // BindSearch runs first, so the search fields and handlers are in place before the
            // panel is shown. The panel sits 5 pixels from the form's right edge at top 77. For
            // example, a 1255-wide form and a 400-wide panel give Left = 850.
            BindSearch();
            searchSingleEntry1.BringToFront();
            searchSingleEntry1.Visible = true;
            searchSingleEntry1.Left = this.Width - searchSingleEntry1.Width - 5;
            searchSingleEntry1.Top = 77;
            searchSingleEntry1.SetFocus();
            base.Search();
        }
        private void BindSearch()
        {
            // These handlers are added on every Search call and removed in
            // searchSingleEntry1_FormClosedCompleted, so each search session has one pair of
            // subscriptions.
            searchSingleEntry1.FormClosedCompleted+=new EventHandler<WindowCloseEventArgs>(searchSingleEntry1_FormClosedCompleted);
            searchSingleEntry1.SearchingEvent+=new EventHandler<SearchEventArgs>(searchSingleEntry1_SearchingEvent);
            List<SearchField> lstSearchFields = new List<SearchField>();
            SearchField searchField = new SearchField();
            // The field names must match, letter for letter, the strings compared in
            // searchSingleEntry1_SearchingEvent, or no query branch is chosen.
            searchField.FieldName = "Ref. Number";
            lstSearchFields.Add(searchField);
            searchField = new SearchField();
            searchField.FieldName = "Narration";
            lstSearchFields.Add(searchField);
            searchField = new SearchField();
            searchField.FieldName = "Dated";
            // Marks this field as a date, which the search panel may use for how it takes input.
            searchField.IsDate = true;
            lstSearchFields.Add(searchField);
            searchSingleEntry1.SearchFields = lstSearchFields;
        }

        /// <summary>
        /// Picks one VoucherOperationsBAL query from the operator and field name. Each query is
        /// limited to the current voucherTypeEnum. The Dated field is only queried under the Equal
        /// operator.
        /// </summary>
        void searchSingleEntry1_SearchingEvent(object sender, SearchEventArgs e)
        {
            string searchValue = e.SearchValue.ToString();
            // A new business-layer object is built for each search, using the current user,
            // business and year from GlobalVariables.
            VoucherOperationsBAL searchBAL = new VoucherOperationsBAL((global::RenneLia.Enums.EstimateTypeEnum)2, GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            ReadOnlyCollection<VoucherCustomEntity> searchedVoucher = null;
            
            if (e.SearchOperator == SearchOperators.StartWith)
            {
                if (e.FieldName == "Ref. Number")
                {
                    searchedVoucher = searchBAL.GetVoucherStartWithRefNumber((short)voucherTypeEnum, searchValue);
                }
                else if (e.FieldName == "Narration")
                {
                    searchedVoucher = searchBAL.GetVoucherStartWithNarration((short)voucherTypeEnum, searchValue);
                }
            }
            else if (e.SearchOperator == SearchOperators.EndWith)
            {
                if (e.FieldName == "Ref. Number")
                {
                    searchedVoucher = searchBAL.GetVoucherEndWithRefNumber((short)voucherTypeEnum, searchValue);
                }
                else if (e.FieldName == "Narration")
                {
                    searchedVoucher = searchBAL.GetVoucherEndWithNarration((short)voucherTypeEnum, searchValue);
                }
            }
            else if (e.SearchOperator == SearchOperators.Contain)
            {
                if (e.FieldName == "Ref. Number")
                {
                    searchedVoucher = searchBAL.GetVoucherContainRefNumber((short)voucherTypeEnum, searchValue);
                }
                else if (e.FieldName == "Narration")
                {
                    searchedVoucher = searchBAL.GetVoucherContainNarration((short)voucherTypeEnum, searchValue);
                }
            }
            else if (e.SearchOperator == SearchOperators.Equal)
            {
                if (e.FieldName == "Ref. Number")
                {
                    searchedVoucher = searchBAL.GetVoucherEqualRefNumber((short)voucherTypeEnum, searchValue);
                }
                else if (e.FieldName == "Narration")
                {
                    searchedVoucher = searchBAL.GetVoucherEqualNarration((short)voucherTypeEnum, searchValue);
                }
                else if (e.FieldName == "Dated")
                {
                    // A date search matches vouchers on the parsed date exactly, one day at a
                    // time.
                    DateTime dated = GlobalVariables.CurrentDate.Date;
                    DateTime.TryParse(searchValue, out dated);
                    searchedVoucher = searchBAL.GetVoucherEqualVoucherDate((short)voucherTypeEnum, dated);
                }
            }

            // Rows and columns are cleared and rebuilt on every search. Each of the four columns
            // is a quarter of the panel width minus 10; a 400-wide panel gives 90-pixel columns.
            searchSingleEntry1.SearchListView.Items.Clear();
            searchSingleEntry1.SearchListView.Columns.Clear();
            ColumnHeader colHeader = new ColumnHeader();
            colHeader.Width = (searchSingleEntry1.Width / 4) - 10;
            colHeader.Text = "Dated";           
            searchSingleEntry1.SearchListView.Columns.Add(colHeader);
            colHeader = new ColumnHeader();
            colHeader.Width = (searchSingleEntry1.Width / 4) - 10;
            colHeader.Text = "Ref Number";
            searchSingleEntry1.SearchListView.Columns.Add(colHeader);
            colHeader = new ColumnHeader();
            colHeader.Width = (searchSingleEntry1.Width / 4) - 10;
            colHeader.Text = "Amount";
            // Amounts are right-aligned so that digits line up in the column.
            colHeader.TextAlign = HorizontalAlignment.Right;
            searchSingleEntry1.SearchListView.Columns.Add(colHeader);
            colHeader = new ColumnHeader();
            colHeader.Width = (searchSingleEntry1.Width / 4) - 10;
            colHeader.Text = "Narration";
            searchSingleEntry1.SearchListView.Columns.Add(colHeader);           

            foreach (VoucherCustomEntity voucher in searchedVoucher)
            {
                ListViewItem Item = new ListViewItem();
                // The date and amount use the business-wide formats from SettingVariables, so
                // results look the same as elsewhere in the business settings.
                Item.Text = voucher.Dated.ToString(SettingVariables.Business.DateFormat);
                // The Tag carries the VoucherId of each row, so a chosen row can be traced back to
                // its voucher.
                Item.Tag = voucher.VoucherId;
                Item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = voucher.ManualNumber });
                Item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = voucher.TotalAmount.ToString(SettingVariables.Business.AmountFormat) });
                Item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = voucher.Narration });

                searchSingleEntry1.SearchListView.Items.Add(Item);
            }
        }

        void searchSingleEntry1_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // Both handlers are removed, so the next Search call starts with a single subscription
            // of each.
            searchSingleEntry1.FormClosedCompleted -= new EventHandler<WindowCloseEventArgs>(searchSingleEntry1_FormClosedCompleted);
            searchSingleEntry1.SearchingEvent -= new EventHandler<SearchEventArgs>(searchSingleEntry1_SearchingEvent);
            // A voucher is loaded only when the panel closed with OK and returned an Id. Other
            // closes just hide the panel.
            if (e.Id != null && e.Result == DialogResult.OK)
            {
                Guid voucherId = Guid.Parse(e.Id.Id.ToString());
                LoadVoucher(voucherId);
            }
            // Focus goes back to the entry control before the panel is hidden, so typing continues
            // in the voucher.
            ctlVoucher1.Focus();
            searchSingleEntry1.Visible = false;
        }

        private void tsbConfigurePrint_Click(object sender, EventArgs e)
        {
            // Opens the print settings window with an extra true argument, then binds it to the
            // control's current parent and selected voucher types.
            frmAccVoucherPrintConfig voucherPrint = (frmAccVoucherPrintConfig)WindowManager.OpenWindow(WindowInstances.AccVoucherPrintConfig, true, true);
            voucherPrint.BindDetails(this.ctlVoucher1.ParentVoucherTypeEnum, this.ctlVoucher1.SelectedVoucherTypeEnum);
        }

        private void panelFormMain_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tsmConvertPayment_Click(object sender, EventArgs e)
        {
            // Changes the form's type and title first, then the control's parent type. From then
            // on, List and Search use Payment.
            ReSetVoucherType(VoucherTypeEnum.Payment);
            ctlVoucher1.ReSetParentVoucherType(VoucherTypeEnum.Payment);
        }

        private void tsmConvertReceipt_Click(object sender, EventArgs e)
        {
            // Same conversion as Payment, but to Receipt; the form and the control are both
            // switched.
            ReSetVoucherType(VoucherTypeEnum.Receipt);
            ctlVoucher1.ReSetParentVoucherType(VoucherTypeEnum.Receipt);
        }

        private void tsmConvertBankDeposit_Click(object sender, EventArgs e)
        {
            // Same conversion, to Bank_Deposit. The title shows "Bank Deposit".
            ReSetVoucherType(VoucherTypeEnum.Bank_Deposit);
            ctlVoucher1.ReSetParentVoucherType(VoucherTypeEnum.Bank_Deposit);
        }

        private void tsmConvertBankWithdrawal_Click(object sender, EventArgs e)
        {
            // Same conversion, to Bank_Withdrawal. The title shows "Bank Withdrawal".
            ReSetVoucherType(VoucherTypeEnum.Bank_Withdrawal);
            ctlVoucher1.ReSetParentVoucherType(VoucherTypeEnum.Bank_Withdrawal);
        }

        private void tsbSettings_Click(object sender, EventArgs e)
        {

        }

        private void tsbVoucherRenumbering_Click(object sender, EventArgs e)
        {
            // Opens the renumbering window for the control's current voucher types, starting from
            // the financial year's start date.
            frmVoucherRenumbering frmVoucherRenum = (frmVoucherRenumbering)WindowManager.OpenWindow(WindowInstances.VoucherRenumbering, true);
            frmVoucherRenum.BindVoucherType(this.ctlVoucher1.ParentVoucherTypeEnum, this.ctlVoucher1.SelectedVoucherTypeEnum, GlobalVariables.YearStartDate);
        }

        private void tsbRCMSummary_Click(object sender, EventArgs e)
        {
            // Opens the RCM summary window. No voucher data from this form is passed to it.
            WindowManager.OpenWindow(WindowInstances.RCMSummary, true);
        }
    }
}
