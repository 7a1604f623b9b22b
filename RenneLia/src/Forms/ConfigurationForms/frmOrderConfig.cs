/*
 * Hosts an order-configuration control that fills the form, and closes the form whenever that
 * control raises either its save or its close event. Once the form reports its close as completed,
 * the Order_Configurations entry is passed to WindowManager.WindowClosed.
 */
using System;
using System.Windows.Forms;
using RenneLia.BaseDialogs;
using RenneLia.EventArguments;
using RenneLia.OrderControls;
using static RenneLia.WindowManager;

namespace RenneLia.Forms.ConfigurationForms
{
    public partial class frmOrderConfig : BaseEntryForm
    {
        ctlOrderConfig orderConfigControl;
        public frmOrderConfig()
        {
            InitializeComponent();
            HideShortKeyActions = true;

            orderConfigControl = new ctlOrderConfig();
            orderConfigControl.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(OrderConfigControl_ControlCloseEvent);
            orderConfigControl.SaveEvent += new EventHandler<SaveEventArgs>(OrderConfigControl_SaveEvent);
            // The control is added to the form itself and then docked to fill; bringing it to the
            // front matters because WinForms docks controls in reverse z-order, so the front Fill
            // control takes only the space other docked controls leave.
            Controls.Add(orderConfigControl);
            orderConfigControl.Dock = DockStyle.Fill;
            orderConfigControl.BringToFront();
            orderConfigControl.Focus();
        }

        /// <summary>
        /// A save from the control needs no further work here; it closes the form exactly as a
        /// cancel does.
        /// </summary>
        void OrderConfigControl_SaveEvent(object sender, SaveEventArgs e)
        {
            Close();
        }

        void OrderConfigControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs on the base form's FormClosedCompleted event, wired in the designer, not on the
        /// standard FormClosed event.
        /// </summary>
        private void frmOrderConfig_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.Order_Configurations);
        }
    }
}
