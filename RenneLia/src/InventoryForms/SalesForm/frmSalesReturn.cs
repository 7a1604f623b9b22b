/*
 * Hosts the sales return entry control in a base entry window and forwards toolbar commands,
 * cloning, F2 lookups and search to it. The constructor creates the control, fills pnlMain with it
 * and subscribes to its close and save events. A save comes back through
 * salesReturnControl_SaveAccountEvent into AfterSave, which offers printing using the control's
 * voucher types. Print and preview read the window's Id, while LoadSalesReturn and the search
 * panel load a return into the control only. Product and debtor windows are opened through the
 * window manager, each with a handler that detaches itself after the first save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia;

namespace RenneLia.InventoryForms.SalesForms
{
    /// <summary>
    /// Sales return entry. All entry logic lives in the sales return control (047); the form only
    /// routes toolbar actions, search and events to it, as the purchase return form does.
    /// </summary>
    public partial class frmSalesReturn : RenneLia.BaseForm.BaseEntryFormWrapper
    {
        /// <summary>
        /// Kept so accountForm_SaveAccountEvent can unsubscribe from the same debtor window that
        /// tsbSundryDebtors_Click opened; a later click replaces it.
        /// </summary>
        RenneLia.AccountForms.frmAccount accountForm;
        /// <summary>
        /// Kept for the same reason for the product window opened by tsbProduct_Click.
        /// </summary>
        frmProduct productForm;
        /// <summary>
        /// The entry control that holds the return voucher; the overrides below hand their work to
        /// it.
        /// </summary>
        InventoryControls.SalesReturnControls.ctlSalesReturn salesReturnControl;

        public frmSalesReturn()
            : base()
        {
            // pnlMain, which receives the control below, is created in InitializeComponent, so
            // that call must come first.
            InitializeComponent();
            // Printing goes through the base toolbar's print-after-save question; the invoice
            // preview window is opened by the window manager when it exists.
            this.CanPrint = false;
            this.CanDelete = true;
            this.CanList = true;
            this.CanSearch = true;
            this.CanClear = true;
            // The control is created, docked to fill pnlMain and wired to its close and save
            // events; these handlers stay attached while the form lives.
            salesReturnControl = new InventoryControls.SalesReturnControls.ctlSalesReturn();
            pnlMain.Controls.Add(salesReturnControl);
            salesReturnControl.Dock = DockStyle.Fill;
            salesReturnControl.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(salesReturnControl_ControlCloseEvent);
            salesReturnControl.SaveAccountEvent += new System.EventHandler<RenneLia.EventArguments.SaveEventArgs>(salesReturnControl_SaveAccountEvent);
            // Cloning is delegated to the entry control, which holds all of the voucher state.
            OnCloning += new EventHandler<EventArgs>(FrmSalesReturn_OnCloning);
            // Raised by the base after an F2 lookup; only the Account lookup type triggers a
            // reload here.
            this.AfterF2Selected += new System.EventHandler<RenneLia.EventArguments.F2KeyDownEventArgs>(FrmSalesReturn_AfterF2Selected);
        }

        void FrmSalesReturn_AfterF2Selected(object sender, RenneLia.EventArguments.F2KeyDownEventArgs e)
        {
            // A customer created from the F2 lookup is picked up by reloading the debtor list.
            if (e.F2TypeEnum == ctlGistTextBoxEnums.F2TypeEnum.Account)
            {
                salesReturnControl.LoadDebtors();
            }
        }

        void FrmSalesReturn_OnCloning(object sender, EventArgs e)
        {
            salesReturnControl.Cloning();
        }

        protected override void ClearInput()
        {
            // A window opened only to edit one return closes here instead of resetting.
            if (this.CloseAfterSave)
            {
                this.Close();
                return;
            }
            // Outside close-after-save mode, the control is reset first and base.ClearInput
            // follows.
            salesReturnControl.ClearInput();
            base.ClearInput();
        }

        protected override void Delete()
        {
            // The control deletes its voucher, then base.Delete runs.
            salesReturnControl.Delete();
            base.Delete();
        }

        protected override void List()
        {
            // Opens the sales return list through the window manager, then finishes with
            // base.List.
            RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.SalesReturn_Inventory_List, true);
            base.List();
        }

        /// <summary>
        /// Loads a saved sales return for alteration; called by the sales return list and the
        /// voucher drill-downs.
        /// </summary>
        public void LoadSalesReturn(Guid salesReturnId)
        {
            // Only the control is loaded; the window's Id is left as it was.
            salesReturnControl.LoadSalesReturn(salesReturnId);
        }

        void salesReturnControl_SaveAccountEvent(object sender, RenneLia.EventArguments.SaveEventArgs e)
        {
            // The answer from the control's save becomes the form's DialogResult before AfterSave,
            // so a caller waiting on this window sees it.
            DialogResult = e.DialogAnswer;
            AfterSave();
        }

        /// <summary>
        /// Shared by Print and PrintPreview: PrintPreview passes true and Print passes false, and
        /// the flag goes straight to PrintInvoice.
        /// </summary>
        void LoadPrintPreviewInvoice(bool preview)
        {
            // Print and preview do nothing until a return has been loaded or saved and Id is set.
            if (this.Id != null)
            {
                ReportForms.Invoices.frmSalesReturnInvoicePreview frmReport = RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.SalesReturnInvoicePreview, true) as ReportForms.Invoices.frmSalesReturnInvoicePreview;
                // Id.Id goes through ToString and Guid.Parse, so it must hold GUID text or a
                // FormatException is thrown.
                frmReport.PrintInvoice(Guid.Parse(Id.Id.ToString()), preview);
            }
        }
        protected override void Print()
        {
            // The invoice is sent first; base.Print runs afterwards.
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
            // The selected voucher type is passed as a short, with the control as the third
            // argument, using whatever type is selected at save time.
            this.PrintAfterSave(salesReturnControl.ParentVoucherTypeEnum, (short)salesReturnControl.SelectedVoucherTypeEnum, salesReturnControl);
            base.AfterSave();
        }

        void salesReturnControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            // The control's close result is copied to DialogResult and the window closes, so the
            // opener sees the reason.
            this.DialogResult = e.Result;
            this.Close();
        }

        void frmSalesReturn_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the closing to the window manager under the Sales_Return instance.
            RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.Sales_Return);
        }

        private void tsbNewSalesReturn_Click(object sender, EventArgs e)
        {
            // Resets only the entry control. It skips the CloseAfterSave check and base.ClearInput
            // that the ClearInput override performs.
            salesReturnControl.ClearInput();
        }

        private void tsbProduct_Click(object sender, EventArgs e)
        {
            productForm = (frmProduct)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Product, true);
            // The product window closes after one save, and this form listens for that save.
            productForm.CloseAfterSave = true;
            productForm.SaveProductEvent += new System.EventHandler<RenneLia.EventArguments.SaveEventArgs>(productForm_SaveProductEvent);
        }

        void productForm_SaveProductEvent(object sender, RenneLia.EventArguments.SaveEventArgs e)
        {
            // The handler only detaches itself; removing a newly built delegate works because
            // delegates compare by target and method.
            productForm.SaveProductEvent -= new System.EventHandler<RenneLia.EventArguments.SaveEventArgs>(productForm_SaveProductEvent);
        }

        private void tsbSundryDebtors_Click(object sender, EventArgs e)
        {
            accountForm = (RenneLia.AccountForms.frmAccount)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Sundry_Debtors, true);
            // The debtor window closes after one save, and accountForm_SaveAccountEvent handles
            // that save once.
            accountForm.CloseAfterSave = true;
            accountForm.SaveAccountEvent += new System.EventHandler<RenneLia.EventArguments.SaveEventArgs>(accountForm_SaveAccountEvent);
        }

        void accountForm_SaveAccountEvent(object sender, RenneLia.EventArguments.SaveEventArgs e)
        {
            accountForm.SaveAccountEvent -= new System.EventHandler<RenneLia.EventArguments.SaveEventArgs>(accountForm_SaveAccountEvent);
            // Only a successful save that returned an id reloads the debtor list; the new debtor
            // is not selected automatically.
            if (e.Error == null && e.Id != null)
            {
                this.salesReturnControl.LoadDebtors();
            }
        }

        private void tsbConfigure_Click(object sender, EventArgs e)
        {
            // Opens the sales return configuration window; no result is read back.
            RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.SalesReturnConfigurations, true);
        }

        protected override void Search()
        {
            // Handlers and fields are bound before the panel appears, so a search cannot start
            // unbound.
            this.BindSearch();
            searchSingleEntry1.BringToFront();
            searchSingleEntry1.Visible = true;
            // The panel is placed 5 pixels in from the right at a fixed top of 77. For example, a
            // 1246-wide window and a 400-wide panel give Left = 841.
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
            // These names must match the strings tested in searchSingleEntry1_SearchingEvent
            // exactly. Date and amount carry the IsDate and IsNumeric flags.
            List<SearchField> fields = new List<SearchField>();
            fields.Add(new SearchField() { FieldName = "Return Number" });
            fields.Add(new SearchField() { FieldName = "Return Date", IsDate = true });
            fields.Add(new SearchField() { FieldName = "Amount", IsNumeric = true });
            fields.Add(new SearchField() { FieldName = "Narration" });
            searchSingleEntry1.SearchFields = fields;
        }

        void searchSingleEntry1_SearchingEvent(object sender, RenneLia.EventArguments.SearchEventArgs e)
        {
            // The operator and field pick one BAL query. An unmatched pair leaves
            // salesReturnEntity null, and the list shows only headers.
            string searchString = e.SearchValue.ToString();
            // A new BAL is created for each search from the global user, business and year ids.
            RenneLia.BAL.Inventory.Vouchers.SalesReturnOperationsBAL salesReturnBAL = new RenneLia.BAL.Inventory.Vouchers.SalesReturnOperationsBAL(RenneLia.Common.GlobalVariables.UserId, RenneLia.Common.GlobalVariables.BusinessId, RenneLia.Common.GlobalVariables.YearId);
            System.Collections.ObjectModel.ReadOnlyCollection<RenneLia.Vouchers.InventoryEntities.SalesReturnEntity> salesReturnEntity = null;
            // Return number and narration take all four operators; date and amount are only
            // searched with EqualTo.
            if (e.SearchOperator == Enums.SearchOperators.StartsWith)
            {
                if (e.FieldName == "Return Number")
                {
                    salesReturnEntity = salesReturnBAL.GetVoucherStartWithInvoiceNo(searchString);
                }
                else if (e.FieldName == "Narration")
                {
                    salesReturnEntity = salesReturnBAL.GetVoucherStartWithNarration(searchString);
                }
            }
            else if (e.SearchOperator == Enums.SearchOperators.EndsWith)
            {
                if (e.FieldName == "Return Number")
                {
                    salesReturnEntity = salesReturnBAL.GetVoucherEndWithInvoiceNo(searchString);
                }
                else if (e.FieldName == "Narration")
                {
                    salesReturnEntity = salesReturnBAL.GetVoucherEndWithNarration(searchString);
                }
            }
            else if (e.SearchOperator == Enums.SearchOperators.Contains)
            {
                if (e.FieldName == "Return Number")
                {
                    salesReturnEntity = salesReturnBAL.GetVoucherContainInvoiceNo(searchString);
                }
                else if (e.FieldName == "Narration")
                {
                    salesReturnEntity = salesReturnBAL.GetVoucherContainNarration(searchString);
                }
            }
            else if (e.SearchOperator == Enums.SearchOperators.EqualTo)
            {
                if (e.FieldName == "Return Number")
                {
                    salesReturnEntity = salesReturnBAL.GetVoucherEqualInvoiceNo(searchString);
                }
                else if (e.FieldName == "Narration")
                {
                    salesReturnEntity = salesReturnBAL.GetVoucherEqualNarration(searchString);
                }
                else if (e.FieldName == "Return Date")
                {
                    DateTime invDate;
                    // Parsing follows the current culture. On failure no query runs and the list
                    // stays empty.
                    if (DateTime.TryParse(searchString, out invDate))
                    {
                        salesReturnEntity = salesReturnBAL.GetVoucherEqualInvoiceDate(invDate);
                    }
                }
                else if (e.FieldName == "Amount")
                {
                    decimal amount;
                    // For example, "980.00" becomes 980.00m and is matched by net amount, while
                    // text that fails to parse runs no query.
                    if (decimal.TryParse(searchString, out amount))
                    {
                        salesReturnEntity = salesReturnBAL.GetVoucherEqualNetAmount(amount);
                    }
                }
            }
            // The columns follow the order of the subitems added below: date, number, name, amount.
            searchSingleEntry1.SearchListView.Items.Clear();
            searchSingleEntry1.SearchListView.Columns.Clear();
            searchSingleEntry1.SearchListView.Columns.Add(new ColumnHeader() { Text = "Return Date", Width = 100 });
            searchSingleEntry1.SearchListView.Columns.Add(new ColumnHeader() { Text = "Return Number", Width = 100 });
            searchSingleEntry1.SearchListView.Columns.Add(new ColumnHeader() { Text = "Name", Width = 200 });
            searchSingleEntry1.SearchListView.Columns.Add(new ColumnHeader() { Text = "Amount", Width = 100, TextAlign = HorizontalAlignment.Right });
            // Null means no query ran; an empty result adds no rows.
            if (salesReturnEntity != null)
            {
                foreach (RenneLia.Vouchers.InventoryEntities.SalesReturnEntity salesReturn in salesReturnEntity)
                {
                    ListViewItem lstItem = new ListViewItem();
                    lstItem.Text = salesReturn.InvoiceDate.ToString(RenneLia.Common.Settings.SettingVariables.Business.DateFormat);
                    // The row's Tag keeps the return id, and the text is the return date in the
                    // business date format.
                    lstItem.Tag = salesReturn.SalesReturnId;
                    lstItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = salesReturn.InvoiceNumber });
                    // A return with no account shows a blank name.
                    lstItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = salesReturn.Account != null ? salesReturn.Account.AccountName : string.Empty });
                    lstItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = salesReturn.GrandTotal.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat) });
                    searchSingleEntry1.SearchListView.Items.Add(lstItem);
                }
            }
        }

        /// <summary>
        /// Removes both handlers from BindSearch so the next Search starts with one of each. Only
        /// an OK close with an id loads the chosen return into the control.
        /// </summary>
        void searchSingleEntry1_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            searchSingleEntry1.FormClosedCompleted -= new System.EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(searchSingleEntry1_FormClosedCompleted);
            searchSingleEntry1.SearchingEvent -= new System.EventHandler<RenneLia.EventArguments.SearchEventArgs>(searchSingleEntry1_SearchingEvent);
            if (e.Id != null && e.Result == DialogResult.OK)
            {
                salesReturnControl.LoadSalesReturn(Guid.Parse(e.Id.Id.ToString()));
            }
            // Focus returns to the control and the panel is hidden in every case.
            salesReturnControl.Focus();
            searchSingleEntry1.Visible = false;
        }

        private void cbtnConfigPrint_Click(object sender, EventArgs e)
        {
            ConfigurationForms.frmInvVoucherPrintConfig invVoucherPrintForm = RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.InvVoucherPrintConfig, true) as ConfigurationForms.frmInvVoucherPrintConfig;
            // The print configuration window is bound to the control's currently selected voucher
            // types, cast to short as in AfterSave.
            invVoucherPrintForm.BindDetails(this.salesReturnControl.ParentVoucherTypeEnum, (short)this.salesReturnControl.SelectedVoucherTypeEnum);
        }
    }
}
