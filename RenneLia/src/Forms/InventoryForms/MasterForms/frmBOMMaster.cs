using System;
using System.Windows.Forms;
using RenneLia;
using RenneLia.EventArguments;
using RenneLia.BaseForm;
using RenneLia.CustomControls;

namespace RenneLia.Forms.InventoryForms.MasterForms
{
    /// <summary>
    /// Form for BOM master
    /// </summary>
    public partial class frmBOMMaster : BaseEntryFormWrapper
    {
        #region Private Variables
        /// <summary>
        /// Object containing the common code needed for the BOM screen
        /// </summary>
        private InventoryControls.MasterControls.ctlBOM ctlBOMControl;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public frmBOMMaster()
        {
            // Initializes the components of the form
            InitializeComponent();

            // This block wires up the hosted control. The click handlers and LoadBOM below
            // dereference ctlBOMControl and assume this block has run.
            if (!DesignMode)
            {
                // Instantiating the BOM control
                ctlBOMControl = new InventoryControls.MasterControls.ctlBOM();

                // Adding control to the pane
                pnlMain.Controls.Add(ctlBOMControl);

                // Dock control in panel
                ctlBOMControl.Dock = DockStyle.Fill;

                // Bring to front
                ctlBOMControl.BringToFront();

                // Attaching close event
                ctlBOMControl.ControlCloseEvent += CtlBOMControl_ControlCloseEvent;

                // Attaching save event to clear the input after saving
                ctlBOMControl.SaveEvent += CtlBOMControl_SaveAccountEvent;
            }
            // Make the clear buttons etc as per the user permission
            CanList = true;
            CanDelete = true;
            CanClear = true;
            CanSearch = false;
        }
        #endregion

        #region Events that occur in the BOM control
        /// <summary>
        /// Event that occurs when the save event for the BOM control is fired
        /// </summary>
        /// <param name="sender">Contains the sender object</param>
        /// <param name="e">Contains the arguments sent from the save</param>
        private void CtlBOMControl_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            // Input is cleared only when the save reports DialogResult.OK; any other answer leaves
            // the entered BOM on screen.
            if (e.DialogAnswer == DialogResult.OK)
            {
                ctlBOMControl.ClearInput();
            }
        }
        #endregion

        #region Control Close Event
        /// <summary>
        /// Event that occurs when the control close event is fired
        /// </summary>
        /// <param name="sender">Contains the sender object</param>
        /// <param name="e">Contains the arguments sent from the control</param>
        private void CtlBOMControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            //Close the window
            Close();
        }
        #endregion

        /// <summary>
        /// Starting a new BOM reuses the same control. It only clears the current input, as a
        /// confirmed save does.
        /// </summary>
        private void tsbNewBOM_Click(object sender, EventArgs e)
        {
            ctlBOMControl.ClearInput();
        }

        /// <summary>
        /// Overriding list to show list if they click on list
        /// </summary>
        protected override void List()
        {
            // The BOM list window opens first, then the base List behaviour still runs.
            WindowManager.OpenWindow(WindowManager.WindowInstances.BOMList, true, false, null, false);
            base.List();
        }

        /// <summary>
        /// Footer shortcut to the product master. It and the stock shortcuts below pass the same
        /// WindowManager arguments as the BOM list.
        /// </summary>
        private void tsbProduct_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Product, true, false, null, false);
        }

        private void tsbStockJournal_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Stock_Journal, true, false, null, false);
        }

        private void tsbProductStock_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Product_Stock_Summary, true, false, null, false);
        }

        /// <summary>
        /// Shows the BOM with the given id in the hosted control; the form itself keeps no BOM
        /// state.
        /// </summary>
        public void LoadBOM(Guid bomId)
        {
            ctlBOMControl.LoadBOM(bomId);
        }
    }
}
