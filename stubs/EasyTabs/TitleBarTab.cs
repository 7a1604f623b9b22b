// Stands in for EasyTabs.TitleBarTab: one tab of a TitleBarTabs window, showing a form (Content)
// inside the window instead of on its own.
using System;
using System.Windows.Forms;

namespace EasyTabs
{
    public class TitleBarTab
    {
        Form content;
        bool showCloseButton = true;

        public TitleBarTab(TitleBarTabs parent)
        {
            Parent = parent;
        }

        internal TitleBarTabs Parent { get; }

        /// <summary>
        /// The form shown in the tab; it becomes a borderless child of the window while the tab
        /// is open.
        /// </summary>
        public Form Content
        {
            get
            {
                return content;
            }
            set
            {
                if (content == value)
                {
                    return;
                }
                if (content != null)
                {
                    content.TextChanged -= Content_TextChanged;
                }
                content = value;
                if (content != null)
                {
                    content.TextChanged += Content_TextChanged;
                }
                OnChanged();
            }
        }

        /// <summary>
        /// The tab's text: the content form's title.
        /// </summary>
        public string Caption
        {
            get { return content == null ? string.Empty : content.Text; }
        }

        public bool ShowCloseButton
        {
            get
            {
                return showCloseButton;
            }
            set
            {
                showCloseButton = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Raised when the caption, content or close button changes, so the strip can redraw.
        /// </summary>
        internal event EventHandler Changed;

        void Content_TextChanged(object sender, EventArgs e)
        {
            OnChanged();
        }

        void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
