// Smaller controls of the core library: the user-control base of app controls, the calculator,
// the prerequisites panel, the tab control, and the product list fillers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.Master.InventoryMasterEntities;

namespace RenneLia.CoreControls
{
    /// <summary>
    /// Adds nothing to UserControl.
    /// </summary>
    public class BaseUserControl : UserControl
    {
    }

    /// <summary>
    /// A line calculator: type an expression (12*3+4), Enter shows the result and keeps it in the
    /// list of earlier results.
    /// </summary>
    public class ctlCalculator : UserControl
    {
        private readonly System.Windows.Forms.TextBox txtExpression;
        private readonly ListBox lstHistory;

        public ctlCalculator()
        {
            txtExpression = new System.Windows.Forms.TextBox { Dock = DockStyle.Top, Font = new Font(FontFamily.GenericMonospace, 11F), TextAlign = HorizontalAlignment.Right };
            lstHistory = new ListBox { Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 10F) };
            Controls.Add(lstHistory);
            // The Fill list is added first, so the Top text box comes later in the collection, is
            // docked first, and the list fills only the space left.
            Controls.Add(txtExpression);
            txtExpression.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Enter)
                    return;
                // Stops the Enter from also being handled as a key press by the text box.
                e.SuppressKeyPress = true;
                try
                {
                    // DataTable.Compute evaluates the text as an expression. Commas become dots,
                    // so "1,5*2" reads as 1.5*2 = 3, and "12*3+4" gives 40.
                    object result = new DataTable { Locale = CultureInfo.InvariantCulture }.Compute(txtExpression.Text.Replace(',', '.'), null);
                    // The newest entry goes to the top, shown with up to eight decimals.
                    lstHistory.Items.Insert(0, string.Format(CultureInfo.InvariantCulture, "{0} = {1:0.########}", txtExpression.Text, Convert.ToDecimal(result)));
                    // The result replaces the expression so the next calculation can continue from
                    // it, for example 40 then "/8".
                    txtExpression.Text = Convert.ToDecimal(result).ToString("0.########", CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    // Any failure to parse, evaluate or convert the result to decimal is logged as
                    // "= ?", and the text is kept so it can be corrected.
                    lstHistory.Items.Insert(0, txtExpression.Text + " = ?");
                }
                // Selecting the text lets the next typing replace it.
                txtExpression.SelectAll();
            };
        }

        public void SetFocus()
        {
            txtExpression.Focus();
            txtExpression.SelectAll();
        }
    }
}

namespace RenneLia.CoreControls.OtherControls
{
    /// <summary>
    /// Tells whether the SQL Server Compact 4.0 provider the program needs is there.
    /// </summary>
    public class ctlInstallPrerequisites : UserControl
    {
        private readonly NormalLabel lblStatus;

        public ctlInstallPrerequisites()
        {
            lblStatus = new NormalLabel { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
            Controls.Add(lblStatus);
        }

        public bool IsSqlCEV40Installed()
        {
            // The type is looked up by assembly name alone. With false as its second argument,
            // Type.GetType returns null instead of throwing when the type cannot be loaded.
            bool installed = Type.GetType("System.Data.SqlServerCe.SqlCeConnection, System.Data.SqlServerCe", false) != null;
            // Also updates the status label as a side effect, which AutoInstallSqlServerCompact
            // relies on.
            lblStatus.Text = installed ? "SQL Server Compact 4.0: installed." : "SQL Server Compact 4.0: not installed.";
            return installed;
        }

        /// <summary>
        /// No installer is shipped with the program: this checks again and says what to do.
        /// </summary>
        public void AutoInstallSqlServerCompact()
        {
            // When the provider is found, the "installed" text from the check stays.
            if (!IsSqlCEV40Installed())
                lblStatus.Text = "SQL Server Compact 4.0 can not be installed from here. Install it (System.Data.SqlServerCe) beside the program and restart.";
        }
    }
}

namespace RenneLia.CoreControls.ContainerControls
{
    public class ctlBaseTabControl : TabControl
    {
    }
}

namespace RenneLia.CoreControls.BindItems
{
    /// <summary>
    /// Fills a product lookup list: name (key in Tag), with stock and unit columns when asked.
    /// The flags: a "&lt;New&gt;" row, an "&lt;End of List&gt;" row, the stock columns.
    /// </summary>
    public static class BindListItems
    {
        /// <summary>
        /// The detail columns here are Alias and Unit. Sales and purchase lists below use Stock and
        /// Unit instead.
        /// </summary>
        public static void BindProduct(GistListViewWithActionBar listView, ReadOnlyCollection<ProductEntity> products, bool withNewRecord, bool withEndOfList, bool withDetails)
        {
            Fill(listView, products, p => p.ProductId, p => p.ProductName, p => new[] { p.Alias ?? string.Empty, p.SalesUnitName ?? string.Empty }, new[] { "Alias", "Unit" }, withNewRecord, withEndOfList, withDetails);
        }

