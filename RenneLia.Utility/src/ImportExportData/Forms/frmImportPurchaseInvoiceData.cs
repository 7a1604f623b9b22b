using System;
using System.Drawing;
using System.Windows.Forms;
using RenneLia.Utility.ImportExportData.ExcelUserControls;

namespace RenneLia.Utility.ImportExportData.Forms
{
    /// <summary>
    /// Dialog around the purchase line import: the user maps the sheet's columns and loads the
    /// rows, which OnClose hands on as its sender (a List&lt;ImportInvoiceEntity&gt;).
    /// </summary>
    public class frmImportPurchaseInvoiceData : Form
    {
        private readonly ctlImportPurchaseLineItems ctlImportPurchaseLineItems1;

        public event EventHandler<EventArgs> OnClose;

        public frmImportPurchaseInvoiceData()
        {
            this.ctlImportPurchaseLineItems1 = new ctlImportPurchaseLineItems();
            this.ctlImportPurchaseLineItems1.OnClose += CtlImportPurchaseLineItems1_OnClose;
            this.Text = "Import Purchase Invoice Items";
            this.StartPosition = FormStartPosition.CenterParent;
            // The items keep their laid-out size and scroll across where the screen is narrower.
            this.AutoScroll = true;
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            this.ClientSize = new Size(Math.Min(screen.Width - 16, this.ctlImportPurchaseLineItems1.Width),
                Math.Min(screen.Height - 40, this.ctlImportPurchaseLineItems1.Height + SystemInformation.HorizontalScrollBarHeight));
            this.Controls.Add(this.ctlImportPurchaseLineItems1);
        }

        /// <summary>
        /// The mapping template to restore, normally the supplier's id.
        /// </summary>
        public string TemplateName
        {
            get { return this.ctlImportPurchaseLineItems1.TemplateName; }
            set { this.ctlImportPurchaseLineItems1.TemplateName = value; }
        }

        private void CtlImportPurchaseLineItems1_OnClose(object sender, EventArgs e)
        {
            if (OnClose != null)
            {
                OnClose(sender, e);
            }
        }
    }
}
