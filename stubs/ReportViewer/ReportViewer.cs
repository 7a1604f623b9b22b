// Stands in for ReportViewer's WinForms control (Microsoft.Reporting.WinForms.ReportViewer). With
// no .rdlc layout to follow, it shows the report's title, letterhead and parameters as headings
// and each data source as a paged table, and prints the report (PrintDocument) or exports it to
// Excel (CSV) or PDF from its toolbar.
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly ToolStrip toolStrip;
        private readonly ToolStripComboBox cmbTable;
        private readonly ToolStripButton btnFirst;
        private readonly ToolStripButton btnPrevious;
        private readonly ToolStripLabel lblPage;
        private readonly ToolStripButton btnNext;
        private readonly ToolStripButton btnLast;
        private readonly ToolStripButton btnRefresh;
        private readonly Label lblTitle;
        private readonly Label lblHeadings;
        private readonly DataGridView grid;

        private ReportRendering rendering;
        private int pageIndex;
        private bool completePending;
        private Exception completeError;

        public ReportViewer()
        {
            LocalReport = new LocalReport(this);

            toolStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
            cmbTable = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, AutoSize = false, Width = 300, ToolTipText = "Data set" };
            cmbTable.SelectedIndexChanged += (s, e) => ShowPage(0);
            btnFirst = new ToolStripButton("|<", null, (s, e) => ShowPage(0)) { ToolTipText = "First page" };
            btnPrevious = new ToolStripButton("<", null, (s, e) => ShowPage(pageIndex - 1)) { ToolTipText = "Previous page" };
            lblPage = new ToolStripLabel();
            btnNext = new ToolStripButton(">", null, (s, e) => ShowPage(pageIndex + 1)) { ToolTipText = "Next page" };
            btnLast = new ToolStripButton(">|", null, (s, e) => ShowPage(int.MaxValue)) { ToolTipText = "Last page" };
            ToolStripButton btnPrint = new ToolStripButton("Print...", null, (s, e) => PrintDialog());
            ToolStripDropDownButton btnExport = new ToolStripDropDownButton("Export");
            btnExport.DropDownItems.Add("Excel (CSV)...", null, (s, e) => Export("Excel (CSV)|*.csv", ".csv"));
            btnExport.DropDownItems.Add("PDF...", null, (s, e) => Export("PDF|*.pdf", ".pdf"));
            btnRefresh = new ToolStripButton("Refresh", null, (s, e) => RefreshReport());
            toolStrip.Items.AddRange(new ToolStripItem[] { cmbTable, new ToolStripSeparator(), btnFirst, btnPrevious, lblPage, btnNext, btnLast,
                new ToolStripSeparator(), btnPrint, btnExport, btnRefresh });

            lblTitle = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 26, Font = new Font(Font.FontFamily, 12f, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(4, 0, 0, 0) };
            lblHeadings = new Label { Dock = DockStyle.Top, AutoSize = false, Padding = new Padding(4, 0, 0, 4) };
            grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells,
                BackgroundColor = SystemColors.Window
            };
            grid.DataBindingComplete += (s, e) => FormatColumns();

            Controls.Add(grid);
            Controls.Add(lblHeadings);
            Controls.Add(lblTitle);
            Controls.Add(toolStrip);
            ShowRendering();
        }

        public LocalReport LocalReport { get; private set; }

        /// <summary>
        /// Whether the toolbar offers Refresh.
        /// </summary>
        public bool ShowRefreshButton
        {
            get { return btnRefresh.Available; }
            set { btnRefresh.Available = value; }
        }

        /// <summary>
        /// Raised after RefreshReport, once the control can process messages (as the real viewer
        /// raises it after its background rendering); Exception carries a rendering error.
        /// </summary>
        public event RenderingCompleteEventHandler RenderingComplete;

        /// <summary>
        /// Renders the report from LocalReport's current data sources and parameters.
        /// </summary>
        public void RefreshReport()
        {
            // The rendering runs here, on the caller's thread, and is finished before
            // RefreshReport returns. Only RenderingComplete is deferred. The real ReportViewer
            // processes the report in the background and returns at once, so code that follows
            // RefreshReport already sees the new rendering in this stub.
            completeError = Render();
            completePending = true;
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(RaiseRenderingComplete));
            }
        }

        /// <summary>
        /// Lets the user choose a printer and prints every table in full.
        /// </summary>
        public DialogResult PrintDialog()
        {
            if (rendering == null)
            {
                Render();
            }
            try
            {
                using (PrintDocument document = CreatePrintDocument())
                using (System.Windows.Forms.PrintDialog dialog = new System.Windows.Forms.PrintDialog { Document = document, UseEXDialog = true, AllowSomePages = false })
                {
                    DialogResult result = dialog.ShowDialog(FindForm());
                    if (result == DialogResult.OK)
                    {
                        document.Print();
                    }
                    return result;
                }
            }
            catch (Exception ex)
            {
                // For example no printer installed (InvalidPrinterException).
                MessageBox.Show(FindForm(), "The report could not be printed: " + ex.Message, rendering.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return DialogResult.Cancel;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (completePending)
            {
                BeginInvoke(new MethodInvoker(RaiseRenderingComplete));
            }
        }

        /// <summary>
        /// Builds the rendering and shows it; returns the error that stopped it, if any.
        /// </summary>
        internal Exception Render()
        {
            Exception error = null;
            try
            {
                rendering = ReportRendering.Build(LocalReport);
            }
            catch (Exception ex)
            {
                error = ex;
                rendering = ReportRendering.Failed(LocalReport, ex);
            }
            ShowRendering();
            return error;
        }

        private void RaiseRenderingComplete()
        {
            if (!completePending)
            {
                return;
            }
            completePending = false;
            RenderingCompleteEventHandler handler = RenderingComplete;
            if (handler != null)
            {
                handler(this, new RenderingCompleteEventArgs(completeError));
            }
        }

        private void ShowRendering()
        {
            lblTitle.Text = rendering == null ? string.Empty : rendering.Title;
            lblHeadings.Text = rendering == null ? string.Empty : string.Join(Environment.NewLine, rendering.Headings);
            lblHeadings.Height = (lblHeadings.Text.Length == 0 ? 0 : TextRenderer.MeasureText(lblHeadings.Text, lblHeadings.Font).Height) + lblHeadings.Padding.Vertical;

            cmbTable.Items.Clear();
            if (rendering != null)
            {
                foreach (DataTable table in rendering.Tables)
                {
                    cmbTable.Items.Add(string.Format("{0} ({1} rows)", table.TableName, table.Rows.Count));
                }
            }
            cmbTable.Visible = cmbTable.Items.Count > 1;
            if (cmbTable.Items.Count > 0)
            {
                cmbTable.SelectedIndex = 0;
            }
            ShowPage(0);
        }

        private DataTable CurrentTable
        {
            get
            {
                return rendering != null && cmbTable.SelectedIndex >= 0 && cmbTable.SelectedIndex < rendering.Tables.Count
                    ? rendering.Tables[cmbTable.SelectedIndex]
                    : null;
            }
        }

        private void ShowPage(int index)
        {
            DataTable table = CurrentTable;
            int rowsPerPage = rendering == null ? 1 : rendering.RowsPerPage;
            int pageCount = table == null ? 1 : Math.Max(1, (table.Rows.Count + rowsPerPage - 1) / rowsPerPage);
            pageIndex = Math.Max(0, Math.Min(index, pageCount - 1));

            DataTable page = null;
            if (table != null)
            {
                page = table.Clone();
                foreach (DataRow row in table.Rows.Cast<DataRow>().Skip(pageIndex * rowsPerPage).Take(rowsPerPage))
                {
                    page.ImportRow(row);
                }
            }
            // Mono's grid keeps the first column it was scrolled to across a rebinding and fails on a
            // table with fewer columns; the current cell at the first column scrolls it back first.
            if (grid.Rows.Count > 0 && grid.Columns.Count > 0)
            {
                grid.CurrentCell = grid.Rows[0].Cells[0];
            }
            grid.DataSource = page;
            lblPage.Text = string.Format("Page {0} of {1}", pageIndex + 1, pageCount);
            btnFirst.Enabled = btnPrevious.Enabled = pageIndex > 0;
            btnNext.Enabled = btnLast.Enabled = pageIndex < pageCount - 1;
        }

        private void FormatColumns()
        {
            DataTable table = grid.DataSource as DataTable;
            if (table == null)
            {
                return;
            }
            foreach (DataGridViewColumn column in grid.Columns)
            {
                DataColumn data = table.Columns[column.DataPropertyName];
                if (data == null)
                {
                    continue;
                }
                column.HeaderText = data.Caption;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (data.DataType == typeof(decimal) || data.DataType == typeof(double) || data.DataType == typeof(float))
                {
                    column.DefaultCellStyle.Format = "#,##0.00##";
                }
                if (ReportRendering.IsRightAligned(data))
                {
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
        }

        private void Export(string filter, string extension)
        {
            if (rendering == null)
            {
                Render();
            }
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = filter, DefaultExt = extension, AddExtension = true, FileName = rendering.Title + extension })
            {
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    if (extension == ".pdf")
                    {
                        rendering.WritePdf(dialog.FileName);
                    }
                    else
                    {
                        rendering.WriteCsv(dialog.FileName);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(FindForm(), "The report could not be exported: " + ex.Message, rendering.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// A landscape print of the text layout in a fixed-pitch font, sized to the printer's
        /// margins when the first page is printed.
        /// </summary>
        private PrintDocument CreatePrintDocument()
        {
            PrintDocument document = new PrintDocument { DocumentName = rendering.Title };
            document.DefaultPageSettings.Landscape = true;
            List<List<string>> pages = null;
            int next = 0;
            Font font = new Font(FontFamily.GenericMonospace, 8f);
            document.BeginPrint += (s, e) =>
            {
                pages = null;
                next = 0;
            };
            document.PrintPage += (s, e) =>
            {
                if (Type.GetType("Mono.Runtime") != null)
                {
                    // Mono draws text on a printer's page 100/72 times too large and too far from
                    // the corner (as if its units were points); scaled back, lines keep the margins.
                    e.Graphics.ScaleTransform(0.72f, 0.72f);
                }
                float lineHeight = font.GetHeight(e.Graphics);
                if (pages == null)
                {
                    float charWidth = e.Graphics.MeasureString(new string('M', 100), font, int.MaxValue, StringFormat.GenericTypographic).Width / 100f;
                    pages = rendering.LayoutText((int)(e.MarginBounds.Width / charWidth), (int)(e.MarginBounds.Height / lineHeight));
                }
                List<string> page = pages[next];
                for (int i = 0; i < page.Count; i++)
                {
                    e.Graphics.DrawString(page[i], font, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top + i * lineHeight, StringFormat.GenericTypographic);
                }
                next++;
                e.HasMorePages = next < pages.Count;
            };
            document.Disposed += (s, e) => font.Dispose();
            return document;
        }
    }
}
