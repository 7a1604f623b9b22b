using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.Reports.Core;
using RenneLia.Reports.Entities.ListReportEntity;

namespace RenneLia.ReportForms.Invoices
{
    /// <summary>
    /// The barcode labels of the products chosen in frmPrintProductBarCode: each label is drawn
    /// (name, Code 39 bars of the barcode, the barcode text and the price) and the labels are laid
    /// out on pages by BarcodeEngine; F5 prints them.
    /// </summary>
    public class frmBarcodePrintPreview : BaseReportPreviewForm
    {
        internal const int LabelWidth = 250;
        internal const int LabelHeight = 120;
        private const short LabelColumns = 3;
        private const int LabelsPerPage = 24;

        // Code 39: each character is 5 bars and 4 spaces, n narrow and w wide.
        private const string Code39Characters = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. *$/+%";
        private static readonly string[] Code39Patterns =
        {
            "nnnwwnwnn", "wnnwnnnnw", "nnwwnnnnw", "wnwwnnnnn", "nnnwwnnnw", "wnnwwnnnn", "nnwwwnnnn", "nnnwnnwnw", "wnnwnnwnn", "nnwwnnwnn",
            "wnnnnwnnw", "nnwnnwnnw", "wnwnnwnnn", "nnnnwwnnw", "wnnnwwnnn", "nnwnwwnnn", "nnnnnwwnw", "wnnnnwwnn", "nnwnnwwnn", "nnnnwwwnn",
            "wnnnnnnww", "nnwnnnnww", "wnwnnnnwn", "nnnnwnnww", "wnnnwnnwn", "nnwnwnnwn", "nnnnnnwww", "wnnnnnwwn", "nnwnnnwwn", "nnnnwnwwn",
            "wwnnnnnnw", "nwwnnnnnw", "wwwnnnnnn", "nwnnwnnnw", "wwnnwnnnn", "nwwnwnnnn", "nwnnnnwnw", "wwnnnnwnn", "nwwnnnwnn", "nwnnwnwnn",
            "nwnwnwnnn", "nwnwnnnwn", "nwnnnwnwn", "nnnwnwnwn"
        };

        private readonly PrintPreviewControl printPreviewControl;
        private PrintDocument printDocument;
        private List<Bitmap> labels = new List<Bitmap>();

        public frmBarcodePrintPreview()
        {
            Text = "Barcode Print";
            Title = "Barcode Print";
            WindowState = FormWindowState.Maximized;
            KeyPreview = true;
            printPreviewControl = new PrintPreviewControl { Dock = DockStyle.Fill, UseAntiAlias = true };
            Controls.Add(printPreviewControl);
            Controls.SetChildIndex(printPreviewControl, 0);
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.F5)
                    Print();
            };
            FormClosed += (s, e) => WindowManager.WindowClosed(WindowManager.WindowInstances.BarcodePreview);
        }

        /// <summary>
        /// The drawn labels, in order.
        /// </summary>
        internal List<Bitmap> Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Draws copies[i] labels of products[i] and shows the pages.
        /// </summary>
        public void LoadLabels(IList<ProductBarcodeListEntity> products, IList<int> copies)
        {
            foreach (var label in labels)
                label.Dispose();
            labels = new List<Bitmap>();
            for (int index = 0; index < products.Count; index++)
            {
                for (int copy = 0; copy < copies[index]; copy++)
                {
                    labels.Add(DrawLabel(products[index]));
                }
            }
            var engine = new BarcodeEngine(5, 5, 5, 5, 5, LabelsPerPage, LabelColumns, labels);
            printDocument = engine.GetDocument();
            printPreviewControl.Document = printDocument;
        }

        /// <summary>
        /// Sends the pages to the printer.
        /// </summary>
        public void Print()
        {
            if (printDocument == null || labels.Count == 0)
                return;
            using (var dialog = new PrintDialog { Document = printDocument, UseEXDialog = true })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                // The preview control leaves its preview controller on the document (Mono); the
                // pages go to the chosen printer through a standard one.
                printDocument.PrintController = new StandardPrintController();
                printDocument.Print();
            }
        }

        /// <summary>
        /// One label: the product name, the bars, the barcode text and the sales rate and MRP.
        /// </summary>
        internal static Bitmap DrawLabel(ProductBarcodeListEntity product)
        {
            var bitmap = new Bitmap(LabelWidth, LabelHeight);
            string amountFormat = SettingVariables.Business.AmountFormat ?? "0.00";
            using (var g = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 8f))
            using (var boldFont = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Bold))
            {
                g.Clear(Color.White);
                g.DrawString(product.ProductName ?? string.Empty, boldFont, Brushes.Black, new RectangleF(4, 2, LabelWidth - 8, 14));
                DrawCode39(g, product.Barcode ?? string.Empty, new Rectangle(10, 18, LabelWidth - 20, 56));
                var centre = new StringFormat { Alignment = StringAlignment.Center };
                g.DrawString(product.Barcode ?? string.Empty, font, Brushes.Black, new RectangleF(0, 76, LabelWidth, 14), centre);
                g.DrawString(string.Format("Rate: {0}   MRP: {1}", product.SalesRate.ToString(amountFormat), product.MRP.ToString(amountFormat)), font, Brushes.Black, new RectangleF(0, 94, LabelWidth, 14), centre);
            }
            return bitmap;
        }

        /// <summary>
        /// The Code 39 elements of the text between start and stop characters, as a list of
        /// widths in modules (1 narrow, 3 wide), bar first, with a narrow gap between characters.
        /// Characters outside Code 39 are left out; letters are upper-cased.
        /// </summary>
        internal static List<int> GetCode39Modules(string text)
        {
            var modules = new List<int>();
            string data = "*" + text.ToUpperInvariant().Replace("*", string.Empty) + "*";
            foreach (char c in data)
            {
                int index = Code39Characters.IndexOf(c);
                if (index < 0)
                    continue;
                if (modules.Count > 0)
                    modules.Add(1);
                foreach (char element in Code39Patterns[index])
                    modules.Add(element == 'w' ? 3 : 1);
            }
            return modules;
        }

        private static void DrawCode39(Graphics g, string text, Rectangle area)
        {
            var modules = GetCode39Modules(text);
            int total = 0;
            foreach (int width in modules)
                total += width;
            if (total == 0)
                return;
            float moduleWidth = (float)area.Width / total;
            float x = area.Left;
            for (int index = 0; index < modules.Count; index++)
            {
                float width = modules[index] * moduleWidth;
                // Even positions within the run are bars (the gaps between characters fall on odd
                // positions as spaces).
                if (index % 2 == 0)
                    g.FillRectangle(Brushes.Black, x, area.Top, width, area.Height);
                x += width;
            }
        }
    }
}
