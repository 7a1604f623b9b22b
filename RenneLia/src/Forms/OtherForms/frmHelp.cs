/*
 * Fills a three-column list once at load with fixed keys from a table, the enabled entry menus
 * read through SystemOperationsBAL, and one spoken command per WindowInstances name. AddItem
 * writes every row as group, key, description, which the Find box relies on when it reads
 * sub-items 1 and 2 to jump to the first match.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia.BAL.SystemBAL;
using RenneLia.Common;
using RenneLia.CommonEntities;

namespace RenneLia
{
    /// <summary>
    /// The help screen: the keys that work on every screen, the menus of the main entry menu with
    /// their short keys (SystemOperationsBAL.GetEntryMenu), and the spoken "open ..." command of
    /// every screen (WindowManager.WindowInstances), as BaseEntryForm builds them.
    /// </summary>
    public partial class frmHelp : BaseWindow
    {
        /// <summary>
        /// Each row is one key: column 0 is the key shown and column 1 what it does; GetLength(0)
        /// gives the row count, 11 here.
        /// </summary>
        static readonly string[,] CommonKeys =
        {
            { "F2", "Main menu / new entry for the field" },
            { "F3", "Search" },
            { "F4", "List" },
            { "F5", "Print" },
            { "F6", "Clear the entry" },
            { "F7", "Delete" },
            { "Enter", "Next field" },
            { "Esc", "Close the list, the message or the window" },
            { "Ctrl+M", "Global search (accounts, products)" },
            { "Ctrl+N", "Calculator" },
            { "Alt+Shift+D", "Copy the entry into a new one" }
        };

        public frmHelp()
        {
            InitializeComponent();
            DonotConfirmForClose = true;
        }

        private void frmHelp_Load(object sender, EventArgs e)
        {
            // Redrawing is held until EndUpdate at the end, so the list paints once after all rows
            // are added.
            listViewHelp.BeginUpdate();
            listViewHelp.Items.Clear();
            for (int index = 0; index < CommonKeys.GetLength(0); index++)
            {
                AddItem("Keys", CommonKeys[index, 0], CommonKeys[index, 1]);
            }

            // When reading the menus fails, one row with the error text replaces the menu rows,
            // and the voice rows below are still added.
            try
            {
                List<EntryMenuEntity> entryMenus = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetEntryMenu();
                foreach (EntryMenuEntity entryMenu in entryMenus)
                {
                    if (entryMenu.IsEnabled)
                    {
                        // A short key of zero, or a value with no Keys name, leaves the key column
                        // empty; otherwise the Keys name is shown, such as "F9" for Keys.F9.
                        AddItem("Menu", entryMenu.ShortKey != 0 && Enum.IsDefined(typeof(Keys), entryMenu.ShortKey) ? ((Keys)entryMenu.ShortKey).ToString() : string.Empty, entryMenu.MenuName);
                    }
                }
            }
            catch (Exception ex)
            {
                AddItem("Menu", string.Empty, "The menus could not be read: " + ex.Message);
            }

            // Underscores become spaces; a name without one, such as StateMaster, gives "open
            // StateMaster".
            foreach (string name in Enum.GetNames(typeof(WindowManager.WindowInstances)))
            {
                AddItem("Voice", string.Format("open {0}", name.Replace("_", " ")), name.Replace("_", " "));
            }
            listViewHelp.EndUpdate();
        }

        private void AddItem(string group, string key, string description)
        {
            var item = new ListViewItem(group);
            item.SubItems.Add(key);
            item.SubItems.Add(description);
            listViewHelp.Items.Add(item);
        }

        private void txtFind_TextChanged(object sender, EventArgs e)
        {
            // A box that is empty or holds only spaces selects nothing.
            string text = txtFind.Text.Trim();
            foreach (ListViewItem item in listViewHelp.Items)
            {
                // Key and description are joined with a space and searched ignoring case; the
                // group column is not searched. The loop stops at the first match, which is
                // selected and scrolled into view.
                if (text.Length > 0 && (item.SubItems[1].Text + " " + item.SubItems[2].Text).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    item.Selected = true;
                    item.EnsureVisible();
                    break;
                }
            }
        }
    }
}
