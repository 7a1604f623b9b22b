using System;
using System.Windows.Forms;
using InventoryControls.SalesControls;
using RenneLia;
using RenneLia.BaseForm;
using RenneLia.CustomControls;

namespace RenneLia.Forms.InventoryForms.SalesForm
{
    /// <summary>
    /// Forms to manage sales functionality
    /// </summary>
    public partial class frmCounterPendingSales : BaseEntryFormWrapper
    {
        #region Private Variables
        /// <summary>
        /// Object containing the common code needed for the sales screen
        /// </summary>
        private ctlCounterPendingSales counterPendingSalesControl;

        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public frmCounterPendingSales()
        {
            // Initializes the components of the form
            InitializeComponent();

            // Set after InitializeComponent, so any value the designer assigns is overridden; the
            // batch-serial screen sets it to false instead.
            HideShortKeyActions = true;

            // Create a new instance of the control
            counterPendingSalesControl = new ctlCounterPendingSales();

            // Add it to the panel
            pnlMain.Controls.Add(counterPendingSalesControl);

            // Fill it all over the screen
            counterPendingSalesControl.Dock = DockStyle.Fill;

            // Set the focus on it
            counterPendingSalesControl.Focus();
        }
        #endregion
        /// <summary>
        /// Fires when form is closed
        /// </summary>
        /// <param name="sender">Object that fired the event</param>
        /// <param name="e">Arguements received in FormClosedEvent</param>
        private void frmCounterPendingSales_FormClosed(object sender, FormClosedEventArgs e)
        {
            //Close the window on closing the form.
            WindowManager.WindowClosed(WindowManager.WindowInstances.SalesCounterPendingBillList);
        }

        /// <summary>
        /// Opens the sales counter master through WindowManager with the same arguments as the
        /// Sales shortcut below, so both footer shortcuts open their windows the same way.
        /// </summary>
        private void tsbCounterMaster_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.SalesCounterMaster, true, true, null, false);
        }

        /// <summary>
        /// Footer shortcut from the pending bill list to the sales window.
        /// </summary>
        private void tsbSales_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Sales, true, true, null, false);
        }
    }
}
