// Stands in for Oranikle.Report.Viewer.RdlViewer, the control that renders an RDL layout. There is
// no RDL layout engine here: the control reads the layout's page size and parameters, shows a
// notice page saying the layout cannot be rendered, and prints that page.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Oranikle.Report.Viewer
{
    public class RdlViewer : UserControl
    {
        readonly Label notice;
        string sourceFile;
        string parameters;
        bool showParameterPanel;

        public RdlViewer()
        {
            notice = new Label();
            notice.Dock = DockStyle.Fill;
            notice.Padding = new Padding(12);
            notice.BackColor = SystemColors.Window;
            Controls.Add(notice);
            ShowNotice();
        }

        public bool ShowWaitDialog { get; set; }

        public bool ShowFindPanel { get; set; }

        public bool ShowParameterPanel
        {
            get
            {
                return showParameterPanel;
            }
            set
            {
                showParameterPanel = value;
                ShowNotice();
            }
        }

        /// <summary>
        /// The report parameters as name=value pairs joined by '&amp;'.
        /// </summary>
        public string Parameters
        {
            get
            {
                return parameters;
            }
            set
            {
                parameters = value;
                ShowNotice();
            }
        }

        /// <summary>
        /// The RDL layout file. Setting it reads the file's page size and parameter names.
        /// </summary>
        public string SourceFile
        {
            get
            {
                return sourceFile;
            }
            set
            {
                sourceFile = value;
                LoadLayout();
                ShowNotice();
            }
        }

        /// <summary>
        /// The notice page is the one page there is once a layout is set.
        /// </summary>
        public int PageCount
        {
            get { return string.IsNullOrEmpty(sourceFile) ? 0 : 1; }
        }

        public int PageCurrent
        {
            get { return PageCount; }
        }

        /// <summary>
        /// The layout's page width in points (8.5in when the layout gives none).
        /// </summary>
        public float PageWidth { get; private set; } = 612f;

        /// <summary>
        /// The layout's page height in points (11in when the layout gives none).
        /// </summary>
        public float PageHeight { get; private set; } = 792f;

        string LayoutError { get; set; }

        string[] LayoutParameters { get; set; } = new string[0];

        void LoadLayout()
        {
            LayoutError = null;
            LayoutParameters = new string[0];
            PageWidth = 612f;
            PageHeight = 792f;
            if (string.IsNullOrEmpty(sourceFile))
            {
                return;
            }
            try
            {
                XDocument layout = XDocument.Load(sourceFile);
                float size;
                if (TryReadSize(layout, "PageWidth", out size))
                {
                    PageWidth = size;
                }
                if (TryReadSize(layout, "PageHeight", out size))
                {
                    PageHeight = size;
                }
                LayoutParameters = layout.Descendants().Where(e => e.Name.LocalName == "ReportParameter")
                    .Select(e => (string)e.Attribute("Name")).Where(n => !string.IsNullOrEmpty(n)).ToArray();
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is System.Xml.XmlException)
            {
                LayoutError = ex.Message;
            }
        }

        /// <summary>
        /// Reads an RDL size such as "8.5in", "21cm", "210mm" or "612pt" as points.
        /// </summary>
        static bool TryReadSize(XDocument layout, string name, out float points)
        {
            points = 0;
            XElement element = layout.Descendants().FirstOrDefault(e => e.Name.LocalName == name);
            if (element == null)
            {
                return false;
            }
            string text = element.Value.Trim().ToLowerInvariant();
            string[] units = { "in", "cm", "mm", "pt", "pc" };
            float[] perUnit = { 72f, 72f / 2.54f, 72f / 25.4f, 1f, 12f };
            for (int i = 0; i < units.Length; i++)
            {
                float number;
                if (text.EndsWith(units[i], StringComparison.Ordinal)
                    && float.TryParse(text.Substring(0, text.Length - units[i].Length), NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                    && number > 0)
                {
                    points = number * perUnit[i];
                    return true;
                }
            }
            return false;
        }

        string NoticeText()
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine("This report layout cannot be shown: no RDL layout engine is available in this build.");
            text.AppendLine();
            if (string.IsNullOrEmpty(sourceFile))
            {
                text.AppendLine("No layout file is set.");
                return text.ToString();
            }
            text.AppendLine("Layout: " + sourceFile);
            if (LayoutError != null)
            {
                text.AppendLine("The layout could not be read: " + LayoutError);
            }
            else
            {
                text.AppendLine(string.Format(CultureInfo.CurrentCulture, "Page: {0:0.##} x {1:0.##} in", PageWidth / 72f, PageHeight / 72f));
                if (LayoutParameters.Length > 0)
                {
                    text.AppendLine("Layout parameters: " + string.Join(", ", LayoutParameters));
                }
            }
            if (showParameterPanel && !string.IsNullOrEmpty(parameters))
            {
                text.AppendLine();
                text.AppendLine("Parameters given:");
                foreach (string pair in parameters.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    text.AppendLine("    " + pair);
                }
            }
            return text.ToString();
        }

        void ShowNotice()
        {
            if (notice != null)
            {
                notice.Text = NoticeText();
            }
        }

        /// <summary>
        /// Prints the notice page on the document's printer.
        /// </summary>
        public void Print(PrintDocument document)
        {
            PrintPageEventHandler printPage = delegate(object sender, PrintPageEventArgs e)
            {
                using (Font font = new Font(FontFamily.GenericSansSerif, 10f))
                {
                    e.Graphics.DrawString(NoticeText(), font, Brushes.Black, e.MarginBounds);
                }
                e.HasMorePages = false;
            };
            document.PrintPage += printPage;
            try
            {
                document.Print();
            }
            finally
            {
                document.PrintPage -= printPage;
            }
        }

        /// <summary>
        /// Exporting needs the layout engine, so it always fails with NotSupportedException.
        /// </summary>
        public void SaveAs(string fileName, string type)
        {
            throw new NotSupportedException(string.Format(CultureInfo.CurrentCulture,
                "Cannot export '{0}' as {1}: no RDL layout engine is available in this build.", sourceFile, type));
        }
    }
}
