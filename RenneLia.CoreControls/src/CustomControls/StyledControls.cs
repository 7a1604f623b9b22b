// The styled leaf controls of the core library: panels, labels, buttons and simple inputs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RenneLia.CustomControls
{
    public class NormalPanel : Panel
    {
    }

    /// <summary>
    /// Drawn as it is measured (GDI+): under Mono an auto-sized label measured for GDI+ but drawn by
    /// TextRenderer (the program starts with compatible text rendering off) is left a line too low
    /// when it has a border, and TextRenderer then draws no text at all.
    /// </summary>
    public class NormalLabel : Label
    {
        public NormalLabel()
        {
            UseCompatibleTextRendering = true;
        }
    }

    public class BoldLabel : Label
    {
        public BoldLabel()
        {
            Font = new Font(Font, FontStyle.Bold);
            // As NormalLabel.
            UseCompatibleTextRendering = true;
        }
    }

    public class BigBoldLabel : Label
    {
        public BigBoldLabel()
        {
            Font = new Font(Font.FontFamily, 12F, FontStyle.Bold);
        }
    }

    /// <summary>
    /// A small grey note shown beside an input (balances, units, hints).
    /// </summary>
    public class HintLabel : Label
    {
        public HintLabel()
        {
            ForeColor = Color.DimGray;
        }
    }

    public class NormalButton : Button
    {
    }

    public class CloseButton : Button
    {
    }

    public class DeleteButton : Button
    {
    }

    public class PrintButton : Button
    {
    }

    public class SubTileButton : Button
    {
    }

    public class MainTileButton : Button
    {
    }

    /// <summary>
    /// The save button; SetWait shows it busy and disabled while a save runs, WaitOver restores it.
    /// </summary>
    public class SaveButton : Button
    {
        private string textBeforeWait;

        public void SetWait()
        {
            if (textBeforeWait == null)
                textBeforeWait = Text;
            Text = "Please wait...";
            Enabled = false;
            Cursor = Cursors.WaitCursor;
            Refresh();
        }

        public void WaitOver()
        {
            if (textBeforeWait != null)
                Text = textBeforeWait;
            textBeforeWait = null;
            Enabled = true;
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Under Mono a LinkLabel moves a right-aligned or centred text by its alignment twice (a right-aligned one out of
    /// sight) and looks for its link there; such a text is drawn in place here, and a click on it follows the link.
    /// </summary>
    public class CustomLinkLabel : LinkLabel
    {
        private bool Shifted
        {
            get { return ((int)TextAlign & 0x111) == 0; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!Shifted)
            {
                base.OnPaint(e);
                return;
            }
            int align = (int)TextAlign;
            using (Font font = new Font(Font, Font.Style | FontStyle.Underline))
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            using (Brush back = new SolidBrush(BackColor))
            using (Brush brush = new SolidBrush(Enabled ? LinkColor : DisabledLinkColor))
            {
                format.Alignment = (align & 0x444) != 0 ? StringAlignment.Far : StringAlignment.Center;
                format.LineAlignment = (align & 0x7) != 0 ? StringAlignment.Near : (align & 0x70) != 0 ? StringAlignment.Center : StringAlignment.Far;
                e.Graphics.FillRectangle(back, ClientRectangle);
                e.Graphics.DrawString(Text, font, brush, ClientRectangle, format);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (!Shifted || Links.Count == 0 || e.Button != MouseButtons.Left)
            {
                base.OnMouseUp(e);
                return;
            }
            OnLinkClicked(new LinkLabelLinkClickedEventArgs(Links[0], e.Button));
        }
    }

    public class CustomTextBox : System.Windows.Forms.TextBox
    {
    }

    public class TextBox : System.Windows.Forms.TextBox
    {
    }

    public class NormalProgressBar : ProgressBar
    {
    }

    public class NormalCombo : ComboBox
    {
    }

    public class GistTreeview : TreeView
    {
    }

    /// <summary>
    /// A list view that can jump to the first item whose text starts with what the user typed.
    /// </summary>
    public class GistListView : ListView
    {
        public GistListView()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            MultiSelect = false;
        }

        /// <summary>
        /// When set, searching moves the selection without coloring the found row.
        /// </summary>
        public bool DontHighlightList { get; set; }

        public void SearchItems(string text)
        {
            if (string.IsNullOrEmpty(text))
                return;
            foreach (ListViewItem item in Items)
            {
                bool match = item.Text.StartsWith(text, StringComparison.OrdinalIgnoreCase);
                if (!DontHighlightList)
                    item.BackColor = match ? Color.LightYellow : BackColor;
                if (match)
                {
                    SelectedItems.Clear();
                    item.Selected = true;
                    item.Focused = true;
                    item.EnsureVisible();
                    return;
                }
            }
        }
    }

    /// <summary>
    /// A column of the rows a text box or grid column offers in its list.
    /// </summary>
    public class ListDataSourceHeader
    {
        public bool CanDisplay { get; set; }
        public string ColumnName { get; set; }
        public int ColumnWidth { get; set; }
        public string DisplayName { get; set; }
        public bool IsPrimaryField { get; set; }
    }

    /// <summary>
    /// One row of list data, keyed by ListDataSourceHeader.ColumnName.
    /// </summary>
    public class ListDataSourceValue
    {
        public Dictionary<string, string> Values { get; set; }
    }

    /// <summary>
    /// A field the single-entry search can look in.
    /// </summary>
    public class SearchField
    {
        public string FieldName { get; set; }
        public bool IsDate { get; set; }
        public bool IsNumeric { get; set; }
    }
}
