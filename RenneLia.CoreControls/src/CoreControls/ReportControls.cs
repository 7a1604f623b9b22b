// The report list of the report and MIS windows: an ObjectListView filling the control, its cell
// formatting, grouping and double-click passed on, and a printed copy of the rows.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia.CoreControls.EventArguments;

namespace RenneLia.CoreControls.ReportControls
{
    public class ctlCustomObjectListViewControl : UserControl
    {
        /// <summary>
        /// Index of the next row to print, shared between PrintPage calls. BeginPrint resets it, so
        /// every rendering starts at row 0.
        /// </summary>
        private int printRow;

        /// <summary>
        /// These events pass on the ObjectListView's own event arguments, with this control as the
        /// sender.
        /// </summary>
        public event EventHandler<CreateGroupsEventArgs> BindGroupEventArgs;
        public event EventHandler<ReportListviewDoubleClickEventArgs> DoubleClickEventArgs;
        public event EventHandler<FormatCellEventArgs> FormatCellEventArgs;

        public ctlCustomObjectListViewControl()
        {
            // UseCellFormatEvents must be true for FormatCell to fire, and single selection makes
            // SelectedItem well defined for RaiseDoubleClick.
            OLVListControl = new ObjectListView { Dock = DockStyle.Fill, FullRowSelect = true, HideSelection = false, MultiSelect = false, UseCellFormatEvents = true, ShowGroups = false };
            OLVListControl.FormatCell += (s, e) => FormatCellEventArgs?.Invoke(this, e);
            OLVListControl.AboutToCreateGroups += (s, e) => BindGroupEventArgs?.Invoke(this, e);
            OLVListControl.DoubleClick += (s, e) => RaiseDoubleClick();
            // Enter does the same as a double-click, and Handled stops the key from being
            // processed further.
            OLVListControl.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    RaiseDoubleClick();
                    e.Handled = true;
                }
            };
            Controls.Add(OLVListControl);
        }

        /// <summary>
        /// Created and wired to the events in the constructor.
        /// </summary>
        public ObjectListView OLVListControl { get; set; }

        /// <summary>
        /// Lines printed under the title (company, period ...).
        /// </summary>
        public string PrintSubHeader1 { get; set; }
        /// <summary>
        /// Null or empty sub headers are left out of the print.
        /// </summary>
        public string PrintSubHeader2 { get; set; }

        private void RaiseDoubleClick()
        {
            // A double-click on an empty area, with no row selected, raises nothing.
            if (OLVListControl.SelectedItem != null)
                DoubleClickEventArgs?.Invoke(this, new ReportListviewDoubleClickEventArgs { SelectedItem = OLVListControl.SelectedItem });
        }

        /// <summary>
        /// Shows the rows as they are listed (title, sub headers, columns) in a print preview.
        /// </summary>
        public void ShowPrintPreview()
        {
            using (PrintDocument document = new PrintDocument())
            using (PrintPreviewDialog preview = new PrintPreviewDialog { Document = document, Width = 900, Height = 700 })
            {
                Form form = FindForm();
                // The window title becomes the document name, which PrintPage prints as the title.
                document.DocumentName = form != null ? form.Text : "Report";
                document.BeginPrint += (s, e) => printRow = 0;
                document.PrintPage += PrintPage;
                // Both the document and the preview are disposed once the modal preview closes.
                preview.ShowDialog(form);
            }
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle area = e.MarginBounds;
            float y = area.Top;
            using (Font font = new Font("Arial", 8F))
            using (Font bold = new Font("Arial", 8F, FontStyle.Bold))
            using (Font title = new Font("Arial", 12F, FontStyle.Bold))
            {
                // Title and sub headers appear only on the page that starts at row 0, which is the
                // first page.
                if (printRow == 0)
                {
                    g.DrawString(((PrintDocument)sender).DocumentName, title, Brushes.Black, area.Left, y);
                    y += title.GetHeight(g) + 4;
                    foreach (string line in new[] { PrintSubHeader1, PrintSubHeader2 }.Where(l => !string.IsNullOrEmpty(l)))
                    {
                        g.DrawString(line, font, Brushes.Black, area.Left, y);
                        y += font.GetHeight(g) + 2;
                    }
                    y += 6;
                }
                // The columns are read through the ListView base, each with its current width and
                // alignment.
                ColumnHeader[] columns = ((ListView)OLVListControl).Columns.Cast<ColumnHeader>().ToArray();
                int totalWidth = Math.Max(1, columns.Sum(c => c.Width));
                // Shrinks the columns to fit but never enlarges them: 1200 px of columns on a 600
                // px margin gives a scale of 0.5.
                float scale = Math.Min(1F, (float)area.Width / totalWidth);
                Action<Func<int, string>, Font> drawLine = (text, f) =>
                {
                    float x = area.Left;
                    for (int i = 0; i < columns.Length; i++)
                    {
                        float width = columns[i].Width * scale;
                        // NoWrap and an ellipsis keep each row on one line, and right-aligned list
                        // columns print right-aligned.
                        StringFormat format = new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap, Alignment = columns[i].TextAlign == HorizontalAlignment.Right ? StringAlignment.Far : StringAlignment.Near };
                        g.DrawString(text(i), f, Brushes.Black, new RectangleF(x, y, width - 4, f.GetHeight(g)), format);
                        x += width;
                    }
                    y += f.GetHeight(g) + 2;
                };
                // The column header row is repeated on every page.
                drawLine(i => columns[i].Text, bold);
                g.DrawLine(Pens.Black, area.Left, y, area.Right, y);
                y += 2;
                // Stops when the rows run out or when the next row would cross the bottom margin.
                // The post-increment carries the position over to the next page.
                while (printRow < OLVListControl.Items.Count && y + font.GetHeight(g) < area.Bottom)
                {
                    ListViewItem item = OLVListControl.Items[printRow++];
                    // Rows with fewer subitems than columns print blank cells.
                    drawLine(i => i < item.SubItems.Count ? item.SubItems[i].Text : string.Empty, font);
                }
            }
            // True makes the document call PrintPage again, which continues at printRow.
            e.HasMorePages = printRow < OLVListControl.Items.Count;
        }
    }
}
