/*
 * Hosts the purchase entry control inside a base entry window and routes the window's toolbar
 * commands, F2 lookups, cloning and search to it. The constructor creates the control, docks it in
 * the main panel and subscribes to its close, save and ship-address events. A save comes back
 * through purchaseControl_SavePurchaseEvent into AfterSave, which offers printing using the
 * control's current voucher types. Every way of opening a saved purchase, whether from an outside
 * caller or from the search panel, goes through LoadPurchase, which also sets the window Id that
 * print and preview read. Product and supplier windows are opened through the window manager, and
 * each reports back through a handler that detaches itself after the first save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia;

namespace RenneLia.InventoryForms.Purchase
{
    /// <summary>
    /// Purchase invoice entry. All entry logic lives in the purchase control (047); the form only
    /// routes toolbar actions, search and events to it, as the purchase return form does.
    /// </summary>
    public partial class frmPurchase : RenneLia.BaseForm.BaseEntryFormWrapper
    {
        /// <summary>
        /// Held in a field so accountForm_SaveAccountEvent can detach its handler from the same
        /// supplier window that tsbSundryCreditors_Click opened; each click replaces the reference
        /// with the newly opened window.
        /// </summary>
        RenneLia.AccountForms.frmAccount accountForm;
        /// <summary>
        /// Plays the same role for the product window opened by tsbProduct_Click, so
        /// productForm_SaveProductEvent can unsubscribe from that instance.
        /// </summary>
        frmProduct productForm;
        /// <summary>
        /// The one entry control that holds the voucher; the overrides below forward to it, mostly
        /// before calling the base behaviour.
        /// </summary>
        InventoryControls.Purchase.ctlPurchase purchaseControl;

        public frmPurchase()
            : base()
        {
            // Must run first, because pnlMain, which receives the entry control below, exists only
            // after InitializeComponent.
            InitializeComponent();
            // Printing goes through the base toolbar's print-after-save question; the invoice
            // preview window is opened by the window manager when it exists.
            this.CanPrint = false;
            this.CanDelete = true;
            this.CanList = true;
            this.CanSearch = true;
            this.CanClear = true;
            // The control is created, added to pnlMain and docked to fill it before its events are
            // wired; these handlers stay attached for the life of the form.
            purchaseControl = new InventoryControls.Purchase.ctlPurchase();
            pnlMain.Controls.Add(purchaseControl);
            purchaseControl.Dock = DockStyle.Fill;
            purchaseControl.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(purchaseControl_ControlCloseEvent);
            purchaseControl.SavePurchaseEvent += new System.EventHandler<RenneLia.EventArguments.SaveEventArgs>(purchaseControl_SavePurchaseEvent);
            purchaseControl.OpenShipAddressForm += new EventHandler<SaveEventArgs>(purchaseControl_OpenShipAddressForm);
            // Cloning is delegated to the entry control, which holds all of the voucher state.
            OnCloning += new EventHandler<EventArgs>(FrmPurchase_OnCloning);
            // The base raises AfterF2Selected after an F2 lookup; this form reacts only to the
            // supplier type.
            this.AfterF2Selected += new System.EventHandler<RenneLia.EventArguments.F2KeyDownEventArgs>(FrmPurchase_AfterF2Selected);
        }

        void FrmPurchase_AfterF2Selected(object sender, RenneLia.EventArguments.F2KeyDownEventArgs e)
        {
            // A supplier created from the F2 lookup is picked up by reloading the supplier list.
            if (e.F2TypeEnum == ctlGistTextBoxEnums.F2TypeEnum.SUNDRY_CREDITORS)
            {
                purchaseControl.LoadSupplier();
            }
        }

        void FrmPurchase_OnCloning(object sender, EventArgs e)
        {
            purchaseControl.Cloning();
        }

        void purchaseControl_OpenShipAddressForm(object sender, SaveEventArgs e)
        {
            // The ship-address window is opened through the window manager and loads the address
            // whose id the control raised. e.Id goes through its string form, so it must print as
            // a GUID or Guid.Parse throws FormatException.
            RenneLia.Forms.AccountForms.frmAccountShipAddress frmAccountShipAddress = ((RenneLia.Forms.AccountForms.frmAccountShipAddress)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.AccountShipAddress, true, false, null, false));
            frmAccountShipAddress.LoadShipAddress(Guid.Parse(e.Id.ToString()));
        }

        protected override void ClearInput()
        {
            // A window opened only to edit one purchase closes here instead of resetting.
            if (this.CloseAfterSave)
            {
                this.Close();
                return;
            }
            // When the window is not in close-after-save mode, the control is reset first and the
            // base reset runs after it.
            purchaseControl.ClearInput();
            base.ClearInput();
        }

        protected override void Delete()
        {
            // The control deletes the loaded voucher before base.Delete runs its own step.
            purchaseControl.Delete();
            base.Delete();
        }

        protected override void List()
        {
            // Opens the purchase list window through the window manager, then lets the base finish
            // the list command.
            RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Purchase_Inventory_List, true);
            base.List();
        }

        /// <summary>
        /// Loads a saved purchase for alteration; called by the purchase list, the purchase
        /// register and the voucher drill-downs.
        /// </summary>
        public void LoadPurchase(Guid purchaseId)
        {
            // The control loads the voucher first; the Id is set only after that call returns.
            purchaseControl.LoadPurchase(purchaseId);
            // Print (F5) and delete (F7) act on the window's Id, as after a save.
            this.Id = new IdValue { Id = purchaseId };
        }

        void purchaseControl_SavePurchaseEvent(object sender, RenneLia.EventArguments.SaveEventArgs e)
        {
            // The user's answer from the control's save becomes the form's DialogResult before
            // AfterSave runs, so anyone waiting on this window sees the same outcome.
            DialogResult = e.DialogAnswer;
            AfterSave();
        }

        /// <summary>
        /// Shared by Print and PrintPreview, which differ only in the flag: PrintPreview passes
        /// true and Print passes false, and the flag goes unchanged to PrintInvoice.
        /// </summary>
        void LoadPrintPreviewInvoice(bool preview)
        {
            // Print and preview do nothing until a purchase has been loaded or saved and Id is set.
            if (this.Id != null)
            {
                ReportForms.Invoices.frmPurchaseInvoicePreview frmReport = RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.PurchaseInvoicePreview, true) as ReportForms.Invoices.frmPurchaseInvoicePreview;
                // Id.Id goes through ToString and Guid.Parse, so it must hold GUID text;
                // LoadPurchase stores a Guid there, which always round-trips.
                frmReport.PrintInvoice(Guid.Parse(Id.Id.ToString()), preview);
            }
        }
        protected override void Print()
        {
            // The invoice is handed to the preview window first, then base.Print runs.
            this.LoadPrintPreviewInvoice(false);
            base.Print();
        }
        protected override void PrintPreview()
        {
            this.LoadPrintPreviewInvoice(true);
            base.PrintPreview();
        }
        /// <summary>
        /// Printing after save uses the voucher type currently selected in the control.
        /// </summary>
        protected override void AfterSave()
        {
            // The selected voucher type is cast to short because PrintAfterSave takes it that way;
            // the control itself is passed as the third argument.
            this.PrintAfterSave(purchaseControl.ParentVoucherTypeEnum, (short)purchaseControl.SelectedVoucherTypeEnum, purchaseControl);
            base.AfterSave();
        }

        void purchaseControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            // The control's close result becomes the form's DialogResult before the window closes,
            // so a caller that opened this window sees why it closed.
            this.DialogResult = e.Result;
            this.Close();
        }

        void frmPurchase_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the closing to the window manager under the Purchase instance.
            RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.Purchase);
        }

        private void tsbNewPurchase_Click(object sender, EventArgs e)
        {
            // Resets only the entry control. Unlike the ClearInput override, it neither checks
            // CloseAfterSave nor calls base.ClearInput.
            purchaseControl.ClearInput();
        }

        private void tsbProduct_Click(object sender, EventArgs e)
        {
            productForm = (frmProduct)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Product, true);
            // The product window is set to close after a single save, and this form subscribes to
            // that save.
            productForm.CloseAfterSave = true;
            productForm.SaveProductEvent += new System.EventHandler<RenneLia.EventArguments.SaveEventArgs>(productForm_SaveProductEvent);
        }

        void productForm_SaveProductEvent(object sender, RenneLia.EventArguments.SaveEventArgs e)
        {
            // A newly built delegate still removes the handler, because delegates compare equal by
            // target and method. The handler therefore runs once for each product window opened
            // from here.
            productForm.SaveProductEvent -= new System.EventHandler<RenneLia.EventArguments.SaveEventArgs>(productForm_SaveProductEvent);
            // A product created from here is put on the current line of the purchase.
            if (e.Error == null && e.Id != null)
            {
                // Both checks matter: a failed save, or one without an id, leaves the purchase
                // line untouched. The product name in e.Text goes to SetProduct along with the
                // parsed id.
                purchaseControl.SetProduct(Guid.Parse(e.Id.ToString()), e.Text);
            }
        }

        private void tsbSundryCreditors_Click(object sender, EventArgs e)
        {
            accountForm = (RenneLia.AccountForms.frmAccount)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Sundry_Creditors, true);
            // The supplier window closes after one save, and its save event is handled once by
            // accountForm_SaveAccountEvent.
            accountForm.CloseAfterSave = true;
            accountForm.SaveAccountEvent += new System.EventHandler<RenneLia.EventArguments.SaveEventArgs>(accountForm_SaveAccountEvent);
        }

        void accountForm_SaveAccountEvent(object sender, RenneLia.EventArguments.SaveEventArgs e)
        {
            accountForm.SaveAccountEvent -= new System.EventHandler<RenneLia.EventArguments.SaveEventArgs>(accountForm_SaveAccountEvent);
            if (e.Error == null && e.Id != null)
            {
                // After a successful save that returned an id, the supplier list is reloaded so
                // the new supplier can be chosen. The new supplier is not selected automatically.
                this.purchaseControl.LoadSupplier();
            }
        }

        private void tsbConfigure_Click(object sender, EventArgs e)
        {
            // Opens the purchase configuration window; nothing here waits for it or reads a result
            // from it.
            RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.PurchaseConfigurations, true);
        }

        protected override void Search()
        {
            // BindSearch runs before the panel is shown, so the handlers and fields are in place
            // before the user can search.
            this.BindSearch();
            searchSingleEntry1.BringToFront();
            searchSingleEntry1.Visible = true;
            // The panel is right-aligned with a 5 pixel margin at a fixed top of 77. For example,
            // a 1246-wide window and a 400-wide panel give Left = 1246 - 400 - 5 = 841.
            searchSingleEntry1.Left = this.Width - searchSingleEntry1.Width - 5;
            searchSingleEntry1.Top = 77;
            searchSingleEntry1.SetFocus();
            base.Search();
        }

        private void BindSearch()
        {
            // The close handler removes both handlers, so each search has one subscription.
            searchSingleEntry1.FormClosedCompleted += new System.EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(searchSingleEntry1_FormClosedCompleted);
            searchSingleEntry1.SearchingEvent += new System.EventHandler<RenneLia.EventArguments.SearchEventArgs>(searchSingleEntry1_SearchingEvent);
            // These field names are matched by exact string in searchSingleEntry1_SearchingEvent,
            // so renaming one here needs the same change there. IsDate and IsNumeric mark the date
            // and amount fields.
            List<SearchField> fields = new List<SearchField>();
            fields.Add(new SearchField() { FieldName = "Invoice Number" });
            fields.Add(new SearchField() { FieldName = "Invoice Date", IsDate = true });
            fields.Add(new SearchField() { FieldName = "Amount", IsNumeric = true });
            fields.Add(new SearchField() { FieldName = "Narration" });
            searchSingleEntry1.SearchFields = fields;
        }

        void searchSingleEntry1_SearchingEvent(object sender, RenneLia.EventArguments.SearchEventArgs e)
        {
            // The operator and field name choose one BAL query. Any pair not matched below leaves
            // purchaseEntity null, and the list then shows only its column headers.
            string searchString = e.SearchValue.ToString();
            // A new BAL is built for each search, from the global user, business and year ids as
            // they stand at that moment.
            RenneLia.BAL.Inventory.Vouchers.PurchaseOperationsBAL purchaseBAL = new RenneLia.BAL.Inventory.Vouchers.PurchaseOperationsBAL(RenneLia.Common.GlobalVariables.UserId, RenneLia.Common.GlobalVariables.BusinessId, RenneLia.Common.GlobalVariables.YearId);
            System.Collections.ObjectModel.ReadOnlyCollection<RenneLia.Vouchers.InventoryEntities.PurchaseEntity> purchaseEntity = null;
            // The text fields, invoice number and narration, take all four operators; date and
            // amount are queried only under EqualTo.
            if (e.SearchOperator == Enums.SearchOperators.StartsWith)
            {
                if (e.FieldName == "Invoice Number")
                {
                    purchaseEntity = purchaseBAL.GetVoucherStartWithInvoiceNo(searchString);
                }
                else if (e.FieldName == "Narration")
                {
                    purchaseEntity = purchaseBAL.GetVoucherStartWithNarration(searchString);
                }
            }
            else if (e.SearchOperator == Enums.SearchOperators.EndsWith)
            {
                if (e.FieldName == "Invoice Number")
                {
                    purchaseEntity = purchaseBAL.GetVoucherEndWithInvoiceNo(searchString);
                }
                else if (e.FieldName == "Narration")
                {
                    purchaseEntity = purchaseBAL.GetVoucherEndWithNarration(searchString);
                }
            }
            else if (e.SearchOperator == Enums.SearchOperators.Contains)
            {
                if (e.FieldName == "Invoice Number")
                {
                    purchaseEntity = purchaseBAL.GetVoucherContainInvoiceNo(searchString);
                }
                else if (e.FieldName == "Narration")
                {
                    purchaseEntity = purchaseBAL.GetVoucherContainNarration(searchString);
                }
            }
            else if (e.SearchOperator == Enums.SearchOperators.EqualTo)
            {
                if (e.FieldName == "Invoice Number")
                {
                    purchaseEntity = purchaseBAL.GetVoucherEqualInvoiceNo(searchString);
                }
                else if (e.FieldName == "Narration")
                {
                    purchaseEntity = purchaseBAL.GetVoucherEqualNarration(searchString);
                }
                else if (e.FieldName == "Invoice Date")
                {
                    DateTime invDate;
                    // DateTime.TryParse uses the current culture. Text that does not parse runs no
                    // query, so the list comes back empty.
                    if (DateTime.TryParse(searchString, out invDate))
                    {
                        purchaseEntity = purchaseBAL.GetVoucherEqualInvoiceDate(invDate);
                    }
                }
                else if (e.FieldName == "Amount")
                {
                    decimal amount;
                    // For example, "1250.50" parses to 1250.50m and is matched by net amount,
                    // while "abc" fails and no query runs.
                    if (decimal.TryParse(searchString, out amount))
                    {
                        purchaseEntity = purchaseBAL.GetVoucherEqualNetAmount(amount);
                    }
                }
            }
            // The columns follow the order of the subitems added below: date, number, name, amount.
            searchSingleEntry1.SearchListView.Items.Clear();
            searchSingleEntry1.SearchListView.Columns.Clear();
            searchSingleEntry1.SearchListView.Columns.Add(new ColumnHeader() { Text = "Invoice Date", Width = 100 });
            searchSingleEntry1.SearchListView.Columns.Add(new ColumnHeader() { Text = "Invoice Number", Width = 100 });
            searchSingleEntry1.SearchListView.Columns.Add(new ColumnHeader() { Text = "Name", Width = 200 });
            searchSingleEntry1.SearchListView.Columns.Add(new ColumnHeader() { Text = "Amount", Width = 100, TextAlign = HorizontalAlignment.Right });
            // Null here means no branch ran a query or a parse failed; an empty collection simply
            // adds no rows.
            if (purchaseEntity != null)
            {
                foreach (RenneLia.Vouchers.InventoryEntities.PurchaseEntity purchase in purchaseEntity)
                {
                    ListViewItem lstItem = new ListViewItem();
                    lstItem.Text = purchase.InvoiceDate.ToString(RenneLia.Common.Settings.SettingVariables.Business.DateFormat);
                    // The row's Tag keeps the purchase id. The visible text is the invoice date
                    // formatted with the business date format.
                    lstItem.Tag = purchase.PurchaseId;
                    lstItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = purchase.InvoiceNumber });
                    // A purchase without an account shows an empty name rather than failing.
                    lstItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = purchase.Account != null ? purchase.Account.AccountName : string.Empty });
                    // The grand total uses the business amount format in the right-aligned Amount
                    // column.
                    lstItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = purchase.GrandTotal.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat) });
                    searchSingleEntry1.SearchListView.Items.Add(lstItem);
                }
            }
        }

        void searchSingleEntry1_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // Both handlers that BindSearch added are detached, so the next Search attaches
            // exactly one of each again.
            searchSingleEntry1.FormClosedCompleted -= new System.EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(searchSingleEntry1_FormClosedCompleted);
            searchSingleEntry1.SearchingEvent -= new System.EventHandler<RenneLia.EventArguments.SearchEventArgs>(searchSingleEntry1_SearchingEvent);
            if (e.Id != null && e.Result == DialogResult.OK)
            {
                // Only an OK close that carries an id loads a purchase. Going through LoadPurchase
                // also sets the window Id, which print and preview use.
                LoadPurchase(Guid.Parse(e.Id.Id.ToString()));
            }
            // Focus returns to the entry control, and the panel is hidden, whatever the result.
            purchaseControl.Focus();
            searchSingleEntry1.Visible = false;
        }

        private void cbtnConfigPrint_Click(object sender, EventArgs e)
        {
            ConfigurationForms.frmInvVoucherPrintConfig invVoucherPrintForm = RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.InvVoucherPrintConfig, true) as ConfigurationForms.frmInvVoucherPrintConfig;
            // The print configuration window is bound to the voucher types currently selected in
            // the entry control, with the same short cast AfterSave uses.
            invVoucherPrintForm.BindDetails(this.purchaseControl.ParentVoucherTypeEnum, (short)this.purchaseControl.SelectedVoucherTypeEnum);
        }
    }
}
