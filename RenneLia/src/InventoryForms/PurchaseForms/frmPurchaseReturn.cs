/*
 * Hosts a purchase-return entry control inside pnlMain and routes the base entry form's commands
 * (clear, delete, list, search, print, save) to it. The constructor builds that control and
 * subscribes to its close and save events and to the base form's cloning and F2 events. The
 * toolbar opens related windows through WindowManager, and it watches the product and
 * sundry-creditor windows it opens so the supplier list can be reloaded after a creditor is saved.
 * Search attaches its handlers and field list to the shared search control on every call, and
 * detaches them when that control closes, loading the chosen return if one was picked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia;

namespace RenneLia.InventoryForms.PurchaseForms
{
    public partial class frmPurchaseReturn : RenneLia.BaseForm.BaseEntryFormWrapper
    {
        /// <summary>
        /// Kept so accountForm_SaveAccountEvent can detach itself from the same window it was
        /// attached to.
        /// </summary>
        RenneLia.AccountForms.frmAccount accountForm;
        /// <summary>
        /// Replaced on each Product click; both product handlers detach from whatever window this
        /// field holds when they run.
        /// </summary>
        frmProduct productForm;
        /// <summary>
        /// The control that does the actual entry work; nearly every override below forwards to it
        /// before calling the base.
        /// </summary>
        InventoryControls.PurchaseReturnControls.ctlPurchaseReturn purchaseReturnControl;
    
        public frmPurchaseReturn()
            : base()
        {
            // InitializeComponent must run first because it creates pnlMain, which the control is
            // added to below.
            InitializeComponent();
            // Base-form command flags: printing off here, delete, list, search and clear on.
            this.CanPrint = false;
            this.CanDelete = true;
            this.CanList = true;
            this.CanSearch = true;
            this.CanClear = true;
            // The entry control is built in code rather than in the designer, then docked to fill
            // pnlMain.
            purchaseReturnControl = new InventoryControls.PurchaseReturnControls.ctlPurchaseReturn();
            pnlMain.Controls.Add(purchaseReturnControl);
            purchaseReturnControl.Dock = DockStyle.Fill;
            // The control's close and save events drive this form's DialogResult, closing and
            // after-save printing.
            purchaseReturnControl.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(purchaseReturnControl_ControlCloseEvent);
            purchaseReturnControl.SaveAccountEvent += new System.EventHandler<RenneLia.EventArguments.SaveEventArgs>(purchaseReturnControl_SaveAccountEvent);
            OnCloning += new EventHandler<EventArgs>(FrmPurchaseReturn_OnCloning);
            this.AfterF2Selected += new System.EventHandler<RenneLia.EventArguments.F2KeyDownEventArgs>(FrmPurchaseReturn_AfterF2Selected);
        }
        void FrmPurchaseReturn_AfterF2Selected(object sender, RenneLia.EventArguments.F2KeyDownEventArgs e)
        {
            // Only the sundry-creditors F2 type is handled; it makes the control reload its
            // supplier list. Other F2 types do nothing here.
            if (e.F2TypeEnum == ctlGistTextBoxEnums.F2TypeEnum.SUNDRY_CREDITORS)
            {
                purchaseReturnControl.LoadSupplier();
            }
        }
        void FrmPurchaseReturn_OnCloning(object sender, EventArgs e)
        {
            // Cloning is handled entirely by the entry control.
            purchaseReturnControl.Cloning();
        }
        protected override void ClearInput()
        {
            // With CloseAfterSave set, a clear closes the form instead, skipping both the
            // control's clear and the base clear.
            if (this.CloseAfterSave)
            {
                this.Close();
                return;
            }
            purchaseReturnControl.ClearInput();
            base.ClearInput();
        }
        protected override void Delete()
        {
            // The control deletes its record first, then the base form runs its own delete step.
            purchaseReturnControl.Delete();
            base.Delete();
        }
        protected override void List()
        {
            // Opens the purchase-return list window before the base list step runs.
            RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.PurchaseReturn_Inventory_List,true);
            base.List();
        }
        /// <summary>
        /// Lets other windows open this form on an existing return by its Guid.
        /// </summary>
        public void LoadPurchaseReturn(Guid purReturnId)
        {
            purchaseReturnControl.LoadPurchaseReturn(purReturnId);
        }
        void purchaseReturnControl_SaveAccountEvent(object sender, RenneLia.EventArguments.SaveEventArgs e)
        {
            // The control's answer becomes this form's DialogResult; AfterSave is the override
            // below, so print-after-save runs on every save event.
            DialogResult = e.DialogAnswer;
            AfterSave();
        }
        /// <summary>
        /// Shared by Print and PrintPreview: preview is true for a preview, false for a direct
        /// print. Nothing happens when no record Id is set. The Id's inner value is turned into
        /// text and parsed back to a Guid for the report window.
        /// </summary>
        void LoadPrintPreviewInvoice(bool preview)
        {
            if (this.Id != null)
            {
                ReportForms.Invoices.frmPurReturnInvoicePreview frmReport = RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.PurchaseReturnInvoicePreview,true) as ReportForms.Invoices.frmPurReturnInvoicePreview;
                frmReport.PrintInvoice(Guid.Parse(Id.Id.ToString()), preview);
            }
        }
        protected override void Print()
        {
            // Prints directly, then lets the base form finish its print step.
            this.LoadPrintPreviewInvoice(false);
            base.Print();
        }
        protected override void PrintPreview()
        {
            // Shows a preview, then lets the base form finish its preview step.
            this.LoadPrintPreviewInvoice(true);
            base.PrintPreview();
        }
        protected override void AfterSave()
        {
            // Passes the parent voucher type, the selected voucher type cast to short, and the
            // control itself, the same pair cbtnConfigPrint_Click uses for print setup.
            this.PrintAfterSave(purchaseReturnControl.ParentVoucherTypeEnum, (short)purchaseReturnControl.SelectedVoucherTypeEnum, purchaseReturnControl);
            base.AfterSave();
        }
        void purchaseReturnControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            // Result is copied before Close so callers read the control's answer; Close then
            // raises FormClosed.
            this.DialogResult = e.Result;
            this.Close();
        }
        void frmPurchaseReturn_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the Purchase_Return instance as closed to WindowManager.
            RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.Purchase_Return);
        }

        private void tsbNewPurchase_Click(object sender, EventArgs e)
        {
            // Clears only the entry control; the CloseAfterSave check in ClearInput is not
            // involved here.
            purchaseReturnControl.ClearInput();
        }

        private void tsbProduct_Click(object sender, EventArgs e)
        {
            // CloseAfterSave makes the product window close once it saves. Save and close are both
            // watched, and whichever fires first detaches both handlers.
            productForm = (frmProduct)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Product,true);
            productForm.CloseAfterSave = true;
            productForm.SaveProductEvent += new System.EventHandler<RenneLia.EventArguments.SaveEventArgs>(productForm_SaveAccountEvent);
            productForm.ControlCloseEvent += new System.EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(productForm_ControlCloseEvent);
        }

        private void tsbSundryCreditors_Click(object sender, EventArgs e)
        {
            // Opens the creditor window set to close after saving, and watches its save so the
            // supplier list can be refreshed.
            accountForm = (RenneLia.AccountForms.frmAccount)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Sundry_Creditors,true);
            accountForm.CloseAfterSave = true;
            accountForm.SaveAccountEvent += new System.EventHandler<RenneLia.EventArguments.SaveEventArgs>(accountForm_SaveAccountEvent);
        }
        void accountForm_SaveAccountEvent(object sender, RenneLia.EventArguments.SaveEventArgs e)
        {
            // Detaches first, so each opened creditor window triggers at most one refresh.
            accountForm.SaveAccountEvent -= new System.EventHandler<RenneLia.EventArguments.SaveEventArgs>(accountForm_SaveAccountEvent);
            // Suppliers are reloaded only when the save reported no error and returned an Id.
            if (e.Error == null && e.Id != null)
            {
                this.purchaseReturnControl.LoadSupplier();
            }
        }
       
        void productForm_ControlCloseEvent(object sender, RenneLia.EventArguments.WindowCloseEventArgs e)
        {
            // Closing without saving removes both product handlers.
            productForm.SaveProductEvent -= new System.EventHandler<RenneLia.EventArguments.SaveEventArgs>(productForm_SaveAccountEvent);
            productForm.ControlCloseEvent -= new System.EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(productForm_ControlCloseEvent);
        }
        void productForm_SaveAccountEvent(object sender, RenneLia.EventArguments.SaveEventArgs e)
        {
            // Saving removes both product handlers, so the later close event is no longer heard.
            productForm.ControlCloseEvent -= new System.EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(productForm_ControlCloseEvent);
            productForm.SaveProductEvent -= new System.EventHandler<RenneLia.EventArguments.SaveEventArgs>(productForm_SaveAccountEvent);
        }

        private void paymentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the payment voucher window.
            RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Payment,true);
        }

        private void receiptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the receipt voucher window.
            RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Receipt,true);
        }

        private void purchaseReturnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the account-only purchase-return window.
            RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Purchase_Return_AccountOnly,true);
        }
        private void tsbConfigure_Click(object sender, EventArgs e)
        {
            // Opens the purchase-return configuration window.
            RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.PurchaseReturnConfigurations,true);
        }
        private void ctsbProductStock_Click(object sender, EventArgs e)
        {
            // Opens the product stock summary window.
            RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Product_Stock_Summary, true);
        }

        protected override void Search()
        {
            // Handlers and fields are attached on every Search;
            // searchSingleEntry1_FormClosedCompleted detaches them, which keeps each attach
            // matched by one detach.
            this.BindSearch();
            searchSingleEntry1.BringToFront();
            searchSingleEntry1.Visible = true;
            // Example: with a form Width of 1246 and a 400-pixel search control, Left is 1246 -
            // 400 - 5 = 841.
            searchSingleEntry1.Left = this.Width - searchSingleEntry1.Width - 5;
            // Vertical position is a fixed offset from the top of the client area. Horizontally, the
            // control is right-aligned with a 5-pixel margin.
            searchSingleEntry1.Top = 77;
            searchSingleEntry1.SetFocus();
            base.Search();
        }
        private void BindSearch()
        {
            // Each call replaces the field list; the handlers added here are removed when the
            // search control closes.
            searchSingleEntry1.FormClosedCompleted += new System.EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(searchSingleEntry1_FormClosedCompleted);
            searchSingleEntry1.SearchingEvent += new System.EventHandler<RenneLia.EventArguments.SearchEventArgs>(searchSingleEntry1_SearchingEvent);
            List<SearchField> fields = new List<SearchField>();
            fields.Add(new SearchField() { FieldName = "Return Number" });
            // IsDate and IsNumeric mark the date and amount fields; the searching handler below
            // only matches these two under EqualTo.
            fields.Add(new SearchField() { FieldName = "Return Date",IsDate = true });
            fields.Add(new SearchField() { FieldName = "Amount",IsNumeric = true });
            fields.Add(new SearchField() { FieldName = "Narration" });
            searchSingleEntry1.SearchFields = fields;
        }
        void searchSingleEntry1_SearchingEvent(object sender, RenneLia.EventArguments.SearchEventArgs e)
        {
            // The query runs through the purchase-return business layer, built for the current
            // user, business and year from GlobalVariables.
            string searchString = e.SearchValue.ToString();
            RenneLia.BAL.Inventory.Vouchers.PurchaseReturnOperationsBAL purchaseReturnBAL = new RenneLia.BAL.Inventory.Vouchers.PurchaseReturnOperationsBAL(RenneLia.Common.GlobalVariables.UserId, RenneLia.Common.GlobalVariables.BusinessId, RenneLia.Common.GlobalVariables.YearId);
            System.Collections.ObjectModel.ReadOnlyCollection<RenneLia.Vouchers.InventoryEntities.PurchaseReturnEntity> purchaseRetunEntity = null;
            // Dispatch is by operator, then by field name. Any pair without a branch, such as
            // Amount with StartsWith, leaves the result null, and the list then shows only its
            // headers.
            if (e.SearchOperator == Enums.SearchOperators.StartsWith)
            {
                if (e.FieldName == "Return Number")
                {
                    purchaseRetunEntity = purchaseReturnBAL.GetVoucherStartWithInvoiceNo(searchString);
                }
                else if (e.FieldName == "Narration")
                {
                    purchaseRetunEntity = purchaseReturnBAL.GetVoucherStartWithNarration(searchString);
                }
            }
            else if (e.SearchOperator == Enums.SearchOperators.EndsWith)
            {
                if (e.FieldName == "Return Number")
                {
                    purchaseRetunEntity = purchaseReturnBAL.GetVoucherEndWithInvoiceNo(searchString);
                }
                else if (e.FieldName == "Narration")
                {
                    purchaseRetunEntity = purchaseReturnBAL.GetVoucherEndWithNarration(searchString);
                }
            }
            else if (e.SearchOperator == Enums.SearchOperators.Contains)
            {
                if (e.FieldName == "Return Number")
                {
                    purchaseRetunEntity = purchaseReturnBAL.GetVoucherContainInvoiceNo(searchString);
                }
                else if (e.FieldName == "Narration")
                {
                    purchaseRetunEntity = purchaseReturnBAL.GetVoucherContainNarration(searchString);
                }
            }
            else if (e.SearchOperator == Enums.SearchOperators.EqualTo)
            {
                if (e.FieldName == "Return Number")
                {
                    purchaseRetunEntity = purchaseReturnBAL.GetVoucherEqualInvoiceNo(searchString);
                }
                else if (e.FieldName == "Narration")
                {
                    purchaseRetunEntity = purchaseReturnBAL.GetVoucherEqualNarration(searchString);
                }
                else if (e.FieldName == "Return Date")
                {
                    DateTime invDate = RenneLia.Common.GlobalVariables.CurrentDate.Date;
                    DateTime.TryParse(searchString, out invDate);
                    purchaseRetunEntity = purchaseReturnBAL.GetVoucherEqualInvoiceDate(invDate);
                }
                else if (e.FieldName == "Amount")
                {
                    decimal amount = 0.0m;
                    // Text that does not parse is searched as 0; for example "abc" finds returns
                    // whose net amount is 0.
                    decimal.TryParse(searchString,out amount);
                    purchaseRetunEntity = purchaseReturnBAL.GetVoucherEqualNetAmount(amount);
                }
            }
            // Items and columns are rebuilt on every search. The four headers must stay in the
            // same order as the sub-items added per row below.
            searchSingleEntry1.SearchListView.Items.Clear();
            searchSingleEntry1.SearchListView.Columns.Clear();
            ColumnHeader clmnDate = new ColumnHeader();
            clmnDate.Width = 100;
            clmnDate.Text = "Return Date";
            searchSingleEntry1.SearchListView.Columns.Add(clmnDate);
            clmnDate = new ColumnHeader();
            clmnDate.Width = 100;
            clmnDate.Text = "Return Number";
            searchSingleEntry1.SearchListView.Columns.Add(clmnDate);
            clmnDate = new ColumnHeader();
            clmnDate.Width = 200;
            clmnDate.Text = "Name";
            searchSingleEntry1.SearchListView.Columns.Add(clmnDate);
            clmnDate = new ColumnHeader();
            clmnDate.Width = 100;
            clmnDate.Text = "Amount";
            clmnDate.TextAlign = HorizontalAlignment.Right;
            searchSingleEntry1.SearchListView.Columns.Add(clmnDate);
            if (purchaseRetunEntity != null)
            {
                foreach (RenneLia.Vouchers.InventoryEntities.PurchaseReturnEntity searchStrings in purchaseRetunEntity)
                {
                    ListViewItem lstItem = new ListViewItem();
                    // Date and amount are formatted with the business's date and amount formats.
                    // Tag keeps the return's PurchaseRetId alongside the row.
                    lstItem.Text = searchStrings.ReturnDate.ToString(RenneLia.Common.Settings.SettingVariables.Business.DateFormat);
                    lstItem.Tag = searchStrings.PurchaseRetId;
                    lstItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = searchStrings.ReturnNumber });
                    lstItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = searchStrings.Account.AccountName });
                    lstItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = searchStrings.GrandTotal.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat)});
                    searchSingleEntry1.SearchListView.Items.Add(lstItem);
                }
            }

        }
        void searchSingleEntry1_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // Both handlers are removed first, so the next BindSearch does not attach them a
            // second time.
            searchSingleEntry1.FormClosedCompleted -= new System.EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(searchSingleEntry1_FormClosedCompleted);
            searchSingleEntry1.SearchingEvent -= new System.EventHandler<RenneLia.EventArguments.SearchEventArgs>(searchSingleEntry1_SearchingEvent);
            // A return is loaded only when the search closed with OK and an Id. Focus and hiding
            // happen either way.
            if (e.Id != null && e.Result == DialogResult.OK)
            {
                Guid purId = Guid.Parse(e.Id.Id.ToString());
                purchaseReturnControl.LoadPurchaseReturn(purId);
            }
            purchaseReturnControl.Focus();
            searchSingleEntry1.Visible = false;
        }

        private void frmPurchaseReturn_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void cbtnConfigPrint_Click(object sender, EventArgs e)
        {
            // Opens print configuration and binds it to the same voucher type pair that AfterSave
            // passes to PrintAfterSave.
            ConfigurationForms.frmInvVoucherPrintConfig invVoucherPrintForm = RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.InvVoucherPrintConfig,true) as ConfigurationForms.frmInvVoucherPrintConfig;
            invVoucherPrintForm.BindDetails(this.purchaseReturnControl.ParentVoucherTypeEnum, (short)this.purchaseReturnControl.SelectedVoucherTypeEnum);
        }

        private void tsbProductLedger_Click(object sender, EventArgs e)
        {
            // Opens the product ledger window.
            RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Product_Ledger, true);
        }
    }
}
