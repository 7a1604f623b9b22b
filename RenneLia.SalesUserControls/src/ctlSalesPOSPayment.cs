/*
 * Collects a sale's payment split across cash, credit card, cheque and coupon modes, each tied to
 * an account picked from a pop-up list. On load the control places four hidden list views on the
 * parent form, links each to its account box, and starts a background worker that fetches cash,
 * bank and debtor/creditor accounts; the lists are bound when the worker completes. An amount box
 * is enabled only while its account is selected, and focusing an empty amount box fills it with
 * BillAmount minus POSTotalPaid. POSDetails converts between the boxes and payment entities in
 * both directions. Enter or Tab from the tender or coupon-number box raises
 * FinishPOSAccountSelection once the total paid reaches BillAmount.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Enums = RenneLia.Enums;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CustomControls;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.CoreControls.UserControls;

namespace RenneLia.SalesUserControls
{
    public partial class ctlSalesPOSPayment : SalesBaseControl
    {
        #region *//-------------------Member Variables-----------------\\*
        /// <summary>
        /// Filled on the worker thread in BackgroundWorker1_DoWork and read in
        /// BackgroundWorker1_RunWorkerCompleted, so it stays null until the worker has finished; it
        /// feeds the coupon account list.
        /// </summary>
        private List<AccountSqlHelperEntity> lstDebtorsCreditorsAccounts;
        /// <summary>
        /// A single list of bank accounts is bound to both the card and the cheque pop-up lists.
        /// </summary>
        private List<AccountSqlHelperEntity> lstBankAccounts;
        private List<AccountSqlHelperEntity> lstCashAccounts;
        
        /// <summary>
        /// Each list view is created hidden in the constructor, added to the parent form in
        /// ctlSalesPOS_Load, and set as the ListviewControl of its matching account box.
        /// </summary>
        GistListViewWithActionBar listViewCouponsAccounts;
        GistListViewWithActionBar listViewCardBankAccounts;
        GistListViewWithActionBar listViewChequeBankAccounts;
        GistListViewWithActionBar listViewCashAccounts;
        #endregion
        /// <summary>
        /// Raised by SetNextControlFromPOSControl once the amounts cover the bill; AdditionalInfo
        /// carries the tender amount. TxtTenderAmount_OnKeyPreview does nothing unless this event
        /// has a subscriber.
        /// </summary>
        public event EventHandler<RenneLia.EventArguments.SaveEventArgs> FinishPOSAccountSelection;
        /// <summary>
        /// Raised whenever any of the four amount boxes gets focus, always with new empty arguments
        /// rather than the box's own.
        /// </summary>
        public event EventHandler<RenneLia.EventArguments.TextBoxOnFocusEventArgs> OnFocusPOS;
        /// <summary>
        /// Total due, used both to prefill the remaining balance and for the completion check. With
        /// the default of 0, the check in SetNextControlFromPOSControl passes as soon as the total
        /// paid is zero or more.
        /// </summary>
        public decimal BillAmount
        {
            get;
            set;
        }

        #region *//-------------------Properties-----------------\\*
        public Control NextFocusControl
        {
            get;
            set;
        }
        #endregion *//-------------------Properties-----------------\\*

        /// <summary>
        /// Accounts are not loaded here; loading starts in ctlSalesPOS_Load, once the control has a
        /// parent form.
        /// </summary>
        public ctlSalesPOSPayment()
        {
            InitializeComponent();

            // Only sized and hidden here, because a control has no ParentForm during its own
            // construction; they are parented and positioned in ctlSalesPOS_Load.
            listViewCouponsAccounts = new GistListViewWithActionBar() { Visible = false, Width = 220, Height = 200, HeaderStyle = ColumnHeaderStyle.None };
            listViewCardBankAccounts = new GistListViewWithActionBar() { Visible = false, Width = 220, Height = 200, HeaderStyle = ColumnHeaderStyle.None };
            listViewChequeBankAccounts = new GistListViewWithActionBar() { Visible = false, Width = 220, Height = 200, HeaderStyle = ColumnHeaderStyle.None };
            listViewCashAccounts = new GistListViewWithActionBar() { Visible = false, Width = 220, Height = 200, HeaderStyle = ColumnHeaderStyle.None };

            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorker1_RunWorkerCompleted);
            this.txtCreditCardAccount.AfterSelect += new EventHandler<RenneLia.EventArguments.ListAfterSelectEventArgs>(TxtCreditCardAccount_AfterSelect);
            this.txtCashAccount.AfterSelect += new EventHandler<RenneLia.EventArguments.ListAfterSelectEventArgs>(TxtCashAccount_AfterSelect);
            this.txtChequeBankAccount.AfterSelect += new EventHandler<RenneLia.EventArguments.ListAfterSelectEventArgs>(TxtChequeBankAccount_AfterSelect);
            this.txtCouponAccount.AfterSelect += new EventHandler<RenneLia.EventArguments.ListAfterSelectEventArgs>(TxtCouponAccount_AfterSelect);
            // Enter or Tab in these two boxes runs the completion check; the other boxes get no
            // key handler here.
            this.txtTenderAmount.OnKeyPreview += new EventHandler<PreviewKeyDownEventArgs>(TxtTenderAmount_OnKeyPreview);
            this.txtCouponNumber.OnKeyPreview += new EventHandler<PreviewKeyDownEventArgs>(this.TxtCouponNumber_OnKeyPreview);

            // Focus handlers prefill an empty amount box with the balance still unpaid.
            this.txtCashAmount.OnFocus += new EventHandler<RenneLia.EventArguments.TextBoxOnFocusEventArgs>(this.TxtCashAmount_OnFocus);
            this.txtCreditCardAmount.OnFocus += new EventHandler<RenneLia.EventArguments.TextBoxOnFocusEventArgs>(this.TxtCreditCardAmount_OnFocus);
            this.txtChequeAmount.OnFocus += new EventHandler<RenneLia.EventArguments.TextBoxOnFocusEventArgs>(this.TxtChequeAmount_OnFocus);
            this.txtCouponAmount.OnFocus += new EventHandler<RenneLia.EventArguments.TextBoxOnFocusEventArgs>(this.TxtCouponAmount_OnFocus);
            // Starts with every account showing the not-applicable item and a null SelectedId, so
            // all amount boxes begin disabled.
            SetDefaultText();
        }


        private void TxtCouponAmount_OnFocus(object sender, RenneLia.EventArguments.TextBoxOnFocusEventArgs e)
        {
            if (OnFocusPOS != null)
            {
                this.OnFocusPOS(this, new RenneLia.EventArguments.TextBoxOnFocusEventArgs());
            }
            // Prefill only when the box holds zero, so an amount the user already typed is never
            // overwritten.
            if (this.txtCouponAmount.TextBoxDecimal == 0)
            {
                // POSTotalPaid counts only modes with a selected account, and this box is zero
                // here, so it adds nothing. Example: BillAmount 1000 and cash 600 gives 400 in the
                // coupon box; if paid already exceeds the bill, the value is negative.
                txtCouponAmount.Text = (this.BillAmount - this.POSTotalPaid()).ToString(SettingVariables.Business.AmountFormat);
            }
        }
        private void TxtChequeAmount_OnFocus(object sender, RenneLia.EventArguments.TextBoxOnFocusEventArgs e)
        {
            if (OnFocusPOS != null)
            {
                this.OnFocusPOS(this, new RenneLia.EventArguments.TextBoxOnFocusEventArgs());
            }
            if (this.txtChequeAmount.TextBoxDecimal == 0)
            {
                txtChequeAmount.Text = (this.BillAmount - this.POSTotalPaid()).ToString(SettingVariables.Business.AmountFormat);
            }
        }
        private void TxtCreditCardAmount_OnFocus(object sender, RenneLia.EventArguments.TextBoxOnFocusEventArgs e)
        {
            if (OnFocusPOS != null)
            {
                this.OnFocusPOS(this, new RenneLia.EventArguments.TextBoxOnFocusEventArgs());
            }
            if (this.txtCreditCardAmount.TextBoxDecimal == 0)
            {
                txtCreditCardAmount.Text = (this.BillAmount - this.POSTotalPaid()).ToString(SettingVariables.Business.AmountFormat);
            }
        }
        private void TxtCashAmount_OnFocus(object sender, RenneLia.EventArguments.TextBoxOnFocusEventArgs e)
        {
            if (OnFocusPOS != null)
            {
                this.OnFocusPOS(this, new  RenneLia.EventArguments.TextBoxOnFocusEventArgs());
            }
            if (this.txtCashAmount.TextBoxDecimal == 0)
            {
                txtCashAmount.Text = (this.BillAmount - this.POSTotalPaid()).ToString(SettingVariables.Business.AmountFormat);
            }
        }

        /// <summary>
        /// If the amounts cover the bill, SetNextControlFromPOSControl raises completion and
        /// returns true; otherwise a Tab keystroke is sent to move focus on.
        /// </summary>
        void TxtCouponNumber_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (!SetNextControlFromPOSControl())
                {
                    System.Windows.Forms.SendKeys.Send("{Tab}");
                }
            }
        }

        /// <summary>
        /// Each account selection re-runs the enablement rules, so choosing an account unlocks its
        /// amount and reference boxes.
        /// </summary>
        private void TxtCouponAccount_AfterSelect(object sender, RenneLia.EventArguments.ListAfterSelectEventArgs e)
        {
            this.EnableDisableControls();
        }
        private void TxtChequeBankAccount_AfterSelect(object sender,  RenneLia.EventArguments.ListAfterSelectEventArgs e)
        {
            this.EnableDisableControls();
        }
        private void TxtCashAccount_AfterSelect(object sender, RenneLia.EventArguments.ListAfterSelectEventArgs e)
        {
            this.EnableDisableControls();
        }
        private void TxtCreditCardAccount_AfterSelect(object sender, RenneLia.EventArguments.ListAfterSelectEventArgs e)
        {
            this.EnableDisableControls();
        }
        /// <summary>
        /// An account counts as selected when SelectedId is non-null and its string form is
        /// non-empty, the same test POSDetails uses to decide which modes to emit. The cash account
        /// controls both the cash amount and the tender amount.
        /// </summary>
        void EnableDisableControls()
        {
            this.txtCashAmount.Enabled = this.txtCashAccount.SelectedId != null && !String.IsNullOrEmpty(Convert.ToString(this.txtCashAccount.SelectedId));
            this.txtTenderAmount.Enabled = this.txtCashAccount.SelectedId != null && !String.IsNullOrEmpty(Convert.ToString(this.txtCashAccount.SelectedId));
            
            this.txtCreditCardAmount.Enabled = this.txtCreditCardAccount.SelectedId != null && !String.IsNullOrEmpty(Convert.ToString(this.txtCreditCardAccount.SelectedId));
            this.txtCreditCardNumber.Enabled = this.txtCreditCardAccount.SelectedId != null && !String.IsNullOrEmpty(Convert.ToString(this.txtCreditCardAccount.SelectedId));
            
            this.txtChequeAmount.Enabled = this.txtChequeBankAccount.SelectedId != null && !String.IsNullOrEmpty(Convert.ToString(this.txtChequeBankAccount.SelectedId));
            this.txtChequeNumber.Enabled = this.txtChequeBankAccount.SelectedId != null && !String.IsNullOrEmpty(Convert.ToString(this.txtChequeBankAccount.SelectedId));
            
            this.txtCouponAmount.Enabled = this.txtCouponAccount.SelectedId != null && !String.IsNullOrEmpty(Convert.ToString(this.txtCouponAccount.SelectedId));
            this.txtCouponNumber.Enabled = this.txtCouponAccount.SelectedId != null && !String.IsNullOrEmpty(Convert.ToString(this.txtCouponAccount.SelectedId));
            // This assignment overrides the previous line, so the coupon number box ends enabled
            // whether or not a coupon account is chosen.
            this.txtCouponNumber.Enabled =  true;
        }
        /// <summary>
        /// Resets every account, amount and reference box and then re-applies enablement; because
        /// the POSDetails setter calls it first, assigning POSDetails replaces the whole screen
        /// state rather than merging into it.
        /// </summary>
        void SetDefaultText()
        {
            this.txtCreditCardAccount.Text = GistListViewWithActionBar.NotApplicableListItem;
            this.txtCashAccount.Text = GistListViewWithActionBar.NotApplicableListItem;
            this.txtChequeBankAccount.Text = GistListViewWithActionBar.NotApplicableListItem;
            this.txtCouponAccount.Text = GistListViewWithActionBar.NotApplicableListItem;
            
            this.txtCreditCardAccount.SelectedId = null;
            this.txtCashAccount.SelectedId = null;
            this.txtChequeBankAccount.SelectedId = null;
            this.txtCouponAccount.SelectedId = null;

            this.txtCashAmount.Text = string.Empty;
            this.txtChequeAmount.Text = string.Empty;
            this.txtCouponAmount.Text = string.Empty;
            this.txtCreditCardAmount.Text = string.Empty;
            this.txtTenderAmount.Text = string.Empty;

            this.txtCreditCardNumber.Text = string.Empty;
            this.txtChequeNumber.Text = string.Empty;
            this.txtCouponNumber.Text = string.Empty;

            EnableDisableControls();
        }

        /// <summary>
        /// Runs on the UI thread after DoWork, so touching the controls here is allowed. Card and
        /// cheque both bind lstBankAccounts; ListviewOnFocus is switched on only now, after the
        /// lists have data.
        /// </summary>
        private void BackgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.txtChequeBankAccount.DoNotClearListViewItems = true;
            this.txtCashAccount.DoNotClearListViewItems = true;
            this.txtCouponAccount.DoNotClearListViewItems = true;
            this.txtCreditCardAccount.DoNotClearListViewItems = true;
            
            this.txtChequeBankAccount.ListviewOnFocus = true;
            this.txtCashAccount.ListviewOnFocus = true;
            this.txtCouponAccount.ListviewOnFocus = true;
            this.txtCreditCardAccount.ListviewOnFocus = true;

            base.BindAccountListview(listViewCouponsAccounts, lstDebtorsCreditorsAccounts, true);
            base.BindAccountListview(listViewCardBankAccounts, lstBankAccounts, true);
            base.BindAccountListview(listViewChequeBankAccounts, lstBankAccounts, true);
            base.BindAccountListview(listViewCashAccounts, lstCashAccounts, true);
        }

        /// <summary>
        /// Runs on a worker thread and only assigns the three list fields, touching no controls.
        /// Accounts are scoped by the global user, business and year ids; debtors and creditors are
        /// found by first fetching their group ids and then the accounts in those groups.
        /// </summary>
        private void BackgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            AccountOperationsSqlHelperBAL objAccMastersSP = new AccountOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            AccountGroupOperationsBAL objAccountGroupOps = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            var lstDebtorsCreditorsAccountGroupIds = objAccountGroupOps.GetDebtorsCreditorsAccountGroupIds();

            lstCashAccounts = objAccMastersSP.GetAccountListByType((short)(Enums.AccountTypeEnum.Cash), "");
            lstBankAccounts = objAccMastersSP.GetAccountListByType((short)(Enums.AccountTypeEnum.Bank), "");
            lstDebtorsCreditorsAccounts = objAccMastersSP.GetDebtorsCreditorsList(lstDebtorsCreditorsAccountGroupIds, "");
        }

        /// <summary>
        /// The getter emits one entity for each mode whose account is selected, in the fixed order
        /// cash 1, card 2, cheque 3, coupon 4; the coupon mode is stored as EWallet. An entity is
        /// included even when its amount is zero.
        /// </summary>
        public ICollection<SalesPOSPaymentEntity> POSDetails
        {
            get
            {
                SalesPOSPaymentEntity objSalesPOSPaymentEntity;
                List<SalesPOSPaymentEntity> lstSalesPOSPaymentEntity = new List<SalesPOSPaymentEntity>();

                // Guid.Parse throws FormatException if SelectedId's string form is not a GUID; the
                // tender amount is not part of any entity.
                if (this.txtCashAccount.SelectedId != null && !String.IsNullOrEmpty(Convert.ToString(this.txtCashAccount.SelectedId)))
                {
                    objSalesPOSPaymentEntity = new SalesPOSPaymentEntity()
                    {
                        AccountId = Guid.Parse(Convert.ToString(this.txtCashAccount.SelectedId)),
                        PayModeId = (short)Enums.PaymentModeEnum.Cash,
                        AmountPaid = txtCashAmount.TextBoxDecimal,
                        SequenceNumber = 1
                    };
                    lstSalesPOSPaymentEntity.Add(objSalesPOSPaymentEntity);
                }

                if (this.txtCreditCardAccount.SelectedId != null && !String.IsNullOrEmpty(Convert.ToString(this.txtCreditCardAccount.SelectedId)))
                {
                    objSalesPOSPaymentEntity = new SalesPOSPaymentEntity()
                    {
                        AccountId = Guid.Parse(Convert.ToString(this.txtCreditCardAccount.SelectedId)),
                        PayModeId = (short)Enums.PaymentModeEnum.CreditCard,
                        AmountPaid = txtCreditCardAmount.TextBoxDecimal,
                        ReferenceNumber = this.txtCreditCardNumber.Text,
                        SequenceNumber = 2
                    };
                    lstSalesPOSPaymentEntity.Add(objSalesPOSPaymentEntity);
                }

                if (this.txtChequeBankAccount.SelectedId != null && !String.IsNullOrEmpty(Convert.ToString(this.txtChequeBankAccount.SelectedId)))
                {
                    objSalesPOSPaymentEntity = new SalesPOSPaymentEntity()
                    {
                        AccountId = Guid.Parse(Convert.ToString(this.txtChequeBankAccount.SelectedId)),
                        PayModeId = (short)Enums.PaymentModeEnum.Cheque ,
                        AmountPaid = txtChequeAmount.TextBoxDecimal,
                        ReferenceNumber = this.txtChequeNumber.Text,
                        SequenceNumber = 3
                    };
                    lstSalesPOSPaymentEntity.Add(objSalesPOSPaymentEntity);
                }

                if (this.txtCouponAccount.SelectedId != null && !String.IsNullOrEmpty(Convert.ToString(this.txtCouponAccount.SelectedId)))
                {
                    objSalesPOSPaymentEntity = new SalesPOSPaymentEntity()
                    {
                        AccountId = Guid.Parse(Convert.ToString(this.txtCouponAccount.SelectedId)),
                        PayModeId = (short)Enums.PaymentModeEnum.EWallet,
                        AmountPaid = txtCouponAmount.TextBoxDecimal,
                        ReferenceNumber = this.txtCouponNumber.Text,
                        SequenceNumber = 4
                    };
                    lstSalesPOSPaymentEntity.Add(objSalesPOSPaymentEntity);
                }
                return lstSalesPOSPaymentEntity;
            }
            // The setter resets the screen, then for each mode takes only the first entity with
            // that PayModeId, so further entities of the same mode are ignored. A null or empty
            // collection leaves the defaults and SequenceNumber is not read. The enum is cast to
            // int here and to short in the getter; the comparison still works because short widens
            // to int.
            set
            {
                this.SetDefaultText();
                if (value != null && value.Count > 0)
                {
                    // Set Cash Amount
                    var entity = value.Where(w => w.PayModeId == (int)Enums.PaymentModeEnum.Cash).FirstOrDefault();
                    if (entity != null)
                    {
                        this.txtCashAccount.SelectedId = entity.AccountId;
                        this.txtCashAccount.Text = entity.AccountName;
                        this.txtCashAmount.Text = entity.AmountPaid.ToString(SettingVariables.Business.AmountFormat);
                    }

                    // Set Credit Card Amount
                    var creditCardEntity = value.Where(w => w.PayModeId == (int)Enums.PaymentModeEnum.CreditCard).FirstOrDefault();
                    if (creditCardEntity != null)
                    {
                        this.txtCreditCardAccount.SelectedId = creditCardEntity.AccountId;
                        this.txtCreditCardAccount.Text = creditCardEntity.AccountName;
                        this.txtCreditCardAmount.Text = creditCardEntity.AmountPaid.ToString(SettingVariables.Business.AmountFormat);
                        this.txtCreditCardNumber.Text = creditCardEntity.ReferenceNumber;
                    }

                    // Set Coupon Amount
                    var couponEntity = value.Where(w => w.PayModeId == (int)Enums.PaymentModeEnum.EWallet).FirstOrDefault();
                    if (couponEntity != null)
                    {
                        this.txtCouponAccount.SelectedId = couponEntity.AccountId;
                        this.txtCouponAccount.Text = couponEntity.AccountName;
                        this.txtCouponAmount.Text = couponEntity.AmountPaid.ToString(SettingVariables.Business.AmountFormat);
                        this.txtCouponNumber.Text = couponEntity.ReferenceNumber;
                    }

                    // Set Cheque Amount
                    var chequeEntity = value.Where(w => w.PayModeId == (int)Enums.PaymentModeEnum.Cheque).FirstOrDefault();
                    if (chequeEntity != null)
                    {
                        this.txtChequeBankAccount.SelectedId = chequeEntity.AccountId;
                        this.txtChequeBankAccount.Text = chequeEntity.AccountName;
                        this.txtChequeAmount.Text = chequeEntity.AmountPaid.ToString(SettingVariables.Business.AmountFormat);
                        this.txtChequeNumber.Text = chequeEntity.ReferenceNumber;
                    }
                }
                // Run after filling, so the boxes for restored accounts become enabled.
                this.EnableDisableControls();
            }
        }

        /// <summary>
        /// Rebuilds POSDetails on every call and sums AmountPaid. Example: cash 500, card 300, and
        /// a cheque account chosen with an empty amount gives 500 + 300 + 0 = 800. Amounts for
        /// modes without an account are not counted.
        /// </summary>
        public decimal POSTotalPaid()
        {
            var lstPOSPaymentModes = this.POSDetails;
            if (lstPOSPaymentModes != null && lstPOSPaymentModes.Count > 0)
            {
                return lstPOSPaymentModes.Sum(m => m.AmountPaid);
            }
            return 0;
        }

        /// <summary>
        /// The tender box is reformatted to the business amount format before the completion check.
        /// With no FinishPOSAccountSelection subscriber, Enter and Tab here trigger neither the
        /// check nor the sent Tab.
        /// </summary>
        private void TxtTenderAmount_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (this.FinishPOSAccountSelection != null)
                {
                    this.txtTenderAmount.Text = txtTenderAmount.TextBoxDecimal.ToString(SettingVariables.Business.AmountFormat);
                    if (!SetNextControlFromPOSControl())
                    {
                        System.Windows.Forms.SendKeys.Send("{Tab}");
                    }
                }
            }
        }

        /// <summary>
        /// Requires ParentForm to be set. The lists go onto the form so they can show outside this
        /// control's bounds; each is placed to the right of its account box, with Top set to the
        /// form height minus this control's height.
        /// </summary>
        private void ctlSalesPOS_Load(object sender, EventArgs e)
        {
            this.ParentForm.Controls.Add(listViewCouponsAccounts);
            this.ParentForm.Controls.Add(listViewCardBankAccounts);
            this.ParentForm.Controls.Add(listViewChequeBankAccounts);
            this.ParentForm.Controls.Add(listViewCashAccounts);

            listViewCashAccounts.Left = txtCashAccount.Left + txtCashAccount.Width;
            listViewCashAccounts.Top = this.ParentForm.Height - this.Height;

            listViewCouponsAccounts.Left = txtCouponAccount.Left + txtCouponAccount.Width;
            listViewCouponsAccounts.Top = this.ParentForm.Height - this.Height;

            listViewCardBankAccounts.Left = txtCreditCardAccount.Left + txtCreditCardAccount.Width;
            listViewCardBankAccounts.Top = this.ParentForm.Height - this.Height;

            listViewChequeBankAccounts.Left = txtCreditCardAccount.Left + txtCreditCardAccount.Width;
            listViewChequeBankAccounts.Top = this.ParentForm.Height - this.Height;

            // Linking each list to its box must happen before the worker starts, so the bound data
            // appears in the right pop-up.
            this.txtCreditCardAccount.ListviewControl = this.listViewCardBankAccounts;
            this.txtChequeBankAccount.ListviewControl = this.listViewChequeBankAccounts;
            this.txtCashAccount.ListviewControl = this.listViewCashAccounts;
            this.txtCouponAccount.ListviewControl = this.listViewCouponsAccounts;

            this.txtCreditCardAccount.ShowListviewActualSize = true;
            this.txtChequeBankAccount.ShowListviewActualSize = true;
            this.txtCashAccount.ShowListviewActualSize = true;
            this.txtCouponAccount.ShowListviewActualSize = true;

            this.txtCreditCardAccount.DoNotClearListViewItems = true;
            this.txtChequeBankAccount.DoNotClearListViewItems = true;
            this.txtCashAccount.DoNotClearListViewItems = true;
            this.txtCouponAccount.DoNotClearListViewItems = true;

            // Started last; the lists stay empty until BackgroundWorker1_RunWorkerCompleted binds
            // them.
            backgroundWorker1.RunWorkerAsync();

        }

        private void ctlGistTextBox1_Load(object sender, EventArgs e)
        {

        }

        private void normalLabel1_Click(object sender, EventArgs e)
        {

        }

        private void ctlSalesPOS_Enter(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Returns true when the total paid is at least BillAmount, raising
        /// FinishPOSAccountSelection with DialogAnswer Yes and the tender amount if anyone
        /// subscribes; it still returns true when nobody does. Example: BillAmount 1000 with cash
        /// 1000 returns true; with cash 900 it returns false and the caller sends Tab.
        /// </summary>
        bool SetNextControlFromPOSControl()
        {
            if (this.POSTotalPaid() >= this.BillAmount)
            {
                if (FinishPOSAccountSelection != null)
                {
                    FinishPOSAccountSelection(this, new RenneLia.EventArguments.SaveEventArgs() { DialogAnswer = System.Windows.Forms.DialogResult.Yes, AdditionalInfo = this.txtTenderAmount.TextBoxDecimal });
                }
                return true;
            }
            return false;
        }
    }
}
