// Lists and tool strips of RenneLia.CoreControls.UserControls.
using System.Windows.Forms;

namespace RenneLia.CoreControls.UserControls
{
    public class CustomToolStripButton : ToolStripButton
    {
    }

    public class CustomToolStrip : ToolStrip
    {
    }

    public class ctlGistSearch : UserControl
    {
    }

    /// <summary>
    /// The lookup list a text box or grid cell drops down: one row per choice, the key in Tag.
    /// </summary>
    public class GistListViewWithActionBar : ListView
    {
        public const string EndOfListItem = "<End of List>";
        public const string LoadingListItem = "Loading...";
        public const string NewRecordListItem = "<New>";
        public const string NotApplicableListItem = "<Not Applicable>";
        private const string PressAKeyListItem = "Press a key to search...";

        public GistListViewWithActionBar()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            MultiSelect = false;
            HeaderStyle = ColumnHeaderStyle.Nonclickable;
            BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// The text box the list currently serves (set by ctlGistTextBox when it shows the list).
        /// </summary>
        internal RenneLia.CustomControls.ctlGistTextBox LookupOwner { get; set; }

        public ListView ListControl
        {
            get { return this; }
        }

        /// <summary>
        /// Shows a single "Loading..." row until the caller binds the real rows.
        /// </summary>
        public void AddLoadingItem()
        {
            AddSingleItem(LoadingListItem);
        }

        /// <summary>
        /// Shows a single hint row for lists that are filled from what the user types.
        /// </summary>
        public void AddPressAKeyItem()
        {
            AddSingleItem(PressAKeyListItem);
        }

        private void AddSingleItem(string text)
        {
            BeginUpdate();
            Items.Clear();
            if (Columns.Count == 0)
                Columns.Add(string.Empty, Width > 25 ? Width - 25 : 200);
            Items.Add(new ListViewItem(text) { Tag = null });
            EndUpdate();
        }
    }
}
