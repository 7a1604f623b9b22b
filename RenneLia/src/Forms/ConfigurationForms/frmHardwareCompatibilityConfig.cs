/*
 * Hosts a hardware compatibility configuration control docked to fill the main panel. It builds on
 * BaseEntryForm rather than the entry-form wrapper the account forms use. The designer wires
 * FormClosed to a handler that reports the closing to WindowManager under its
 * HardwareCompatibilityConfig entry.
 */
using System.Windows.Forms;

namespace RenneLia.Forms.ConfigurationForms
{
    public partial class frmHardwareCompatibilityConfig : RenneLia.BaseDialogs.BaseEntryForm
    {
        #region Decleration

        RenneLia.CommonUserControls.ctlHardwareCompatibilityConfig hardwareCompatibilityConfig;

        #endregion

        #region Constructors

        public frmHardwareCompatibilityConfig()
        {
            InitializeComponent();
            // The control is created after InitializeComponent because pnlMain exists only once
            // the designer code has run.
            this.hardwareCompatibilityConfig = new RenneLia.CommonUserControls.ctlHardwareCompatibilityConfig();
            this.HideShortKeyActions = true;
            this.pnlMain.Controls.Add(this.hardwareCompatibilityConfig);
            this.hardwareCompatibilityConfig.Dock = DockStyle.Fill;
            this.hardwareCompatibilityConfig.BringToFront();
            this.hardwareCompatibilityConfig.Focus();
        }

        #endregion

        #region Event Handlers

        private void frmHardwareCompatibilityConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
            RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.HardwareCompatibilityConfig);
        }
        #endregion
    }
}
