// A side list to pick a product, a product group or a debtor/creditor for a product report; typing
// narrows the list, Enter or a double click picks (Esc gives up).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CustomControls;

namespace RenneLia.Controls
{
    public class ctlSelectList : UserControl
    {
        /// <summary>
        /// Chooses both the column title and which source LoadItems reads.
        /// </summary>
        public enum TypeOfListEnum { Product, ProductGroup, DebtorsCreditors }

        private readonly System.Windows.Forms.TextBox txtFilter;
        private readonly ListView listItems;
        /// <summary>
        /// Every loaded item, kept apart from the ListView so Filter can rebuild the visible list
        /// on each keystroke. Items.Clear detaches these same objects before they are added again.
        /// </summary>
        private List<ListViewItem> allItems = new List<ListViewItem>();

        /// <summary>
        /// Raised for a pick and also for Esc. On Esc the args are created empty, which lets a
        /// handler tell giving up from choosing.
        /// </summary>
        public event EventHandler<ListviewDoubleClickEventArgs> OnDoubleClick;

        public ctlSelectList(TypeOfListEnum typeOfList)
        {
            BorderStyle = BorderStyle.FixedSingle;
            txtFilter = new System.Windows.Forms.TextBox { Dock = DockStyle.Top };
            listItems = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false, HeaderStyle = ColumnHeaderStyle.Nonclickable };
            // DebtorsCreditors gives "Account", ProductGroup gives "Product Group", and anything
            // else gives "Product".
            listItems.Columns.Add(typeOfList == TypeOfListEnum.DebtorsCreditors ? "Account" : typeOfList == TypeOfListEnum.ProductGroup ? "Product Group" : "Product", 300);
            // The list is added first so it fills, and the filter box docks above it.
            Controls.Add(listItems);
            Controls.Add(txtFilter);
            txtFilter.TextChanged += (s, e) => Filter();
            // One handler serves both controls, so Enter and Esc work wherever the focus is.
            txtFilter.KeyDown += List_KeyDown;
            listItems.KeyDown += List_KeyDown;
            listItems.DoubleClick += (s, e) => Choose();
            LoadItems(typeOfList);
        }

        public void SetFocus()
        {
            txtFilter.Focus();
        }

        private void LoadItems(TypeOfListEnum typeOfList)
        {
            // Tag carries the id, which Choose hands back in the event.
            if (typeOfList == TypeOfListEnum.Product)
                allItems = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetActiveProducts()
                    .Select(p => new ListViewItem(p.ProductName) { Tag = p.ProductId }).ToList();
            else if (typeOfList == TypeOfListEnum.ProductGroup)
                allItems = new ProductGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List()
                    .Select(g => new ListViewItem(g.GroupName) { Tag = g.GroupId }).ToList();
            else
                allItems = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetDebtorsCreditorsAccounts()
                    .Select(a => new ListViewItem(a.AccountName) { Tag = a.AccountId }).ToList();
            // The filter text starts empty, so every item is shown.
            Filter();
        }

        private void Filter()
        {
            string text = txtFilter.Text.Trim();
            listItems.BeginUpdate();
            listItems.Items.Clear();
            // Empty text matches all items; otherwise it is a case-insensitive substring match
            // anywhere. "gro" matches both "Grocery" and "Agro Seeds".
            listItems.Items.AddRange(allItems.Where(i => text.Length == 0 || i.Text.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0).ToArray());
            // The first match is selected so Enter right after typing picks it. With no match
            // nothing is selected and Choose raises nothing.
            if (listItems.Items.Count > 0)
                listItems.Items[0].Selected = true;
            listItems.EndUpdate();
        }

        private void List_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                Choose();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                OnDoubleClick?.Invoke(this, new ListviewDoubleClickEventArgs());
            }
            else if (sender == txtFilter && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && listItems.Items.Count > 0)
            {
                // Up and Down in the filter box move the list's selection while focus stays in the
                // box. The index is clamped to 0..Count-1: with 3 items, Down at 2 stays at 2, and
                // Up with nothing selected gives max(0, -1) = 0.
                int index = listItems.SelectedIndices.Count > 0 ? listItems.SelectedIndices[0] : 0;
                index = Math.Max(0, Math.Min(listItems.Items.Count - 1, index + (e.KeyCode == Keys.Down ? 1 : -1)));
                listItems.Items[index].Selected = true;
                listItems.Items[index].EnsureVisible();
                e.Handled = true;
            }
        }

        private void Choose()
        {
            if (listItems.SelectedItems.Count > 0)
                OnDoubleClick?.Invoke(this, new ListviewDoubleClickEventArgs { SelectedItem = listItems.SelectedItems[0], Tag = listItems.SelectedItems[0].Tag });
        }
    }
}