        public static void BindProductForSalesList(GistListViewWithActionBar listView, List<ProductSqlHelperEntity> products, bool withNewRecord, bool withEndOfList, bool withDetails)
        {
            BindSqlHelperProducts(listView, products, withNewRecord, withEndOfList, withDetails);
        }

        public static void BindProductForPurchaseList(GistListViewWithActionBar listView, List<ProductSqlHelperEntity> products, bool withNewRecord, bool withEndOfList, bool withDetails)
        {
            BindSqlHelperProducts(listView, products, withNewRecord, withEndOfList, withDetails);
        }

        private static void BindSqlHelperProducts(GistListViewWithActionBar listView, List<ProductSqlHelperEntity> products, bool withNewRecord, bool withEndOfList, bool withDetails)
        {
            // Stock is shown with up to three decimals in the current culture, so 12.5 shows as
            // "12.5".
            Fill(listView, products, p => p.ProductId, p => p.ProductName, p => new[] { p.BalanceStock.ToString("0.###"), p.UnitName ?? string.Empty }, new[] { "Stock", "Unit" }, withNewRecord, withEndOfList, withDetails);
        }

        /// <summary>
        /// Rebuilds columns and rows from scratch on every call, so a change of withDetails between
        /// calls takes effect. The id selector fills each row's Tag and details fills its subitems.
        /// </summary>
        private static void Fill<T>(GistListViewWithActionBar listView, IEnumerable<T> products, Func<T, object> id, Func<T, string> name, Func<T, string[]> details, string[] detailHeaders, bool withNewRecord, bool withEndOfList, bool withDetails)
        {
            // Stops repainting until EndUpdate while the list is rebuilt.
            listView.BeginUpdate();
            listView.Items.Clear();
            listView.Columns.Clear();
            int detailWidth = withDetails ? 90 : 0;
            // The product column gets what the detail columns leave, less 25 px, and at least 120.
            // A 400 px list with two details gives 400-180-25 = 195.
            listView.Columns.Add("Product", Math.Max(120, listView.Width - detailWidth * detailHeaders.Length - 25));
            if (withDetails)
                foreach (string header in detailHeaders)
                    listView.Columns.Add(header, detailWidth, header == "Stock" ? HorizontalAlignment.Right : HorizontalAlignment.Left);
            // The marker rows are added before the products: the end-of-list row first, then the
            // new-record row.
            if (withEndOfList)
                listView.Items.Add(new ListViewItem(GistListViewWithActionBar.EndOfListItem));
            if (withNewRecord)
                listView.Items.Add(new ListViewItem(GistListViewWithActionBar.NewRecordListItem));
            if (products != null)
            {
                foreach (T product in products)
                {
                    // Tag carries the product key that callers read from the row, and a null name
                    // shows as empty text.
                    ListViewItem item = new ListViewItem(name(product) ?? string.Empty) { Tag = id(product) };
                    if (withDetails)
                        item.SubItems.AddRange(details(product));
                    listView.Items.Add(item);
                }
            }
            listView.EndUpdate();
        }
    }
}
