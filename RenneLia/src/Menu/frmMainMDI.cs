using System.Windows.Forms;
using RenneLia.Common;
using WeifenLuo.WinFormsUI;

namespace RenneLia.Menu
{
    /// <summary>
    /// The main window on Windows XP (WindowManager.IsWindowsXPOS): screens are docked into
    /// DockContainer instead of being opened as tabs.
    /// </summary>
    public partial class frmMainMDI : Form
    {
        public frmMainMDI()
        {
            InitializeComponent();
            Text = GlobalVariables.SoftwareProductName;
        }

        /// <summary>
        /// The panel WindowManager shows every screen in.
        /// </summary>
        public DockPanel DockContainer
        {
            get { return dockPanel; }
        }
    }
}
