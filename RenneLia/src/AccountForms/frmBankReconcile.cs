/*
 * Hosts a ctlBankReconcile control that fills the main panel and reacts to its events. A save
 * clears the control's input and the form stays open, while a close request from the control
 * closes the form. Closing reports the BankReconcile window to WindowManager. The toolbar button
 * asks WindowManager to open the InventoryTaxReconciliation window.
 */
using RenneLia.AccountControls;
using RenneLia.EventArguments;
using RenneLia;
using System;
using System.Windows.Forms;
using RenneLia.BaseDialogs;

namespace RenneLia.AccountForms
{
    public partial class frmBankReconcile : BaseEntryForm
    {
        private ctlBankReconcile bankReconcileControl;

        public frmBankReconcile()
        {
            InitializeComponent();
            // The control is created after InitializeComponent because panelMain exists only once
            // that call has run.
            bankReconcileControl = new ctlBankReconcile();
            this.panelMain.Controls.Add(bankReconcileControl);
            bankReconcileControl.ControlCloseEvent += bankReconcileControl_ControlCloseEvent;
            bankReconcileControl.SaveAccountEvent += bankReconcileControl_SaveAccountEvent;
            this.bankReconcileControl.Dock = DockStyle.Fill;
            HideShortKeyActions = true;
        }

        void bankReconcileControl_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            // A save leaves the form open and only resets the control's fields.
            bankReconcileControl.ClearInput();
        }

        void bankReconcileControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            this.Close();
        }

        private void frmBankReconcile_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Tells WindowManager that the BankReconcile window has closed.
            WindowManager.WindowClosed(WindowManager.WindowInstances.BankReconcile);
        }

        private void tsbInventoryTaxReconcile_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.InventoryTaxReconciliation);
        }

    }
}
