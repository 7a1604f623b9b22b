/*
 * A right-docked toolbar whose buttons each ask WindowManager to open a master window, one for
 * states and one for currencies; InitializeComponent in the constructor attaches both click
 * handlers.
 */
using RenneLia;
using System;
using System.Windows.Forms;

namespace RenneLia.Forms.OtherForms
{
    public partial class frmSystemManager : RenneLia.BaseForm.BaseEntryFormWrapper
    {
        public frmSystemManager()
        {
            InitializeComponent();
        }
        private void tsbStateMaster_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.StateMaster, true, true, null, false);
        }
        private void tsbCurrencyMaster_Click(object sender, EventArgs e)
        {
            // Same arguments as the state button; only the requested window instance differs.
            WindowManager.OpenWindow(WindowManager.WindowInstances.CurrencyMaster, true, true, null, false);
        }
    }
}
