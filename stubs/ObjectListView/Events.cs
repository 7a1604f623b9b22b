// Stands in for ObjectListView's FormatRow/FormatCell/CreateGroups event arguments. FormatCellEventArgs
// derives from FormatRowEventArgs, because callers read ((FormatRowEventArgs)e).Model.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class FormatRowEventArgs : EventArgs
    {
        public ObjectListView ListView { get; internal set; }

        public OLVListItem Item { get; internal set; }

        public object Model
        {
            get
            {
                return this.Item == null ? null : this.Item.RowObject;
            }
        }

        /// <summary>
        /// Set true by a FormatRow handler to have FormatCell raised for each cell of the row.
        /// </summary>
        public bool UseCellFormatEvents { get; set; }
    }

    public class FormatCellEventArgs : FormatRowEventArgs
    {
        public OLVColumn Column { get; internal set; }

        public ListViewItem.ListViewSubItem SubItem { get; internal set; }
    }

    public class CreateGroupsEventArgs : EventArgs
    {
        public CreateGroupsEventArgs(IList<OLVGroup> groups)
        {
            this.Groups = groups;
        }

        public IList<OLVGroup> Groups { get; private set; }
    }
}
