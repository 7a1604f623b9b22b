// Stands in for WeifenLuo.WinFormsUI.Content, a form that can be docked into a DockPanel; here it
// is shown filling the panel, on top of the forms shown there before it.
using System;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI
{
    public class Content : Form
    {
        // The panel this form is shown in, or null while it is not docked.
        DockPanel host;

        /// <summary>
        /// Shows the form inside dockPanel as a borderless child filling it.
        /// </summary>
        public void Show(DockPanel dockPanel)
        {
            if (dockPanel == null)
            {
                throw new ArgumentNullException(nameof(dockPanel));
            }
            if (host != dockPanel)
            {
                if (host != null)
                {
                    host.Remove(this);
                }
                host = dockPanel;
                TopLevel = false;
                FormBorderStyle = FormBorderStyle.None;
                Dock = DockStyle.Fill;
                dockPanel.Add(this);
            }
            Show();
            BringToFront();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (host != null)
            {
                host.Remove(this);
                host = null;
            }
            base.OnFormClosed(e);
        }
    }
}
