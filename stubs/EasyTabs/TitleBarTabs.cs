// Stands in for EasyTabs.TitleBarTabs, the application window that holds one tab per open form:
// here a Form with a tab strip above a panel, each tab's form shown in the panel as a
// non-top-level child.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace EasyTabs
{
    public class TitleBarTabs : Form
    {
        readonly ToolStrip tabStrip;
        readonly Panel contentPanel;
        readonly Dictionary<TitleBarTab, TabButtons> buttons = new Dictionary<TitleBarTab, TabButtons>();
        readonly Dictionary<Form, TitleBarTab> hostedForms = new Dictionary<Form, TitleBarTab>();
        TitleBarTab selectedTab;
        bool shown;

        public TitleBarTabs()
        {
            contentPanel = new Panel();
            contentPanel.Dock = DockStyle.Fill;

            tabStrip = new ToolStrip();
            tabStrip.Dock = DockStyle.Top;
            tabStrip.GripStyle = ToolStripGripStyle.Hidden;
            tabStrip.CanOverflow = true;

            Controls.Add(contentPanel);
            Controls.Add(tabStrip);

            Tabs = new TitleBarTabCollection(this);
        }

        /// <summary>
        /// The open tabs, in strip order. Adding a tab shows its form in the window; removing it
        /// takes the form out again.
        /// </summary>
        public TitleBarTabCollection Tabs { get; }

        /// <summary>
        /// The tab whose form is shown. Setting a tab that is not in Tabs does nothing.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TitleBarTab SelectedTab
        {
            get
            {
                return selectedTab;
            }
            set
            {
                if (value == null || !Tabs.Contains(value))
                {
                    return;
                }
                Select(value);
            }
        }

        void Select(TitleBarTab tab)
        {
            TitleBarTab previous = selectedTab;
            selectedTab = tab;

            foreach (KeyValuePair<TitleBarTab, TabButtons> pair in buttons)
            {
                pair.Value.Caption.Checked = pair.Key == tab;
            }
            if (previous != null && previous != tab && IsLive(previous.Content))
            {
                previous.Content.Visible = false;
            }
            if (tab != null && IsLive(tab.Content))
            {
                tab.Content.Visible = true;
                if (selectedTab != tab)
                {
                    // Another tab was selected while this one was opening (from its Load): that
                    // one is shown, as the strip marks it.
                    if (IsLive(tab.Content))
                    {
                        tab.Content.Visible = false;
                    }
                    return;
                }
                tab.Content.BringToFront();
                tab.Content.Focus();
                if (previous != tab && shown)
                {
                    RaiseEnter(tab.Content);
                }
            }
        }

        /// <summary>
        /// The form shown in a tab gets its Enter event, as a form does when the focus moves into
        /// it: when its tab is selected in the shown window, or when the window is first shown.
        /// </summary>
        static void RaiseEnter(Form form)
        {
            typeof(Control).GetMethod("OnEnter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { EventArgs.Empty });
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            shown = true;
            if (selectedTab != null && IsLive(selectedTab.Content))
            {
                RaiseEnter(selectedTab.Content);
            }
        }

        static bool IsLive(Form form)
        {
            return form != null && !form.IsDisposed;
        }

        internal void TabAdded(TitleBarTab tab)
        {
            TabButtons tabButtons = new TabButtons();
            tabButtons.Caption = new ToolStripButton();
            tabButtons.Caption.Click += delegate { SelectedTab = tab; };
            tabButtons.Close = new ToolStripButton("\u00D7");
            tabButtons.Close.ToolTipText = "Close";
            tabButtons.Close.Click += delegate { CloseTab(tab); };
            buttons[tab] = tabButtons;
            tabStrip.Items.Add(tabButtons.Caption);
            tabStrip.Items.Add(tabButtons.Close);

            tab.Changed += Tab_Changed;
            Attach(tab);
            UpdateButtons(tab);

            if (selectedTab == null)
            {
                Select(tab);
            }
        }

        internal void TabRemoved(TitleBarTab tab, int index)
        {
            tab.Changed -= Tab_Changed;
            TabButtons tabButtons;
            if (buttons.TryGetValue(tab, out tabButtons))
            {
                tabStrip.Items.Remove(tabButtons.Caption);
                tabStrip.Items.Remove(tabButtons.Close);
                tabButtons.Caption.Dispose();
                tabButtons.Close.Dispose();
                buttons.Remove(tab);
            }
            Detach(tab, tab.Content);

            if (selectedTab == tab)
            {
                selectedTab = null;
                if (Tabs.Count > 0)
                {
                    Select(Tabs[Math.Min(Math.Max(index - 1, 0), Tabs.Count - 1)]);
                }
            }
        }

        void Tab_Changed(object sender, EventArgs e)
        {
            TitleBarTab tab = (TitleBarTab)sender;
            Attach(tab);
            UpdateButtons(tab);
        }

        void UpdateButtons(TitleBarTab tab)
        {
            TabButtons tabButtons;
            if (buttons.TryGetValue(tab, out tabButtons))
            {
                tabButtons.Caption.Text = string.IsNullOrEmpty(tab.Caption) ? "(untitled)" : tab.Caption;
                tabButtons.Close.Visible = tab.ShowCloseButton;
            }
        }

        /// <summary>
        /// Puts the tab's form into the content panel, hidden until the tab is selected. A form
        /// replaced by another is taken out first.
        /// </summary>
        void Attach(TitleBarTab tab)
        {
            foreach (KeyValuePair<Form, TitleBarTab> pair in new List<KeyValuePair<Form, TitleBarTab>>(hostedForms))
            {
                if (pair.Value == tab && pair.Key != tab.Content)
                {
                    Detach(tab, pair.Key);
                }
            }

            Form form = tab.Content;
            if (!IsLive(form) || form.Parent == contentPanel)
            {
                return;
            }
            hostedForms[form] = tab;
            form.Visible = false;
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.WindowState = FormWindowState.Normal;
            form.Dock = DockStyle.Fill;
            form.FormClosed += Content_FormClosed;
            contentPanel.Controls.Add(form);
            if (selectedTab == tab)
            {
                Select(tab);
            }
        }

        void Detach(TitleBarTab tab, Form form)
        {
            if (form == null)
            {
                return;
            }
            form.FormClosed -= Content_FormClosed;
            hostedForms.Remove(form);
            if (!form.IsDisposed && form.Parent == contentPanel)
            {
                form.Visible = false;
                contentPanel.Controls.Remove(form);
            }
        }

        void Content_FormClosed(object sender, FormClosedEventArgs e)
        {
            TitleBarTab tab;
            if (hostedForms.TryGetValue((Form)sender, out tab) && Tabs.Contains(tab))
            {
                Tabs.Remove(tab);
            }
        }

        /// <summary>
        /// Closes the tab's form; the tab goes when the form has closed. A form that cancels its
        /// closing keeps its tab.
        /// </summary>
        void CloseTab(TitleBarTab tab)
        {
            Form form = tab.Content;
            if (IsLive(form))
            {
                form.Close();
                if (!form.IsDisposed && hostedForms.ContainsKey(form))
                {
                    // The form refused to close (FormClosing was cancelled).
                    return;
                }
            }
            if (Tabs.Contains(tab))
            {
                Tabs.Remove(tab);
            }
        }

        /// <summary>
        /// Closing the window closes every tab's form first; if one refuses, the window stays.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel)
            {
                return;
            }
            foreach (TitleBarTab tab in new List<TitleBarTab>(Tabs))
            {
                CloseTab(tab);
            }
            if (Tabs.Count > 0)
            {
                e.Cancel = true;
            }
        }

        sealed class TabButtons
        {
            public ToolStripButton Caption;
            public ToolStripButton Close;
        }
    }

    /// <summary>
    /// The tabs of a TitleBarTabs window; the window follows every add and remove.
    /// </summary>
    public class TitleBarTabCollection : Collection<TitleBarTab>
    {
        readonly TitleBarTabs owner;

        internal TitleBarTabCollection(TitleBarTabs owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, TitleBarTab item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }
            base.InsertItem(index, item);
            owner.TabAdded(item);
        }

        protected override void RemoveItem(int index)
        {
            TitleBarTab item = this[index];
            base.RemoveItem(index);
            owner.TabRemoved(item, index);
        }

        protected override void SetItem(int index, TitleBarTab item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            while (Count > 0)
            {
                RemoveItem(Count - 1);
            }
        }
    }
}
