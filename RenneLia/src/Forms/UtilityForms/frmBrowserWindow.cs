/*
 * Drives a small browser window. Load tries to create an embedded WebBrowser, and Navigate turns
 * the typed address into an absolute URI and either loads it there or hands it to Process.Start
 * when creation failed. The Navigated handler keeps the address box, status line and Back/Forward
 * buttons in step with the page actually shown.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace RenneLia.UtilityForms
{
    /// <summary>
    /// An internet browser tab: the address the user types is opened in a WebBrowser control. No
    /// page is opened by itself. Where the platform has no browser engine for the control, the
    /// address is handed to the system's browser instead.
    /// </summary>
    public partial class frmBrowserWindow : BaseWindow
    {
        /// <summary>
        /// Null when creation failed in Load; the button handlers check for null before using it.
        /// </summary>
        WebBrowser webBrowser;

        public frmBrowserWindow()
        {
            InitializeComponent();
            DonotConfirmForClose = true;
        }

        private void frmBrowserWindow_Load(object sender, EventArgs e)
        {
            try
            {
                webBrowser = new WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true };
                webBrowser.Navigated += new WebBrowserNavigatedEventHandler(webBrowser_Navigated);
                pnlBrowser.Controls.Add(webBrowser);
            }
            catch (Exception ex)
            {
                webBrowser = null;
                lblStatus.Text = string.Format("No browser engine is available here ({0}); addresses open in the system browser.", ex.Message);
            }
            // Both start disabled; only the Navigated handler turns them on.
            btnBack.Enabled = false;
            btnForward.Enabled = false;
            txtAddress.Focus();
        }

        private void Navigate()
        {
            string address = txtAddress.Text.Trim();
            if (address.Length == 0)
            {
                return;
            }
            if (!address.Contains("://"))
            {
                address = "http://" + address;
            }
            Uri uri;
            if (!Uri.TryCreate(address, UriKind.Absolute, out uri))
            {
                lblStatus.Text = "The address is not valid.";
                return;
            }
            // The normalised address is written back before it is opened.
            txtAddress.Text = uri.AbsoluteUri;
            if (webBrowser != null)
            {
                lblStatus.Text = "Opening " + uri.AbsoluteUri;
                webBrowser.Navigate(uri);
            }
            else
            {
                // Without the embedded control the shell opens the address in the system's default
                // browser.
                Process.Start(uri.AbsoluteUri);
            }
        }

        private void webBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // e.Url is the page actually reached, so the address box follows redirects.
            txtAddress.Text = e.Url.ToString();
            lblStatus.Text = webBrowser.DocumentTitle;
            btnBack.Enabled = webBrowser.CanGoBack;
            btnForward.Enabled = webBrowser.CanGoForward;
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            Navigate();
        }

        private void txtAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Stops the Enter key from reaching the text box as a key press.
                e.SuppressKeyPress = true;
                Navigate();
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            if (webBrowser != null && webBrowser.CanGoBack)
            {
                webBrowser.GoBack();
            }
        }

        private void btnForward_Click(object sender, EventArgs e)
        {
            if (webBrowser != null && webBrowser.CanGoForward)
            {
                webBrowser.GoForward();
            }
        }
    }
}
