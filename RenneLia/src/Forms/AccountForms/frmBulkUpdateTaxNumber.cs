/*
 * Shows a bulk tax-number update control in the main panel, with footer buttons that open a debtor
 * or creditor account window. The control's grid is bound on Load. It is bound again whenever an
 * opened account window finishes closing, so accounts added there appear in the grid. Closing this
 * form is reported to WindowManager.
 */
using RenneLia.AccountForms;
using RenneLia.EventArguments;
using System;

namespace RenneLia.Forms.AccountForms
{
    public partial class frmBulkUpdateTaxNumber : RenneLia.BaseForm.BaseEntryFormWrapper
    {
        /// <summary>
        /// Holds the most recently opened account window, which the close handler reads to detach
        /// itself.
        /// </summary>
        frmAccount accountForm;
        RenneLia.AccountControls.ctlBulkTaxNumberUpdate bulkTaxNumberUpdateControl;

        public frmBulkUpdateTaxNumber()
        {
            InitializeComponent();
            this.HideShortKeyActions = false;
            this.bulkTaxNumberUpdateControl = new RenneLia.AccountControls.ctlBulkTaxNumberUpdate();


            this.pnlMain.Controls.Add(this.bulkTaxNumberUpdateControl);
            this.bulkTaxNumberUpdateControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bulkTaxNumberUpdateControl.BringToFront();
        }

        private void frmBulkUpdateTaxNumber_Load(object sender, EventArgs e)
        {
            bulkTaxNumberUpdateControl.BindGrid(this);
        }

        #region Events

        private void btnNewDebtor_Click(object sender, EventArgs e)
        {
            // The FormClosedCompleted subscription drives the grid refresh after the account
            // window closes. The cast throws InvalidCastException if WindowManager returns a form
            // of another type.
            accountForm = (frmAccount)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Sundry_Debtors, true, false, null, false);
            accountForm.FormClosedCompleted += AccountForm_FormClosedCompleted;
        }

        private void AccountForm_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // Detaching first stops this handler from running again on a later close event raised
            // by the same window.
            accountForm.FormClosedCompleted -= AccountForm_FormClosedCompleted;

            bulkTaxNumberUpdateControl.BindGrid(this);
        }

        private void btnNewCredtor_Click(object sender, EventArgs e)
        {
            accountForm = (frmAccount)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Sundry_Creditors, true, false, null, false);
            accountForm.FormClosedCompleted += AccountForm_FormClosedCompleted;
        }

        private void frmBulkUpdateTaxNumber_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.BulkUpdateTaxNumber);
        }

        #endregion
    }
}
