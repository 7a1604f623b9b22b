// Stands in for ObjectListView's OLVListItem and OLVGroup: a row that remembers its model object, and a
// group of rows whose Header and Footer a CreateGroups handler may rewrite before the groups are shown.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject)
        {
            this.RowObject = rowObject;
        }

        /// <summary>
        /// The model object this row shows.
        /// </summary>
        public object RowObject { get; private set; }

        /// <summary>
        /// The row's font; setting it restyles every cell of the row, as cells carry their own styles.
        /// </summary>
        public new Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                foreach (ListViewSubItem subItem in this.SubItems)
                {
                    subItem.Font = value;
                }
            }
        }
    }

    public class OLVGroup
    {
        public OLVGroup(object key, string header)
        {
            this.Key = key;
            this.Header = header;
            this.Items = new List<OLVListItem>();
        }

        /// <summary>
        /// The grouping column's value shared by the rows of this group.
        /// </summary>
        public object Key { get; private set; }

        public string Header { get; set; }

        /// <summary>
        /// Shown as a closing line under the group's rows.
        /// </summary>
        public string Footer { get; set; }

        public IList<OLVListItem> Items { get; private set; }
    }
}
