/*
 * Shows a two-pane stock report: the upper list holds one row per product with its group,
 * category, manufacturer, balance quantity and units, and the lower list holds the batch-level
 * rows of whichever product is selected. On Load the column headers are built first, then a
 * BackgroundWorker fetches the summarised stock off the UI thread into lstProductStock, and its
 * completion handler fills the upper list on the UI thread and loads the details of the first row.
 * Click, selection and arrow-key handlers reload the lower list synchronously. Double-click or
 * Enter opens the product ledger or the product edit window, and F5 exports the upper list to a
 * report preview.
 */
namespace RenneLia.ReportForms.ProductReports
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;


    using RenneLia;
    using RenneLia.BAL;
    using RenneLia.BAL.Master.ProductBAL;
    using RenneLia.BAL.Reports;
    using RenneLia.Common;
    using RenneLia.Common.Settings;
    using RenneLia.CoreControls.BaseDialogs;
    using RenneLia.EventArguments;
    using RenneLia.Master.InventoryMasterEntities;
    using RenneLia.Reports.Entities;

    using RenneLia.InventoryForms;
    using Hosp.Reports;

    /// <summary>
    /// Summarised view of current product stock
    /// </summary>
    public partial class frmProductStockSummary : BaseReportForm
    {
        #region Fields

        /// <summary>
        /// To hold the listview item of the selected product for display
        /// </summary>
        private ListViewItem selectedProductItem;

        /// <summary>
        /// Product edit window opened from the detail list; it is kept so that its
        /// FormClosedCompleted event can refresh the product row that was edited.
        /// </summary>
        private frmProduct productForm;

        /// <summary>
        /// To hold the product stock.
        /// </summary>
        private ReadOnlyCollection<ProductStockCustomEntity> lstProductStock;

        /// <summary>
        /// Loads the product stock in the background.
        /// </summary>
        private BackgroundWorker productBackgroundWorker;

        #endregion

        #region Construction

        /// <summary>
        /// Default constructor
        /// </summary>
        public frmProductStockSummary()
        {
            // The designer controls must exist before the worker is wired and before the progress
            // bar is touched below.
            InitializeComponent();

            // DoWork runs on a thread-pool thread, and RunWorkerCompleted is raised back on the UI
            // thread, so only the completion handler may touch the list views.
            productBackgroundWorker = new BackgroundWorker();
            productBackgroundWorker.DoWork += productBackgroundWorker_DoWork;
            productBackgroundWorker.RunWorkerCompleted += productBackgroundWorker_RunWorkerCompleted;

            normalProgressBar1.Visible = true;
        }

        #endregion

        #region Intialisation

        /// <summary>
        /// To add collumn header on load
        /// </summary>
        private void AddListColumns()
        {
            // Each Tag holds an integer that Print parses as that column's report width, so every
            // column added here needs a numeric Tag. Columns are positional: the sub-items added
            // in productBackgroundWorker_RunWorkerCompleted and the indices used in
            // productForm_FormClosedCompleted rely on this order.
            listViewProduct.Columns.Add(new ColumnHeader
                                            {
                                                        Name = "ProductName", Text = "Product Name", Width = Width / 3,
                                                        Tag = 6
                                            });
            listViewProduct.Columns.Add(new ColumnHeader
                                            {
                                                        Name = "UnderGroup", Text = "Under Group", Width = 200, Tag = 3
                                            });
            listViewProduct.Columns.Add(new ColumnHeader
                                            {
                                                        Name = "UnderCategory", Text = "Under Category", Width = 200, Tag = 3
                                            });
            listViewProduct.Columns.Add(new ColumnHeader
                                            {
                                                        Name = "Manufacturer", Text = "Manufacturer", Width = 200, Tag = 3
                                            });
            // Right alignment here also makes Print mark this column as right-aligned in the
            // report.
            listViewProduct.Columns.Add(new ColumnHeader
                                            {
                                                        Name = "BalanceStock", Text = "Balance Stock", Width = 100,
                                                        Tag = 3, TextAlign = HorizontalAlignment.Right
                                            });
            listViewProduct.Columns.Add(new ColumnHeader
                                            {
                                                        Name = "PUnit", Text = "P.Unit", Width = 75, Tag = 3
                                            });
            listViewProduct.Columns.Add(new ColumnHeader
                                            {
                                                        Name = "SUnit", Text = "S.Unit", Width = 75, Tag = 3
                                            });

            // The width follows the form's current Width, so a form 1260 pixels wide gives a
            // 420-pixel column.
            listviewDetail.Columns.Add("Product Details", Width / 3);
            // Every condition and its order here must match LoadOpeningStock, which adds sub-items
            // under the same settings; otherwise values land under the wrong headers. Expiry date
            // is only shown when batches are allowed.
            if (SettingVariables.Product.IsBatchAllowed)
            {
                listviewDetail.Columns.Add(SettingVariables.Product.BatchCaption, 100);
                if (SettingVariables.Product.IsExpiryDateAllowed)
                    listviewDetail.Columns.Add("Exp. Date", 100);
            }

            if (SettingVariables.Product.ShowMfd)
                listviewDetail.Columns.Add("Mfg. Date", 100);

            if (SettingVariables.Product.IsColorAllowed)
                listviewDetail.Columns.Add("Color", 100);
            if (SettingVariables.Product.IsSizeAllowed)
                listviewDetail.Columns.Add("Size", 100);

            if (SettingVariables.Product.IsDealAllowed)
                listviewDetail.Columns.Add("Deal", 100);

            listviewDetail.Columns.Add("Pur. Rate", 100, HorizontalAlignment.Right);
            listviewDetail.Columns.Add("Sales Rate", 100, HorizontalAlignment.Right);

            if (SettingVariables.Business.ShowMRP)
                listviewDetail.Columns.Add("MRP", 100, HorizontalAlignment.Right);
        }

        /// <summary>
        /// Worker method to load the Product
        /// </summary>
        private void LoadProduct()
        {
            // RunWorkerAsync throws InvalidOperationException if the worker is already running, so
            // a second request during a load is ignored.
            if (!productBackgroundWorker.IsBusy)
            {
                normalProgressBar1.Visible = true;
                productBackgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// on completion of the product background work loads the product masters to the form
        /// </summary>
        /// <param name="e">
        /// The RunWorkerCompletedEventArgs.
        /// </param>
        private void productBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The bar is set to 50 when results arrive and to 100 just before it is hidden; the
            // value 10 is set in the Load handler.
            normalProgressBar1.Value = 50;
            // lstProductStock is only assigned when DoWork succeeds; if the query throws, it keeps
            // its earlier value, which is null on the first load, and the list stays empty.
            if (lstProductStock != null)
            {
                ListViewItem item;

                foreach (ProductStockCustomEntity productItem in lstProductStock)
                {
                    item = new ListViewItem();
                    // The product id is kept as the row Tag; every handler that needs the id reads
                    // it back by parsing the Tag's string form as a Guid.
                    item.Tag = productItem.ProductId;
                    item.Text = productItem.ProductName;
                    item.SubItems.Add(productItem.ProductGroupName);
                    item.SubItems.Add(productItem.ProductCategoryName);
                    item.SubItems.Add(productItem.ProductManufacturerName);
                    // The sub-item order follows the headers from AddListColumns: group, category,
                    // manufacturer, balance, purchase unit, sales unit.
                    item.SubItems.Add(productItem.BalanceQuantity.ToString());
                    item.SubItems.Add(productItem.PurUnitName);
                    item.SubItems.Add(productItem.SalesUnitName);
                    listViewProduct.Items.Add(item);
                }

                if (listViewProduct.Items.Count > 0)
                {
                    // Selecting the first row raises SelectedIndexChanged, whose handler also
                    // loads that row's details through listViewProduct_Click.
                    listViewProduct.Items[0].Selected = true;
                    listViewProduct.Items[0].EnsureVisible();
                    var productId = Guid.Parse(Convert.ToString(listViewProduct.SelectedItems[0].Tag));
                    LoadOpeningStock(productId);
                }
            }
            normalProgressBar1.Value = 100;
            normalProgressBar1.Visible = false;
        }

        /// <summary>
        /// Loads the summarised product stock in the background thread.
        /// </summary>
        private void productBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {

            // Only the field is written here, on the worker thread; the UI reads it in the
            // completion handler, after DoWork has finished.
            lstProductStock =
                new ProductReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).
                    GetSummarisedProductStock();
        }

        private void frmProductStockSummary_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Notifies the window manager that this report's window has closed.
            clsWindowManager.WindowClosed(clsWindowManager.WindowInstances.Product_Stock_Summary);
        }

        /// <summary>
        /// To load the form controls on start up calls the add header columns and loadproduct methods
        /// </summary>
        private void frmProductStockSummary_Load(object sender, EventArgs e)
        {
            // Columns must be added before LoadProduct, because the completion handler adds
            // sub-items that line up with them.
            normalProgressBar1.Value = 10;
            AddListColumns();
            LoadProduct();
        }

        /// <summary>
        /// Rebuilds the detail list for one product with a synchronous query on the UI thread. The
        /// list is cleared first so that rows of the previously selected product never remain, even
        /// when the query returns null.
        /// </summary>
        private void LoadOpeningStock(Guid productId)
        {
            listviewDetail.Items.Clear();
            ReadOnlyCollection<ProductBatchStockCustomEntity> lstProductBatchStock =
                new ProductReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).
                    GetProductBatchList(productId);

            if (lstProductBatchStock != null)
            {
                ListViewItem item;

                foreach (ProductBatchStockCustomEntity openingStockItem in lstProductBatchStock)
                {
                    item = new ListViewItem();
                    // The tag holds the batch line id; the double-click handler on this list does
                    // not read it and takes the product from the upper list instead.
                    item.Tag = openingStockItem.BatchLineItemId;
                    item.Text = openingStockItem.ProductName;
                    if (SettingVariables.Product.IsBatchAllowed)
                    {
                        item.SubItems.Add(openingStockItem.BatchNumber);
                        // Dates are formatted as a two-digit month and year, and a missing date
                        // gives an empty cell so that the following columns keep their positions.
                        if (SettingVariables.Product.IsExpiryDateAllowed)
                            item.SubItems.Add(openingStockItem.ExpDate.HasValue
                                                  ? openingStockItem.ExpDate.Value.ToString("MM/yy")
                                                  : string.Empty);
                    }

                    if (SettingVariables.Product.ShowMfd)
                        item.SubItems.Add(openingStockItem.MfgDate.HasValue
                                              ? openingStockItem.MfgDate.Value.ToString("MM/yy")
                                              : string.Empty);

                    if (SettingVariables.Product.IsColorAllowed)
                        item.SubItems.Add(openingStockItem.ColorName);

                    if (SettingVariables.Product.IsSizeAllowed)
                        item.SubItems.Add(openingStockItem.SizeName);

                    if (SettingVariables.Product.IsDealAllowed)
                        item.SubItems.Add(openingStockItem.Deal);

                    item.SubItems.Add(openingStockItem.PurRate.ToString());
                    item.SubItems.Add(openingStockItem.SalesRate.ToString());

                    if (SettingVariables.Business.ShowMRP)
                        item.SubItems.Add(openingStockItem.MRP.ToString());

                    listviewDetail.Items.Add(item);
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// fires on double clicking on the ProductList view loads the ProductLedger 
        /// </summary>
        private void listViewProduct_DoubleClick(object sender, EventArgs e)
        {
            // Runs only when a row is selected; the same guard lets Enter on an empty list do
            // nothing.
            if (listViewProduct.Items.Count > 0 && listViewProduct.SelectedItems != null &&
                listViewProduct.SelectedItems.Count > 0)
            {
                selectedProductItem = listViewProduct.SelectedItems[0];

                var productId = Guid.Parse(Convert.ToString(selectedProductItem.Tag));

                var productLedgerForm =
                    (frmProductLedger)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.Product_Ledger, true, false);
                // The ledger is loaded with the product's id and the name shown in the row.
                productLedgerForm.LoadProductLedger(productId, selectedProductItem.Text);
            }
        }

        /// <summary>
        /// method to update the form on closing the ProductForm
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        private void productForm_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // Refreshes only after a successful save, reported as OK or Yes with no error; a
            // cancelled edit leaves the row unchanged.
            if (e.Error == null && (e.Result == DialogResult.OK || e.Result == DialogResult.Yes))
            {
                // selectedProductItem was set by listviewDetail_DoubleClick when the edit window
                // was opened, so the row that gets updated is the one that was edited, even if the
                // selection has changed since.
                Guid productId = Guid.Parse(Convert.ToString(selectedProductItem.Tag));
                ProductEntity product = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).
                    GetProduct(productId);

                if (product != null)
                {
                    selectedProductItem.Text = product.ProductName;
                    // Sub-item indices follow the header order: 1 group, 2 category, 3
                    // manufacturer, 5 purchase unit from Unit, 6 sales unit from Unit1. Index 4,
                    // the balance stock, is not recalculated here.
                    selectedProductItem.SubItems[1].Text = product.ProductGroup.GroupName;
                    selectedProductItem.SubItems[2].Text = product.ProductCategory != null ? product.ProductCategory.CategoryName : string.Empty;
                    selectedProductItem.SubItems[3].Text = product.Manufacturer != null ? product.Manufacturer.MFDName : string.Empty;
                    selectedProductItem.SubItems[5].Text = product.Unit != null ? product.Unit.UnitName : string.Empty;
                    selectedProductItem.SubItems[6].Text = product.Unit1 != null ? product.Unit1.UnitName : string.Empty;
                }
            }
        }

        /// <summary>
        /// To check the enter key and call the listViewProduct_DoubleClick member.
        /// </summary>
        private void listViewProduct_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter behaves the same as a double-click and opens the ledger.
            if (e.KeyCode == Keys.Return)
                listViewProduct_DoubleClick(sender, e);
        }

        private void listViewProduct_Click(object sender, EventArgs e)
        {
            // Clicks, arrow-key releases and selection changes all lead here, so the detail list
            // is rebuilt from a new query each time any of them fires.
            if (listViewProduct.Items.Count > 0 && listViewProduct.SelectedItems != null &&
                listViewProduct.SelectedItems.Count > 0)
            {
                Guid productId = Guid.Parse(Convert.ToString(listViewProduct.SelectedItems[0].Tag));
                LoadOpeningStock(productId);
            }
        }

        private void listViewProduct_KeyUp(object sender, KeyEventArgs e)
        {
            // Next and Prior are Page Down and Page Up; releasing any of these navigation keys
            // reloads the details of the newly selected row.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior)
                listViewProduct_Click(sender, e);
        }

        private void listviewDetail_DoubleClick(object sender, EventArgs e)
        {
            if (listViewProduct.Items.Count > 0 && listViewProduct.SelectedItems != null &&
                listViewProduct.SelectedItems.Count > 0)
            {
                // The product comes from the upper list's selection, not from the detail row that
                // was clicked, so any batch row opens the product it belongs to.
                selectedProductItem = listViewProduct.SelectedItems[0];

                var productId = Guid.Parse(Convert.ToString(selectedProductItem.Tag));
                productForm = (frmProduct)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.Product, true, false);
                productForm.LoadProduct(productId);
                // The edit window closes after saving, and productForm_FormClosedCompleted then
                // re-reads the product to refresh its row.
                productForm.CloseAfterSave = true;
                productForm.FormClosedCompleted += productForm_FormClosedCompleted;
            }
        }

        /// <summary>
        /// To check the enter key and call the listviewDetail_DoubleClick member.
        /// </summary>
        private void listviewDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                listviewDetail_DoubleClick(sender, e);
        }

        /// <summary>
        /// To handle the F5-Report display
        /// </summary>
        private void frmProductStockSummary_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 is handled on the form, so it works whichever list has focus if the form receives
            // the key.
            if (e.KeyCode == Keys.F5)
                Print();
        }

        /// <summary>
        /// To print the stock summary report
        /// </summary>
        public override void Print()
        {
            // Builds a DataTable that mirrors the upper list's columns and rows and passes it to
            // the list preview window together with per-column width and alignment.
            ReportProperty reportProperty = new ReportProperty();
            reportProperty.ReportColumnSettings = new System.Collections.Generic.List<ReportColumns>();
            reportProperty.ReportTitle = Title;

            using (DataTable dt = new DataTable())
            {
                reportProperty.SourceTable = dt;
                foreach (ColumnHeader col in listViewProduct.Columns)
                {
                    // DataTable columns take the header Name, with its Text as caption, so the
                    // report column settings match them by ColumnName.
                    dt.Columns.Add(new DataColumn { ColumnName = col.Name, Caption = col.Text });
                    reportProperty.ReportColumnSettings.Add(new ReportColumns
                    {
                        ColumnName = col.Name,
                        ColumnWidth = int.Parse(Convert.ToString(col.Tag, CultureInfo.InvariantCulture)),
                        IsRightAlign = (col.TextAlign == HorizontalAlignment.Right)
                    });
                }

                foreach (ListViewItem item in listViewProduct.Items)
                {
                    int i = 0;
                    DataRow row = dt.NewRow();
                    // In WinForms SubItems[0] is the item's own text, so the loop writes column 0
                    // again with the same value and then fills one column per header by index.
                    row[0] = item.Text;
                    foreach (ColumnHeader col in listViewProduct.Columns)
                    {
                        row[i] = item.SubItems[i].Text;
                        i++;
                    }

                    dt.Rows.Add(row);
                }

                // AcceptChanges marks all rows as unchanged before the table is given to the
                // report.
                dt.AcceptChanges();

                // The table is disposed when the using block ends, after LoadReport and base.Print
                // have run.
                var reportViewer = (RenneLia.Reports.frmListPreview)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.ListReportPreview, true, false);
                reportViewer.LoadReport(reportProperty);

                base.Print();
            }
        }

        #endregion

        private void listViewProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A change of selection is handled the same way as a click and reloads the details of
            // the selected row.
            listViewProduct_Click(sender, e);
        }
    }
}
