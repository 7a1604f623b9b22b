// Stands in for the ObjectListView control (BrightIdeasSoftware.ObjectListView): a WinForms ListView in
// Details view that turns a list of model objects into rows through its OLVColumns, sorts them by the primary
// and secondary sort columns, filters them, groups them (AboutToCreateGroups lets callers rewrite group headers
// and footers), and raises FormatRow/FormatCell for each row it builds. Written from the callers in this tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class ObjectListView : ListView
    {
        private static readonly object NullKey = new object();

        private readonly List<OLVColumn> allColumns = new List<OLVColumn>();
        private readonly OLVColumnCollection columns;
        private List<object> objects = new List<object>();
        private bool showGroups = true;
        private IModelFilter additionalFilter;

        public ObjectListView()
        {
            this.View = View.Details;
            this.OwnerDraw = true;
            this.ShowSortIndicators = true;
            this.columns = new OLVColumnCollection(this);
        }

        public event EventHandler<FormatRowEventArgs> FormatRow;

        public event EventHandler<FormatCellEventArgs> FormatCell;

        /// <summary>
        /// Raised once the rows of each group exist and before the groups are shown, so handlers can total the
        /// rows and rewrite Header and Footer.
        /// </summary>
        public event EventHandler<CreateGroupsEventArgs> AboutToCreateGroups;

        /// <summary>
        /// Every column the list knows, shown or hidden, in display order.
        /// </summary>
        public List<OLVColumn> AllColumns
        {
            get
            {
                return this.allColumns;
            }
        }

        /// <summary>
        /// The shown columns; the string indexer also finds hidden ones, so their IsVisible can be turned back on.
        /// </summary>
        public new OLVColumnCollection Columns
        {
            get
            {
                return this.columns;
            }
        }

        internal ColumnHeaderCollection ShownColumns
        {
            get
            {
                return base.Columns;
            }
        }

        public OLVColumn PrimarySortColumn { get; set; }

        public OLVColumn SecondarySortColumn { get; set; }

        /// <summary>
        /// Direction of the sort; None sorts ascending once a PrimarySortColumn is set.
        /// </summary>
        public SortOrder LastSortOrder { get; set; }

        /// <summary>
        /// With ShowGroups, rows are grouped on this column, or on the PrimarySortColumn when it is null.
        /// </summary>
        public OLVColumn AlwaysGroupByColumn { get; set; }

        /// <summary>
        /// Whether the header of the sorted column carries an arrow; on by default.
        /// </summary>
        public bool ShowSortIndicators { get; set; }

        /// <summary>
        /// Starting value of FormatRowEventArgs.UseCellFormatEvents for each row.
        /// </summary>
        public bool UseCellFormatEvents { get; set; }

        public new bool ShowGroups
        {
            get
            {
                return this.showGroups;
            }
            set
            {
                if (this.showGroups != value)
                {
                    this.showGroups = value;
                    if (this.objects.Count > 0)
                    {
                        this.BuildList();
                    }
                }
            }
        }

        /// <summary>
        /// Rows whose model the filter rejects are left out; setting it rebuilds the list.
        /// </summary>
        public IModelFilter AdditionalFilter
        {
            get
            {
                return this.additionalFilter;
            }
            set
            {
                this.additionalFilter = value;
                this.BuildList();
            }
        }

        /// <summary>
        /// The model objects of the checked rows.
        /// </summary>
        public IList CheckedObjects
        {
            get
            {
                var checkedObjects = new ArrayList();
                foreach (ListViewItem item in base.Items)
                {
                    if (item.Checked && item is OLVListItem)
                    {
                        checkedObjects.Add(((OLVListItem)item).RowObject);
                    }
                }
                return checkedObjects;
            }
        }

        /// <summary>
        /// The first selected row, or null; setting it selects only that row and scrolls to it.
        /// </summary>
        public OLVListItem SelectedItem
        {
            get
            {
                foreach (ListViewItem item in this.SelectedItems)
                {
                    if (item is OLVListItem)
                    {
                        return (OLVListItem)item;
                    }
                }
                return null;
            }
            set
            {
                this.SelectOnly(value);
            }
        }

        public int SelectedIndex
        {
            get
            {
                return this.SelectedIndices.Count > 0 ? this.SelectedIndices[0] : -1;
            }
            set
            {
                this.SelectOnly(value >= 0 && value < base.Items.Count ? base.Items[value] : null);
            }
        }

        public OLVListItem GetItem(int index)
        {
            return index >= 0 && index < base.Items.Count ? base.Items[index] as OLVListItem : null;
        }

        /// <summary>
        /// Shows these model objects, replacing the current ones.
        /// </summary>
        public void SetObjects(IEnumerable collection)
        {
            this.objects = collection == null ? new List<object>() : collection.Cast<object>().ToList();
            this.BuildList();
        }

        /// <summary>
        /// Shows the visible columns of AllColumns in order, and rebuilds the rows for them.
        /// </summary>
        public void RebuildColumns()
        {
            this.BeginUpdate();
            try
            {
                base.Items.Clear();
                base.Columns.Clear();
                foreach (OLVColumn column in this.allColumns)
                {
                    if (column.IsVisible)
                    {
                        base.Columns.Add(column);
                    }
                }
            }
            finally
            {
                this.EndUpdate();
            }
            if (this.objects.Count > 0)
            {
                this.BuildList();
            }
        }

        /// <summary>
        /// The models in row order, before grouping.
        /// </summary>
        protected virtual List<object> GetRowModels()
        {
            IEnumerable<object> models = this.objects;
            if (this.additionalFilter != null)
            {
                models = models.Where(this.additionalFilter.Filter);
            }
            return this.SortModels(models);
        }

        /// <summary>
        /// Orders models by the primary then the secondary sort column, in LastSortOrder's direction; a stable
        /// sort, so equal rows keep their given order.
        /// </summary>
        protected List<object> SortModels(IEnumerable<object> models)
        {
            var keys = new List<OLVColumn>();
            if (this.PrimarySortColumn != null)
            {
                keys.Add(this.PrimarySortColumn);
            }
            if (this.SecondarySortColumn != null && this.SecondarySortColumn != this.PrimarySortColumn)
            {
                keys.Add(this.SecondarySortColumn);
            }
            if (keys.Count == 0)
            {
                return models.ToList();
            }
            int direction = this.LastSortOrder == SortOrder.Descending ? -1 : 1;
            var rows = models.Select(m => new KeyValuePair<object, object[]>(m, keys.Select(k => k.GetValue(m)).ToArray()));
            return rows.OrderBy(r => r.Value, Comparer<object[]>.Create((a, b) =>
            {
                for (int i = 0; i < a.Length; i++)
                {
                    int result = CompareValues(a[i], b[i]);
                    if (result != 0)
                    {
                        return result * direction;
                    }
                }
                return 0;
            })).Select(r => r.Key).ToList();
        }

        protected static int CompareValues(object a, object b)
        {
            if (a == null || a == NullKey)
            {
                return b == null || b == NullKey ? 0 : -1;
            }
            if (b == null || b == NullKey)
            {
                return 1;
            }
            if (a.GetType() == b.GetType() && a is IComparable)
            {
                return ((IComparable)a).CompareTo(b);
            }
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        /// <summary>
        /// Recreates every row from the models, the shown columns, the sort, the filter and the grouping.
        /// </summary>
        protected internal void BuildList()
        {
            List<object> models = this.GetRowModels();
            var shown = base.Columns.Cast<ColumnHeader>().Select(c => c as OLVColumn).ToList();
            OLVColumn groupColumn = this.showGroups ? this.AlwaysGroupByColumn ?? this.PrimarySortColumn : null;
            this.BeginUpdate();
            try
            {
                base.Items.Clear();
                base.Groups.Clear();
                if (groupColumn == null)
                {
                    base.ShowGroups = false;
                    base.Items.AddRange(models.Select(m => (ListViewItem)this.MakeItem(m, shown)).ToArray());
                }
                else
                {
                    this.AddGroupedItems(models, shown, groupColumn);
                }
            }
            finally
            {
                this.EndUpdate();
            }
        }

        private void AddGroupedItems(List<object> models, List<OLVColumn> shown, OLVColumn groupColumn)
        {
            var groups = new List<OLVGroup>();
            var byKey = new Dictionary<object, OLVGroup>();
            foreach (object model in models)
            {
                object key = groupColumn.GetValue(model) ?? NullKey;
                OLVGroup group;
                if (!byKey.TryGetValue(key, out group))
                {
                    group = new OLVGroup(key == NullKey ? null : key, groupColumn.GetStringValue(model));
                    byKey.Add(key, group);
                    groups.Add(group);
                }
                group.Items.Add(this.MakeItem(model, shown));
            }
            int direction = groupColumn == this.PrimarySortColumn && this.LastSortOrder == SortOrder.Descending ? -1 : 1;
            groups = groups.OrderBy(g => g.Key, Comparer<object>.Create((a, b) => CompareValues(a, b) * direction)).ToList();

            if (this.AboutToCreateGroups != null)
            {
                this.AboutToCreateGroups(this, new CreateGroupsEventArgs(groups));
            }

            // ListView draws groups only with visual styles on; without them the header becomes a row of its own.
            // Neither Mono nor Windows draws group footers, so a footer is the group's closing row.
            bool drawnGroups = GroupsAreDrawn();
            base.ShowGroups = drawnGroups;
            var rows = new List<ListViewItem>();
            foreach (OLVGroup group in groups)
            {
                ListViewGroup listGroup = null;
                if (drawnGroups)
                {
                    listGroup = new ListViewGroup(group.Header);
                    base.Groups.Add(listGroup);
                }
                else
                {
                    rows.Add(this.MakeLabelRow(group.Header, FontStyle.Bold, null));
                }
                foreach (OLVListItem item in group.Items)
                {
                    item.Group = listGroup;
                    rows.Add(item);
                }
                if (!string.IsNullOrEmpty(group.Footer))
                {
                    rows.Add(this.MakeLabelRow(group.Footer, FontStyle.Italic, listGroup));
                }
            }
            base.Items.AddRange(rows.ToArray());
        }

        /// <summary>
        /// Whether the ListView draws its groups: Windows says so through RenderWithVisualStyles, while Mono answers
        /// false there and draws groups once Application.EnableVisualStyles has run, which it records internally.
        /// </summary>
        private static bool GroupsAreDrawn()
        {
            if (Application.RenderWithVisualStyles)
            {
                return true;
            }
            var monoFlag = typeof(Application).GetProperty("VisualStylesEnabled", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            return monoFlag != null && Type.GetType("Mono.Runtime") != null && (bool)monoFlag.GetValue(null, null);
        }

        /// <summary>
        /// A group header or footer line: a plain ListViewItem, so it has no model and cannot be selected or checked.
        /// </summary>
        private ListViewItem MakeLabelRow(string text, FontStyle style, ListViewGroup group)
        {
            var row = new ListViewItem(text ?? string.Empty, group);
            row.Font = new Font(this.Font, style);
            row.ForeColor = SystemColors.GrayText;
            return row;
        }

        private OLVListItem MakeItem(object model, List<OLVColumn> shown)
        {
            var item = new OLVListItem(model);
            for (int i = 0; i < shown.Count; i++)
            {
                string text = shown[i] == null ? string.Empty : shown[i].GetStringValue(model);
                if (i == 0)
                {
                    item.Text = text;
                }
                else
                {
                    item.SubItems.Add(text);
                }
            }
            // Cells carry their own font so a FormatCell handler can restyle one cell.
            item.UseItemStyleForSubItems = false;
            item.Font = this.Font;

            var rowArgs = new FormatRowEventArgs { ListView = this, Item = item, UseCellFormatEvents = this.UseCellFormatEvents };
            this.OnFormatRow(rowArgs);
            if (rowArgs.UseCellFormatEvents)
            {
                for (int i = 0; i < shown.Count; i++)
                {
                    var cellArgs = new FormatCellEventArgs { ListView = this, Item = item, UseCellFormatEvents = true, Column = shown[i], SubItem = item.SubItems[i] };
                    this.OnFormatCell(cellArgs);
                }
            }
            return item;
        }

        protected virtual void OnFormatRow(FormatRowEventArgs args)
        {
            if (this.FormatRow != null)
            {
                this.FormatRow(this, args);
            }
        }

        protected virtual void OnFormatCell(FormatCellEventArgs args)
        {
            if (this.FormatCell != null)
            {
                this.FormatCell(this, args);
            }
        }

        protected void SelectOnly(ListViewItem item)
        {
            foreach (ListViewItem selected in this.SelectedItems.Cast<ListViewItem>().ToList())
            {
                selected.Selected = false;
            }
            if (item != null && item.ListView == this)
            {
                item.Selected = true;
                item.Focused = true;
                item.EnsureVisible();
            }
        }

        /// <summary>
        /// A header click sorts on that column, or turns the sort round when it is already the sort column.
        /// </summary>
        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            OLVColumn column = e.Column >= 0 && e.Column < base.Columns.Count ? base.Columns[e.Column] as OLVColumn : null;
            if (column == null)
            {
                return;
            }
            if (column == this.PrimarySortColumn)
            {
                this.LastSortOrder = this.LastSortOrder == SortOrder.Descending ? SortOrder.Ascending : SortOrder.Descending;
            }
            else
            {
                this.PrimarySortColumn = column;
                this.LastSortOrder = SortOrder.Ascending;
            }
            this.BuildList();
        }

        /// <summary>
        /// Headers are drawn as usual; the sorted one gets an arrow when ShowSortIndicators is on.
        /// </summary>
        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            bool sorted = this.ShowSortIndicators && e.Header != null && e.Header == this.PrimarySortColumn;
            if (!sorted)
            {
                e.DrawDefault = true;
                base.OnDrawColumnHeader(e);
                return;
            }
            e.DrawBackground();
            Rectangle bounds = e.Bounds;
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            flags |= e.Header.TextAlign == HorizontalAlignment.Right ? TextFormatFlags.Right : e.Header.TextAlign == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
            TextRenderer.DrawText(e.Graphics, e.Header.Text, this.Font, new Rectangle(bounds.Left + 4, bounds.Top, Math.Max(0, bounds.Width - 20), bounds.Height), e.ForeColor, flags);
            int x = bounds.Right - 12;
            int y = bounds.Top + bounds.Height / 2;
            Point[] arrow = this.LastSortOrder != SortOrder.Descending
                ? new[] { new Point(x - 4, y + 2), new Point(x + 4, y + 2), new Point(x, y - 3) }
                : new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 3) };
            e.Graphics.FillPolygon(SystemBrushes.ControlDarkDark, arrow);
            base.OnDrawColumnHeader(e);
        }

        /// <summary>
        /// A group header or footer row is drawn across the whole width; model rows are drawn cell by cell.
        /// </summary>
        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            if (!(e.Item is OLVListItem))
            {
                Rectangle bounds = e.Bounds;
                using (var back = new SolidBrush(this.BackColor))
                {
                    e.Graphics.FillRectangle(back, bounds);
                }
                TextRenderer.DrawText(e.Graphics, e.Item.Text, e.Item.Font ?? this.Font, new Rectangle(bounds.Left + 4, bounds.Top, Math.Max(0, bounds.Width - 4), bounds.Height),
                    e.Item.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
            base.OnDrawItem(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = e.Item is OLVListItem;
            base.OnDrawSubItem(e);
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            if (ice.Index >= 0 && ice.Index < base.Items.Count && !(base.Items[ice.Index] is OLVListItem))
            {
                ice.NewValue = ice.CurrentValue;
            }
            base.OnItemCheck(ice);
        }

        protected override void OnItemSelectionChanged(ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected && !(e.Item is OLVListItem))
            {
                e.Item.Selected = false;
                return;
            }
            base.OnItemSelectionChanged(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            if (base.Items.Count > 0)
            {
                this.BuildList();
            }
        }
    }

    /// <summary>
    /// The shown columns of an ObjectListView, typed as OLVColumn.
    /// </summary>
    public class OLVColumnCollection : IEnumerable<OLVColumn>
    {
        private readonly ObjectListView owner;

        internal OLVColumnCollection(ObjectListView owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get
            {
                return this.owner.ShownColumns.Count;
            }
        }

        public OLVColumn this[int index]
        {
            get
            {
                return this.owner.ShownColumns[index] as OLVColumn;
            }
        }

        /// <summary>
        /// The column with this Name (case-insensitive), shown or hidden; null when there is none.
        /// </summary>
        public OLVColumn this[string key]
        {
            get
            {
                return this.Find(this, key) ?? this.Find(this.owner.AllColumns, key);
            }
        }

        public bool ContainsKey(string key)
        {
            return this[key] != null;
        }

        /// <summary>
        /// Shows the column at the end, and keeps it among AllColumns.
        /// </summary>
        public int Add(OLVColumn column)
        {
            if (!this.owner.AllColumns.Contains(column))
            {
                this.owner.AllColumns.Add(column);
            }
            int index = this.owner.ShownColumns.Add(column);
            if (this.owner.Items.Count > 0)
            {
                this.owner.BuildList();
            }
            return index;
        }

        /// <summary>
        /// Removes every column, shown or hidden, and the rows.
        /// </summary>
        public void Clear()
        {
            this.owner.Items.Clear();
            this.owner.ShownColumns.Clear();
            this.owner.AllColumns.Clear();
        }

        public IEnumerator<OLVColumn> GetEnumerator()
        {
            return this.owner.ShownColumns.OfType<OLVColumn>().ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        private OLVColumn Find(IEnumerable<OLVColumn> candidates, string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }
            return candidates.FirstOrDefault(c => c != null && string.Equals(c.Name, key, StringComparison.OrdinalIgnoreCase));
        }
    }
}
