// Stands in for WeifenLuo.WinFormsUI.DockPanel, the container docked forms are shown in; it keeps
// the forms shown in it (Contents) until they close.
using System.Collections.Generic;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI
{
    public class DockPanel : Panel
    {
        public DockPanel()
        {
            Contents = new ContentCollection();
        }

        public ContentCollection Contents { get; }

        internal void Add(Content content)
        {
            Contents.Items.Add(content);
            Controls.Add(content);
        }

        internal void Remove(Content content)
        {
            Contents.Items.Remove(content);
            if (!content.IsDisposed && content.Parent == this)
            {
                Controls.Remove(content);
            }
        }
    }

    /// <summary>
    /// The forms shown in a DockPanel, in the order shown.
    /// </summary>
    public class ContentCollection
    {
        internal readonly List<Content> Items = new List<Content>();

        public bool Contains(Content content)
        {
            return Items.Contains(content);
        }
    }
}
