/*
 * Opens a small dialog that, on Load, searches the installed OLE DB providers for an Access or Jet
 * one. It then shows either the first match's name or a note that no engine is installed. The only
 * action offered is Close, and Esc also closes the dialog through CancelButton.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace RenneLia.Utility.ImportExportData.Forms
{
    /// <summary>
    /// Export to a Microsoft Access file. It needs the Access database engine (an OLE DB
    /// provider); the dialog checks for one and says so when the machine has none.
    /// </summary>
    public class frmMSAccessExportWizard : Form
    {
        private readonly Label lblStatus;

        public frmMSAccessExportWizard()
        {
            this.Text = "Export to MS Access";
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.ClientSize = new Size(460, 120);
            this.lblStatus = new Label { Location = new Point(12, 12), Size = new Size(436, 60) };
            this.Controls.Add(this.lblStatus);
            var btnClose = new Button { Text = "Close", Location = new Point(368, 84), DialogResult = DialogResult.Cancel };
            this.Controls.Add(btnClose);
            this.CancelButton = btnClose;
            this.Load += FrmMSAccessExportWizard_Load;
        }

        private void FrmMSAccessExportWizard_Load(object sender, EventArgs e)
        {
            string provider = null;
            try
            {
                // The enumerator returns a table of providers, and the using disposes it once the
                // scan ends.
                using (var providers = new OleDbEnumerator().GetElements())
                {
                    foreach (System.Data.DataRow row in providers.Rows)
                    {
                        // Convert.ToString turns a DBNull name into an empty string, which matches
                        // neither prefix.
                        var name = Convert.ToString(row["SOURCES_NAME"]);
                        // Case is ignored, and the first provider with either prefix wins.
                        if (name.StartsWith("Microsoft.ACE.OLEDB", StringComparison.OrdinalIgnoreCase) || name.StartsWith("Microsoft.Jet.OLEDB", StringComparison.OrdinalIgnoreCase))
                        {
                            provider = name;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // OLE DB is not available on this platform.
            }
            // A null provider, whether from no match or from the caught exception, gives the
            // not-installed text.
            this.lblStatus.Text = provider == null
                ? "The Microsoft Access database engine is not installed on this computer, so data cannot be exported to an Access file."
                : string.Format("Access database engine found: {0}.", provider);
        }
    }
}
