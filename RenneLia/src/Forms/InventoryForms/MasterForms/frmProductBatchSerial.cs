using System;
using RenneLia;
using RenneLia.BaseForm;
using RenneLia.EventArguments;
using RenneLia.CustomControls;

namespace RenneLia.Forms.InventoryForms.MasterForms
{
    /// <summary>
    /// Class to call product batch serial control
    /// </summary>
    public partial class frmProductBatchSerial : BaseEntryFormWrapper
    {
        #region Private Variables
        /// <summary>
        /// Created once in the constructor and owned by this form; Load and the close handler rely
        /// on it being set.
        /// </summary>
        InventoryControls.MasterControls.ctlBatchSerialMaster productBatchSerialControl;
        #endregion
        /// <summary>
        /// Constructor
        /// </summary>
        public frmProductBatchSerial()
        {
            InitializeComponent();

            // Set explicitly to false after InitializeComponent; the other screens set it to true.
            HideShortKeyActions = false;

            productBatchSerialControl = new InventoryControls.MasterControls.ctlBatchSerialMaster
            {
                Dock = System.Windows.Forms.DockStyle.Fill
            };
            // Subscribed before the control is added, so a close request from the control closes
            // this whole form.
            productBatchSerialControl.ControlCloseEvent += ProductBatchSerialControl_ControlCloseEvent;
            pnlMain.Controls.Add(productBatchSerialControl);
            productBatchSerialControl.BringToFront();
        }

        /// <summary>
        /// Event fired when form is closed
        /// </summary>
        /// <param name="sender">Object containing the fired event</param>
        /// <param name="e">Event arguements sent in the ctlProductBatchSerial</param>
        private void ProductBatchSerialControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Fires when the form is loaded
        /// </summary>
        /// <param name="sender">Object containing the fired event</param>
        /// <param name="e">Event arguements sent in form Load</param>
        private void frmProductBatchSerial_Load(object sender, EventArgs e)
        {
            // Focus is requested in Load, not in the constructor as on the other screens.
            productBatchSerialControl.Focus();
        }

        /// <summary>
        /// Event Fires on Form is closed
        /// </summary>
        /// <param name="sender">Object containing the fired event</param>
        /// <param name="e">Event arguements sent in the FormClosedCompleted</param>
        private void frmProductBatchSerial_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // Hooks the base FormClosedCompleted event, not FormClosed, to tell WindowManager this
            // window is gone.
            WindowManager.WindowClosed(WindowManager.WindowInstances.ProductBatchSerial);
        }
    }
}
