// Stands in for ObjectListView's TreeListView: an ObjectListView whose rows are a tree of model objects
// (Roots, CanExpandGetter, ChildrenGetter) flattened into indented rows; the first column is drawn with the
// branch lines and the +/- expander, which a click, Right/Left or +/- opens and closes.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// Unlike the library's TreeListView, which derives from VirtualObjectListView, this one
    /// derives from ObjectListView. GetRowModels rebuilds the flat row list on every BuildList,
    /// walking only expanded branches, and records each row's depth. The mouse hit test and the
    /// drawing then read that depth. The drawing is done here in OnDrawSubItem. TreeRenderer only
    /// holds the line pen, whereas the library's TreeRenderer is a text renderer that draws the
    /// column itself.
    /// </summary>
    public class TreeListView : ObjectListView
    {
        private const int IndentWidth = 16;

        private readonly HashSet<object> expanded = new HashSet<object>(ReferenceComparer.Instance);
        private readonly Dictionary<object, int> depths = new Dictionary<object, int>(ReferenceComparer.Instance);
        private IEnumerable roots;

        public TreeListView()
        {
            this.ShowGroups = false;
            this.TreeColumnRenderer = new TreeRenderer();
        }

        public delegate bool CanExpandGetterDelegate(object model);

        public delegate IEnumerable ChildrenGetterDelegate(object model);

        /// <summary>
        /// Whether a model has children to show; when null, every model with a ChildrenGetter may expand.
        /// </summary>
        public CanExpandGetterDelegate CanExpandGetter { get; set; }

        public ChildrenGetterDelegate ChildrenGetter { get; set; }

        /// <summary>
        /// Draws the tree column; its LinePen draws the branch lines.
        /// </summary>
        public TreeRenderer TreeColumnRenderer { get; set; }

        /// <summary>
        /// The top-level models; setting them rebuilds the rows, keeping the branches of models already expanded.
        /// </summary>
        public IEnumerable Roots
        {
            get
            {
                return this.roots;
            }
            set
            {
                this.roots = value;
                this.SetObjects(value);
            }
        }

        public void ExpandAll()
        {
            if (this.roots != null)
            {
                this.ExpandBranch(this.roots, new HashSet<object>(ReferenceComparer.Instance));
            }
            this.BuildList();
        }

        protected override List<object> GetRowModels()
        {
            this.depths.Clear();
            var rows = new List<object>();
            if (this.roots != null)
            {
                this.AddBranch(this.roots, 0, rows, new HashSet<object>(ReferenceComparer.Instance));
            }
            return rows;
        }

        private void AddBranch(IEnumerable models, int depth, List<object> rows, HashSet<object> path)
        {
            foreach (object model in this.SortModels(models.Cast<object>()))
            {
                rows.Add(model);
                this.depths[model] = depth;
                // The path check stops a model that is its own descendant from looping forever.
                if (this.expanded.Contains(model) && this.CanExpand(model) && path.Add(model))
                {
                    IEnumerable children = this.ChildrenGetter(model);
                    if (children != null)
                    {
                        this.AddBranch(children, depth + 1, rows, path);
                    }
                    path.Remove(model);
                }
            }
        }

        private void ExpandBranch(IEnumerable models, HashSet<object> seen)
        {
            foreach (object model in models)
            {
                if (this.CanExpand(model) && seen.Add(model))
                {
                    this.expanded.Add(model);
                    IEnumerable children = this.ChildrenGetter(model);
                    if (children != null)
                    {
                        this.ExpandBranch(children, seen);
                    }
                }
            }
        }

        private bool CanExpand(object model)
        {
            return model != null && this.ChildrenGetter != null && (this.CanExpandGetter == null || this.CanExpandGetter(model));
        }

        private int DepthOf(object model)
        {
            int depth;
            return model != null && this.depths.TryGetValue(model, out depth) ? depth : 0;
        }

        /// <summary>
        /// Opens or closes the model's branch, keeping it selected.
        /// </summary>
        private void ToggleExpansion(object model)
        {
            if (!this.expanded.Remove(model))
            {
                if (!this.CanExpand(model))
                {
                    return;
                }
                this.expanded.Add(model);
            }
            this.BuildList();
            this.SelectOnly(this.Items.Cast<ListViewItem>().FirstOrDefault(i => i is OLVListItem && ReferenceEquals(((OLVListItem)i).RowObject, model)));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            var item = this.GetItemAt(e.X, e.Y) as OLVListItem;
            if (item != null && e.Button == MouseButtons.Left)
            {
                int expanderLeft = item.GetBounds(ItemBoundsPortion.Entire).Left + this.DepthOf(item.RowObject) * IndentWidth;
                if (e.X >= expanderLeft && e.X < expanderLeft + IndentWidth && this.CanExpand(item.RowObject))
                {
                    this.ToggleExpansion(item.RowObject);
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            OLVListItem item = this.SelectedItem;
            if (e.Handled || item == null)
            {
                return;
            }
            bool isExpanded = this.expanded.Contains(item.RowObject);
            // In the library, Left on a closed row selects its parent, and Right on an open row
            // selects its first child. Here those keys only open or close the selected row, and
            // otherwise leave it alone.
            if ((e.KeyCode == Keys.Right || e.KeyCode == Keys.Add) && !isExpanded && this.CanExpand(item.RowObject))
            {
                this.ToggleExpansion(item.RowObject);
                e.Handled = true;
            }
            else if ((e.KeyCode == Keys.Left || e.KeyCode == Keys.Subtract) && isExpanded)
            {
                this.ToggleExpansion(item.RowObject);
                e.Handled = true;
            }
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            var item = e.Item as OLVListItem;
            if (e.ColumnIndex != 0 || item == null)
            {
                base.OnDrawSubItem(e);
                return;
            }
            Graphics g = e.Graphics;
            Rectangle bounds = e.Bounds;
            bool highlighted = item.Selected && (this.Focused || !this.HideSelection);
            using (var back = new SolidBrush(highlighted ? SystemColors.Highlight : e.SubItem.BackColor))
            {
                g.FillRectangle(back, bounds);
            }
            int depth = this.DepthOf(item.RowObject);
            int left = bounds.Left + depth * IndentWidth;
            int middle = bounds.Top + bounds.Height / 2;
            Pen linePen = this.TreeColumnRenderer == null ? null : this.TreeColumnRenderer.LinePen;
            if (linePen != null && depth > 0)
            {
                int stem = left - IndentWidth / 2;
                g.DrawLine(linePen, stem, bounds.Top, stem, middle);
                g.DrawLine(linePen, stem, middle, left + 2, middle);
            }
            if (this.CanExpand(item.RowObject))
            {
                var box = new Rectangle(left + 3, middle - 4, 8, 8);
                g.FillRectangle(SystemBrushes.Window, box);
                g.DrawRectangle(SystemPens.ControlDark, box);
                g.DrawLine(SystemPens.ControlText, box.Left + 2, middle, box.Right - 2, middle);
                if (!this.expanded.Contains(item.RowObject))
                {
                    g.DrawLine(SystemPens.ControlText, box.Left + 4, box.Top + 2, box.Left + 4, box.Bottom - 2);
                }
            }
            var textBounds = new Rectangle(left + IndentWidth, bounds.Top, System.Math.Max(0, bounds.Right - left - IndentWidth), bounds.Height);
            TextRenderer.DrawText(g, e.SubItem.Text, e.SubItem.Font ?? this.Font, textBounds,
                highlighted ? SystemColors.HighlightText : e.SubItem.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        /// <summary>
        /// Compares models by reference, so models overriding Equals still count as separate tree nodes.
        /// </summary>
        private sealed class ReferenceComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();

            public new bool Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return RuntimeHelpers.GetHashCode(obj);
            }
        }
    }

    /// <summary>
    /// Draws the tree column of a TreeListView.
    /// </summary>
    public class TreeRenderer
    {
        public TreeRenderer()
        {
            this.LinePen = new Pen(Color.Gray, 1f);
        }

        /// <summary>
        /// The pen of the lines joining a row to its parent.
        /// </summary>
        public Pen LinePen { get; set; }
    }
}
