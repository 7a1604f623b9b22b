using System;
using System.Linq;
using System.Windows.Forms;
using EasyTabs;
using RenneLia.Common;

namespace RenneLia
{
    /// <summary>
    /// The application window: every screen opened by WindowManager is one tab of it. The
    /// window closes itself once its last tab has gone, so the process ends with the last screen.
    /// </summary>
    public class TabWindow : TitleBarTabs
    {
        public TabWindow()
        {
            Text = GlobalVariables.SoftwareProductName;
            // The working area's size already before the window manager maximizes it, so the
            // screens laid out when their tab opens (in their Enter event) fit the window.
            Size = Screen.PrimaryScreen.WorkingArea.Size;
            WindowState = FormWindowState.Maximized;
            StartPosition = FormStartPosition.CenterScreen;
            KeyPreview = true;

            // The tab forms are shown in the window's fill panel; a form taken out of it after its
            // tab was removed may leave the window empty.
            foreach (Panel contentPanel in Controls.OfType<Panel>())
            {
                contentPanel.ControlRemoved += ContentPanel_ControlRemoved;
            }
        }

        void ContentPanel_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (Tabs.Count == 0 && !IsDisposed && IsHandleCreated)
            {
                // Closed after the tab removal has finished, not inside it.
                BeginInvoke(new Action(CloseWhenEmpty));
            }
        }

        void CloseWhenEmpty()
        {
            if (Tabs.Count == 0 && !IsDisposed)
            {
                Close();
            }
        }
    }
}
