// The base of the report preview windows: a title bar, a footer, and the rewrite of a stored RDLC
// layout for this installation.
using System;
using System.Drawing;
using System.Windows.Forms;
using RenneLia.Common;
using RenneLia.CustomControls;

namespace RenneLia.CoreControls.BaseDialogs
{
    public class BaseReportPreviewForm : RenneLia.BaseWindow
    {
        private readonly BoldLabel lblTitle;
        public NormalPanel pnlHeaderTitle;
        public NormalPanel normalPanelFooter;
        public BoldLabel lblHelp;

        public BaseReportPreviewForm()
        {
            pnlHeaderTitle = new NormalPanel { Dock = DockStyle.Top, Height = 24, BackColor = SystemColors.Info, BorderStyle = BorderStyle.FixedSingle };
            lblTitle = new BoldLabel { AutoSize = true, Location = new Point(2, 2) };
            lblHelp = new BoldLabel { Text = "F1 - Help", AutoSize = true, Dock = DockStyle.Right, BorderStyle = BorderStyle.FixedSingle };
            lblHelp.Click += (s, e) => ShowHelp(string.Empty);
            pnlHeaderTitle.Controls.Add(lblTitle);
            pnlHeaderTitle.Controls.Add(lblHelp);
            normalPanelFooter = new NormalPanel { Dock = DockStyle.Bottom, Height = 34, BackColor = SystemColors.Window, BorderStyle = BorderStyle.FixedSingle };
            Controls.Add(pnlHeaderTitle);
            Controls.Add(normalPanelFooter);
            DonotConfirmForClose = true;
            CanPrint = true;
        }

        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public bool CanPrint { get; set; }

        /// <summary>
        /// Adapts a stored RDLC layout to this installation, as BaseReportForm does: the connect
        /// string and data provider are set from the configured connection, and sales layouts get
        /// the standard invoice datasets.
        /// </summary>
        protected string OverrideCustomReportContents(string rdlcXml, bool isForSales)
        {
            string result = ReplaceElement(rdlcXml, rdlcXml, "ConnectString", RegistryOperations.GetConnectionString());
            DatabaseConnection connection = RegistryOperations.GetConnectionFromRegistry();
            result = ReplaceElement(result, result, "DataProvider", connection.DatabaseProvider == RegistryOperations.DatabaseProvider.SqlCompactDatabase ? "SQLCE" : "SQL");
            if (isForSales)
                result = ReplaceElement(rdlcXml, result, "DataSets", RenneLia.DBResource.InvoiceSalesDataXML + RenneLia.DBResource.InvoiceBusinessDataXML + RenneLia.DBResource.InvoiceSalesItemDataXML + RenneLia.DBResource.InvoiceExpensesDataXML + RenneLia.DBResource.InvoiceHSNTaxBreakupDataXML + RenneLia.DBResource.InvoiceTaxBreakupDataXML + RenneLia.DBResource.InvoicePOSPaymentDataXML);
            return result.Replace("System.Drawing.Image", "Image");
        }

        /// <summary>
        /// Replaces, in target, the text that the first &lt;element&gt; of source holds.
        /// </summary>
        private static string ReplaceElement(string source, string target, string element, string value)
        {
            string startTag = "<" + element + ">";
            int start = source.IndexOf(startTag, StringComparison.Ordinal);
            int end = source.IndexOf("</" + element + ">", StringComparison.Ordinal);
            if (start == -1 || end == -1 || end < start)
                return target;
            string content = source.Substring(start + startTag.Length, end - start - startTag.Length);
            return content.Length == 0 ? target : target.Replace(content, value);
        }
    }
}
