/*
 * Sales order window that hosts a ctlSalesOrder control filling the main panel and relays its save
 * and close events to the form's own entry-form steps. A save runs AfterSave, which previews the
 * saved order and then calls ClearInput; that either closes the form, when CloseAfterSave is set,
 * or clears the control and the base form. Toolbar buttons open related windows through
 * WindowManager, and two of them also close this form. Closing reports the SalesOrder instance to
 * WindowManager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia;
using RenneLia.EventArguments;
using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia.OrderControls;
using RenneLia.ReportForms.Invoices;
using RenneLia.Forms.ReportForms.ProductReports;
using RenneLia.AccountForms;
using RenneLia.BaseForm;

namespace RenneLia.Forms.InventoryForms.OrderForms
{
    public partial class frmSalesOrder : BaseEntryFormWrapper
    {
        /// <summary>
        /// Kept in a field so the save handler can unsubscribe from the same form it subscribed to;
        /// it is replaced on each Buyer button click.
        /// </summary>
        frmAccount accountForm;

        ctlSalesOrder SalesOrderControl;
        public frmSalesOrder()
        {
            InitializeComponent();
            // The control is built in code after InitializeComponent has created pnlMain, docked
            // to fill it and brought to the front of the panel's children.
            SalesOrderControl = new ctlSalesOrder();
            pnlMain.Controls.Add(SalesOrderControl);
            SalesOrderControl.Dock = DockStyle.Fill;
            SalesOrderControl.BringToFront();

            SalesOrderControl.SaveOrderEvent += SalesOrderControl_SaveOrderEvent;
            SalesOrderControl.ControlCloseEvent += SalesOrderControl_ControlCloseEvent;
            CanSearch = false;
            CanPrint = false;
            CanClear = true;
            CanList = true;
            CanDelete = true;
            SalesOrderControl.Focus();
            // After an F2 pick of type Accounts, the control reloads its accounts; other F2 types
            // are ignored.
            this.AfterF2Selected += FrmSalesOrder_AfterF2Selected;
        }
        private void FrmSalesOrder_AfterF2Selected(object sender, F2KeyDownEventArgs e)
        {
            if (e.F2TypeEnum == ctlGistTextBoxEnums.F2TypeEnum.Accounts)
            {
                SalesOrderControl.LoadAccountsAndStatus();
            }
        }

        private void SalesOrderControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            // The control's result becomes the form's DialogResult before closing, so a caller
            // that showed this form modally receives it.
            this.DialogResult = e.Result;
            this.Close();
        }

        private void SalesOrderControl_SaveOrderEvent(object sender, SaveEventArgs e)
        {
            AfterSave();
        }

        protected override void ClearInput()
        {
            // With CloseAfterSave set, the form closes without clearing the control or calling
            // base.ClearInput.
            if (CloseAfterSave)
            {
                this.Close();
                return;
            }
            SalesOrderControl.ClearInput();
            base.ClearInput();
        }

        protected override void Delete()
        {
            // The hosted control deletes first, then the base form runs its own Delete step.
            SalesOrderControl.Delete();
            base.Delete();
        }

        protected override void List()
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Sales_Order_List, true);
            base.List();
        }
        public void LoadOrder(Guid orderId)
        {
            // Passes the id straight to the hosted control, which does the loading.
            SalesOrderControl.LoadOrder(orderId);
        }
        protected override void AfterSave()
        {

            // Preview must come before ClearInput, because ClearInput may close the form when
            // CloseAfterSave is set.
            PrintPreview();
            ClearInput();
            base.AfterSave();
        }
        protected override void PrintPreview()
        {
            // The returned window is cast to frmSalesOrderPreview, and Id.Id is turned into text
            // and parsed back into a Guid, so that text must be a valid Guid.
            frmSalesOrderPreview frmOrder = (frmSalesOrderPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.SalesOrderPreview, true);
            frmOrder.PrintInvoice(Guid.Parse(this.Id.Id.ToString()));
            base.PrintPreview();
        }
        protected override void Print()
        {
            // F5 opens the preview of the order loaded or just saved.
            if (this.Id != null)
                PrintPreview();
            // Runs whether or not a preview was shown.
            base.Print();
        }
        private void frmSalesOrder_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.SalesOrder);
        }

        private void customToolStripButton1_Click(object sender, EventArgs e)
        {
            // Same path as after a save, so with CloseAfterSave set this button closes the form.
            ClearInput();
        }

        private void tsbAccount_Click(object sender, EventArgs e)
        {
            // The account form closes itself after saving, and its save event is watched so this
            // form can refresh.
            accountForm = (frmAccount)WindowManager.OpenWindow(WindowManager.WindowInstances.Sundry_Debtors, true);
            accountForm.CloseAfterSave = true;
            accountForm.SaveAccountEvent += accountForm_SaveAccountEvent;
        }

        private void accountForm_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            // Unsubscribes before checking, so each click reacts to one save; accounts reload only
            // when there is no error and an Id came back.
            accountForm.SaveAccountEvent -= accountForm_SaveAccountEvent;
            if (e.Error == null && e.Id != null)
            {
                SalesOrderControl.LoadAccountsAndStatus();
            }
        }

        private void tsbProduct_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Product, true);
        }

        private void tsbSales_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Sales, true);
        }

        private void tsbProductStock_Click(object sender, EventArgs e)
        {
            frmProductStockList frm = (frmProductStockList)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Product_Stock_Summary, true);
        }

        private void tsbDeliveryChallan_Click(object sender, EventArgs e)
        {
            // Opening the challan window replaces this one, which is closed right after.
            WindowManager.OpenWindow(WindowManager.WindowInstances.Delivery_Challan, true);
            this.Close();
        }

        private void tsbOrderConfig_Click(object sender, EventArgs e)
        {
            // Like the challan button, this form closes once the configuration window is opened.
            WindowManager.OpenWindow(WindowManager.WindowInstances.Order_Configurations, true);
            this.Close();
        }
    }
}
