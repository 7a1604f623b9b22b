/*
 * Tax reconciliation window that hosts a ctlInventoryTaxReconciliation control docked to fill the
 * main panel, built in the constructor after InitializeComponent creates pnlMain.
 */
using System.Windows.Forms;
using RenneLia;
using RenneLia.BaseDialogs;
using InventoryControls.OtherControls;

namespace RenneLia.Forms.InventoryForms
{
    public partial class frmInventoryTaxReconcile : BaseEntryForm
    {
        ctlInventoryTaxReconciliation ctlInventoryTaxReconciliation;
        public frmInventoryTaxReconcile()
        {
            InitializeComponent();
            ctlInventoryTaxReconciliation = new ctlInventoryTaxReconciliation();
            pnlMain.Controls.Add(ctlInventoryTaxReconciliation);
            ctlInventoryTaxReconciliation.Dock = DockStyle.Fill;
            ctlInventoryTaxReconciliation.BringToFront();
            ctlInventoryTaxReconciliation.Focus();
        }

        private void frmTaxReconcile_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Tells WindowManager the InventoryTaxReconciliation window has closed.
            WindowManager.WindowClosed(WindowManager.WindowInstances.InventoryTaxReconciliation);
        }
    }
}
