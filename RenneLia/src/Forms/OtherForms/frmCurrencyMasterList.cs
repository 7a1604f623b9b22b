/*
 * Lists the currencies in three columns and rebuilds the list each time the form is entered. Every
 * row keeps the currency id as a short in its Tag. Enter and double click pass that id to
 * frmCurrencyMaster.LoadCurrency. Delete passes it to the BAL and rebuilds the list on success.
 * Only the first selected row is ever used.
 */
using System;
using System.Windows.Forms;
using RenneLia.BAL.SystemBAL;
using RenneLia.BaseDialogs;
using RenneLia.Common;
using RenneLia.CommonEntities;

namespace RenneLia.Forms.OtherForms
{
    /// <summary>
    /// List of the currencies (WindowInstances.CurrencyMasterList). Enter or a double click opens
    /// the currency in frmCurrencyMaster; Delete removes it through CurrencyMasterBAL.
    /// </summary>
    public partial class frmCurrencyMasterList : BaseListReportForm
    {
        /// <summary>
        /// Built with the global user, business and year ids.
        /// </summary>
        private readonly CurrencyMasterBAL currencyMasterBAL;

        public frmCurrencyMasterList()
            : base(false)
        {
            InitializeComponent();
            CanPrint = false;
            currencyMasterBAL = new CurrencyMasterBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // Lets a click on any column select the whole row.
            ListViewObject.FullRowSelect = true;
            ListViewObject.DoubleClick += new EventHandler(ListViewObject_DoubleClick);
            ListViewObject.KeyDown += new KeyEventHandler(ListViewObject_KeyDown);
        }

        private void BindCurrencyList()
        {
            ListViewObject.Items.Clear();
            // Columns are recreated on every bind with widths taken from the form's current width:
            // a form 1200 wide gives 400, 200 and 400.
            ListViewObject.Columns.Clear();
            ListViewObject.Columns.Add(new ColumnHeader { Text = "Currency", Name = "CurrencyName", Width = this.Width / 3 });
            ListViewObject.Columns.Add(new ColumnHeader { Text = "Short Name", Name = "ShortName", Width = this.Width / 6 });
            ListViewObject.Columns.Add(new ColumnHeader { Text = "Loose Currency", Name = "LooseCurrencyName", Width = this.Width / 3 });
            foreach (CurrencyEntity currency in currencyMasterBAL.GetCurrencies())
            {
                // The handlers unbox this Tag as short.
                ListViewItem item = new ListViewItem(currency.CurrencyName) { Tag = currency.CurrencyId };
                item.SubItems.Add(currency.ShortName);
                item.SubItems.Add(currency.LooseCurrencyName);
                ListViewObject.Items.Add(item);
            }
            // Selecting the first row and focusing the list lets Enter or Delete act at once.
            if (ListViewObject.Items.Count > 0)
                ListViewObject.Items[0].Selected = true;
            ListViewObject.Focus();
        }

        private void ListViewObject_DoubleClick(object sender, EventArgs e)
        {
            // Does nothing with no row selected.
            if (ListViewObject.SelectedItems.Count == 0)
                return;
            var form = (frmCurrencyMaster)WindowManager.OpenWindow(WindowManager.WindowInstances.CurrencyMaster, true);
            form.LoadCurrency((short)ListViewObject.SelectedItems[0].Tag);
        }

        private void ListViewObject_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return goes through the same path as a double click.
                ListViewObject_DoubleClick(sender, e);
            }
            else if (e.KeyCode == Keys.Delete && ListViewObject.SelectedItems.Count > 0)
            {
                // A false result leaves the list as it was and shows the in-use message; success
                // rebinds it.
                if (currencyMasterBAL.DeleteCurrency((short)ListViewObject.SelectedItems[0].Tag))
                    BindCurrencyList();
                else
                    ShowMessage(ListViewObject, "Currency", "The currency is in use and cannot be deleted.", MessageBoxIcon.Error);
            }
        }

        private void frmCurrencyMasterList_Enter(object sender, EventArgs e)
        {
            // Reloaded on every enter so currencies added in the master form show up.
            BindCurrencyList();
        }

        private void frmCurrencyMasterList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports this window instance closed to WindowManager.
            WindowManager.WindowClosed(WindowManager.WindowInstances.CurrencyMasterList);
        }
    }
}
