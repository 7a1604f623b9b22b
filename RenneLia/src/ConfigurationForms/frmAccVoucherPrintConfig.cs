/*
 * Hosts the accounting voucher print-settings control inside a maximized form and reacts to its
 * events. The constructor creates the control, docks it into pnlMain and subscribes to its save
 * and close events. Callers then pass the voucher type through BindDetails. A confirmed save
 * clears the cached print confirmation data and closes the form, and each close is reported to
 * WindowManager.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using RenneLia.UI;
using RenneLia.BusinessEntities;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.Master.UserEntities;
using RenneLia.BAL.UserBAL;
using RenneLia.MISUserControls;
using RenneLia.Reports;
using RenneLia.BAL.GSTAPI.Integration;
using RenneLia.BaseDialogs;

namespace RenneLia.ConfigurationForms
{
    /// <summary>
    /// This form is used to configure print for accounting vouchers
    /// </summary>
    public partial class frmAccVoucherPrintConfig : BaseEntryForm
    {
        /// <summary>
        /// Created in the constructor rather than in the designer, so BindDetails can only run on a
        /// constructed form.
        /// </summary>
        private RenneLia.CommonUserControls.ctlAccVoucherPrintConfig voucherPrintControl;

        /// <summary>
        /// Constructor for printconfigform
        /// </summary>
        public frmAccVoucherPrintConfig()
        {
            InitializeComponent();
            HideShortKeyActions = true;
            voucherPrintControl = new RenneLia.CommonUserControls.ctlAccVoucherPrintConfig();
            this.pnlMain.Controls.Add(voucherPrintControl);
            voucherPrintControl.Dock = DockStyle.Fill;
            // Keeps the docked control above any other child of pnlMain.
            voucherPrintControl.BringToFront();
            // The control signals save and close only through these events, and the form closes
            // itself only in their handlers.
            voucherPrintControl.SaveAccountEvent += new EventHandler<RenneLia.EventArguments.SaveEventArgs>(salesPrintControl_SaveAccountEvent);
            voucherPrintControl.ControlCloseEvent += new EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(salesPrintControl_ControlCloseEvent);
        }

        /// <summary>
        /// used to call the bind details the voucher Print Control
        /// </summary>
        /// <param name="parentVoucherType">Parent Voucher</param>
        /// <param name="voucherTypeId">Voucher Type</param>
        public void BindDetails(VoucherTypeEnum parentVoucherType,short voucherTypeId)
        {
            // Passes both values straight through; the hosted control does all the loading.
            voucherPrintControl.BindDetails(parentVoucherType,voucherTypeId);

        }

        #region Events

        /// <summary>
        /// to dispose the Window
        /// </summary>
        private void salesPrintControl_ControlCloseEvent(object sender, RenneLia.EventArguments.WindowCloseEventArgs e)
        {
            this.Close();
        }

        private void salesPrintControl_SaveAccountEvent(object sender, RenneLia.EventArguments.SaveEventArgs e)
        {
            // Only OK or Yes count as a confirmed save. Any other answer, such as Cancel or No,
            // leaves the form open and the cache untouched.
            if (e.DialogAnswer == DialogResult.OK || e.DialogAnswer == DialogResult.Yes)
            {
                //reloads the printer details
                RenneLia.UI.clsVoucherPrintConfirmation.ClearCache();
                this.Close();
            }
        }

        private void frmSalesPrintConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the closing to WindowManager under the InvVoucherPrintConfig instance key.
            RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.InvVoucherPrintConfig);
        }
        #endregion

    }
}
