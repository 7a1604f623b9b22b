/*
 * Provides a sales-entry search bar that turns typed or scanned text into a product batch and
 * hands the result to the host through the AfterSearch event. In Barcode and Bulk Serial modes,
 * Return runs a lookup right away. In P Name mode, the first typed character starts a background
 * query; its results fill a drop-down list view placed on the parent form, which the user moves
 * through with Up, Down and further typing. Picking from that list with Return or a double-click
 * raises AfterSearch with the batch id kept in the item's Tag. Ctrl+End or a click on the finish
 * label raises SearchEnd instead, and every handler treats the placeholder text as no input.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.UserControls;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Common;
using RenneLia.Common.Resources;

namespace RenneLia.SalesUserControls
{
    public partial class ctlBarCodeSearch : UserControl
    {
        /// <summary>
        /// Placeholder shown while the box is empty and unfocused; Search and TextChanged compare
        /// against it so it is never looked up as a product.
        /// </summary>
        const string DefaultText = "scan barcode or enter serial number or search product name";

        /// <summary>
        /// Created in the constructor from the global user, business and year ids, and used for the
        /// barcode, serial and name lookups.
        /// </summary>
        ProductOperationsBAL productOperationsBAL;
        /// <summary>
        /// Created lazily by ListviewFormat on the first name search and reused afterwards; it
        /// stays null until then, which is why several handlers check it before use.
        /// </summary>
        GistListViewWithActionBar listViewProducts;
        BackgroundWorker backgroundWorker;
        /// <summary>
        /// Written by BackgroundWorker_DoWork on a worker thread and read by
        /// BackgroundWorker_RunWorkerCompleted once the work has finished; null until the first
        /// name query completes.
        /// </summary>
        List<ProductBatchEntity> lstProductBatch;
        /// <summary>
        /// The one-character prefix captured in TextChanged and passed to the background query.
        /// </summary>
        string productName;
        /// <summary>
        /// Carries the found entity, the raw text in Bulk Serial mode, or a batch id from the list,
        /// with the search mode in FieldName except on the list double-click path.
        /// </summary>
        public event EventHandler<SearchEventArgs> AfterSearch;
        /// <summary>
        /// Raised only from EndNow, and always with DialogResult.OK.
        /// </summary>
        public event EventHandler<SaveEventArgs> SearchEnd;

        public ctlBarCodeSearch()
        {
            InitializeComponent();
            txtSearchText.Text = DefaultText;
            // Selects Barcode; the list view is still null here, so the SelectedIndexChanged this
            // fires does nothing.
            cmbSearchType.SelectedIndex = 0;
            productOperationsBAL = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);            
        }

        private void txtSearchText_Enter(object sender, EventArgs e)
        {
            // Clears the placeholder on focus; otherwise selects the existing text so the next
            // scan or keystroke replaces it.
            if (txtSearchText.Text.Equals(DefaultText))
            {
                txtSearchText.Text = string.Empty;
            }
            else if (!string.IsNullOrEmpty(txtSearchText.Text))
            {
                txtSearchText.SelectionStart = 0;
                txtSearchText.SelectionLength = txtSearchText.TextLength;
            }
        }

        private void cmbSearchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewProducts != null)
            {
                // Only index 1, P Name, shows the list; switching to another mode hides it without
                // clearing its items.
                listViewProducts.Visible = cmbSearchType.SelectedIndex == 1;
            }
        }

        private void txtSearchText_Leave(object sender, EventArgs e)
        {
            // Restores the placeholder when focus leaves an empty box.
            if (string.IsNullOrEmpty(txtSearchText.Text))
            {
                txtSearchText.Text = DefaultText;
            }
        }

        private void EndNow()
        {
            if (SearchEnd != null)
            {
                SearchEnd(this, new SaveEventArgs { DialogAnswer = DialogResult.OK });
            }
        }

        private void lblEnd_Click(object sender, EventArgs e)
        {
            EndNow();
        }

        private void txtSearchText_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+End is tested before Return and the navigation keys, and setting Handled stops
            // the text box from also acting on these keys.
            if (e.KeyCode == Keys.End && e.Control)
            {
                EndNow();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Return)
            {
                Search();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down && cmbSearchType.Text == "P Name" && listViewProducts != null && listViewProducts.Items.Count > 0)
            {
                // Down starts at item 0 when nothing is selected, and from the last item indexNext
                // stays 0, so the selection wraps to the top; for example, with 5 items and item 4
                // selected, item 0 is selected next.
                int indexNext = 0;
                if (listViewProducts.SelectedItems == null || listViewProducts.SelectedItems.Count == 0)
                {
                    indexNext = 0;
                }
                else if (listViewProducts.SelectedItems != null && listViewProducts.SelectedItems.Count > 0 && listViewProducts.SelectedItems[0].Index < listViewProducts.Items.Count - 1)
                {
                    indexNext = listViewProducts.SelectedItems[0].Index + 1;
                }

                listViewProducts.Items[indexNext].Selected = true;
                listViewProducts.Items[indexNext].EnsureVisible();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Up && cmbSearchType.Text == "P Name" && listViewProducts != null && listViewProducts.Items.Count > 0)
            {
                // Up moves back only when the current index is above 1; from index 1 or 0,
                // indexNext stays 0, so the selection settles on the first item. For example,
                // index 3 goes to 2 and index 1 goes to 0.
                int indexNext = 0;
                if (listViewProducts.SelectedItems == null || listViewProducts.SelectedItems.Count == 0)
                {
                    indexNext = 0;
                }
                else if (listViewProducts.SelectedItems != null && listViewProducts.SelectedItems.Count > 0 && listViewProducts.SelectedItems[0].Index > 1)
                {
                    indexNext = listViewProducts.SelectedItems[0].Index - 1;
                }

                listViewProducts.Items[indexNext].Selected = true;
                listViewProducts.Items[indexNext].EnsureVisible();
                e.Handled = true;
            }
            else if (e.KeyCode != Keys.Up && e.Alt != true && e.KeyCode != Keys.Down && e.KeyCode != Keys.Return && e.KeyCode != Keys.Escape && cmbSearchType.Text == "P Name"
                && listViewProducts != null && listViewProducts.Items.Count > 0)
            {
                // Any other key in P Name mode selects the first item whose text begins with the
                // box's text, searching only the list already loaded for the first character
                // rather than querying again.
                var firstSelectedItem = listViewProducts.ListControl.FindItemWithText(txtSearchText.Text);
                if (firstSelectedItem != null)
                {
                    firstSelectedItem.Selected = true;
                    firstSelectedItem.EnsureVisible();
                }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape && listViewProducts != null)
            {
                // Escape clears the box and hides the list, but only once a list exists.
                txtSearchText.Text = string.Empty;
                listViewProducts.Visible = false;
                e.Handled = true;
            }
        }

        void Search()
        {
            if (txtSearchText.Text == DefaultText)
                return;

            if ((cmbSearchType.Text == "Barcode" || cmbSearchType.Text == "Bulk Serial") && !string.IsNullOrEmpty(txtSearchText.Text))
            {
                // Tries the text as a barcode first and falls back to an available serial number
                // when no batch matches.
                SerialNumberSearchEntity searchEntity = productOperationsBAL.GetProductBatchByBarCode(txtSearchText.Text);
                if (searchEntity == null)
                {
                    searchEntity = productOperationsBAL.GetAvailableSerialNumber(txtSearchText.Text);
                }
                // Bulk Serial mode never sends the resolved entity; it falls through to the next
                // branch and sends the raw text, even when both lookups returned null.
                if (searchEntity != null && cmbSearchType.Text != "Bulk Serial" && AfterSearch != null)
                {
                    AfterSearch(this, new SearchEventArgs { SearchValue = searchEntity, FieldName = cmbSearchType.Text });
                    txtSearchText.Text = string.Empty;
                }
                else if (cmbSearchType.Text == "Bulk Serial" && AfterSearch != null)
                {
                    AfterSearch(this, new SearchEventArgs { SearchValue = txtSearchText.Text, FieldName = cmbSearchType.Text });
                    txtSearchText.Text = string.Empty;
                }
                else
                {
                    // When nothing was found or no one subscribes, the text stays and is fully
                    // selected so the next scan overwrites it.
                    txtSearchText.SelectionStart = 0;
                    txtSearchText.SelectionLength = !string.IsNullOrEmpty(txtSearchText.Text) ? txtSearchText.TextLength : 0;
                }
            }
            else if (cmbSearchType.Text == "P Name" && listViewProducts != null && listViewProducts.SelectedItems != null && listViewProducts.SelectedItems.Count > 0)
            {
                // In P Name mode, Return sends the selected item's Tag, which the list fill sets
                // to the batch id.
                if (AfterSearch != null)
                {
                    AfterSearch(this, new SearchEventArgs { SearchValue = listViewProducts.SelectedItems[0].Tag, FieldName = cmbSearchType.Text });
                    txtSearchText.Text = string.Empty;
                    listViewProducts.Visible = false;
                }
            }
        }

        private void cmbSearchType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return in the mode box moves focus to the text box, which runs
                // txtSearchText_Enter.
                txtSearchText.Focus();
            }
        }

        private void txtSearchText_TextChanged(object sender, EventArgs e)
        {
            if (txtSearchText.Text == DefaultText)
                return;
            // Only the first character of a name triggers a database query; later characters
            // filter the loaded list through the KeyDown handler, so typing three letters queries
            // once, for the first letter.
            if (cmbSearchType.Text == "P Name" && !string.IsNullOrEmpty(txtSearchText.Text) && txtSearchText.Text.Length == 1)
            {
                productName = txtSearchText.Text;
                // The worker and its handlers are set up once, so repeated searches don't stack
                // duplicate handlers.
                if (backgroundWorker == null)
                {
                    backgroundWorker = new BackgroundWorker();
                    backgroundWorker.DoWork += new DoWorkEventHandler(BackgroundWorker_DoWork);
                    backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorker_RunWorkerCompleted);
                }

                // While a query is still running, a new request is skipped rather than queued.
                if (!backgroundWorker.IsBusy)
                    backgroundWorker.RunWorkerAsync();
            }
        }

        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On an error, nothing is rebuilt and the previous list stays as it was.
            if (e.Error == null)
            {
                // Clears and rebuilds the columns and items before filling them.
                ListviewFormat();
                if (lstProductBatch != null)
                {
                    foreach (ProductBatchEntity item in lstProductBatch)
                    {
                        // Tag holds the batch id, which Search and the double-click handler pass
                        // out through AfterSearch.
                        ListViewItem listItem = new ListViewItem()
                        {
                            Tag = item.BatchId,
                            Text = item.ProductName
                        };

                        listItem.SubItems.Add(item.Alias);
                        listItem.SubItems.Add(item.BarCode);
                        listItem.SubItems.Add(item.BatchNumber);
                        // Dates show as month and two-digit year; a null date leaves the cell
                        // empty.
                        listItem.SubItems.Add(item.ExpDate != null ?  Convert.ToDateTime(item.ExpDate).ToString("MM/yy") :  string .Empty);
                        listItem.SubItems.Add(item.MfgDate != null ? Convert.ToDateTime(item.MfgDate).ToString("MM/yy"): string.Empty);

                        // Every rate is formatted with the item's own QuantityFormat string.
                        listItem.SubItems.Add(item.PurchaseRate.ToString(item.QuantityFormat));
                        listItem.SubItems.Add(item.SalesRate.ToString(item.QuantityFormat));
                        listItem.SubItems.Add(item.BulkPurchaseRate.ToString(item.QuantityFormat));
                        listItem.SubItems.Add(item.BulkSalesRate.ToString(item.QuantityFormat));
                        listItem.SubItems.Add(item.MRP.ToString(item.QuantityFormat));
                        listItem.SubItems.Add(item.SalesUnitName);
                        listItem.SubItems.Add(item.PurchaseUnitName);
                        listViewProducts.Items.Add(listItem);
                    }
                    // The list is shown only if the mode is still P Name when the query finishes.
                    listViewProducts.Visible = cmbSearchType.Text == "P Name";
                }
            }
        }

        private void ListviewFormat()
        {
            if (listViewProducts == null)
            {
                // Built once, and its handlers are attached only here, so later calls don't add
                // duplicates.
                listViewProducts = new GistListViewWithActionBar { Visible = false, HeaderStyle = ColumnHeaderStyle.Nonclickable };
                listViewProducts.DoubleClick += new EventHandler(ListViewProducts_DoubleClick);
                listViewProducts.KeyDown += new KeyEventHandler(ListViewProducts_KeyDown);
            }
            // Hosted on the parent form rather than inside this 36-pixel-high bar so it can drop
            // below it; this needs ParentForm to be set.
            this.ParentForm.Controls.Add(listViewProducts);
            // Converts the text box position to parent-form coordinates by way of screen
            // coordinates, then places the list 2 pixels below the box with the same left edge and
            // width.
            var searchTextLocation = this.ParentForm.PointToClient(txtSearchText.Parent.PointToScreen(txtSearchText.Location));
            listViewProducts.Top = searchTextLocation.Y + txtSearchText.Height + 2;
            listViewProducts.Left = searchTextLocation.X;
            listViewProducts.Height = 200;
            listViewProducts.Width = txtSearchText.Width;
            listViewProducts.Columns.Clear();
            listViewProducts.Items.Clear();
            listViewProducts.Columns.Add("Product Name", 250);
            listViewProducts.Columns.Add("P. Code", 100);
            // A width of 0 hides a column whose feature is off in settings while keeping each
            // subitem aligned with its column.
            listViewProducts.Columns.Add("Bar Code", SettingVariables.Business.BarcodeAllowed ? 120 : 0);
            listViewProducts.Columns.Add(SettingVariables.Product.BatchCaption, SettingVariables.Product.IsBatchAllowed ? 100 : 0);
            listViewProducts.Columns.Add("Exp. Date", ((SettingVariables.Product.IsBatchAllowed == true && SettingVariables.Product.IsExpiryDateAllowed == true) ? 90 : 0));
            listViewProducts.Columns.Add("Mfg. Date", SettingVariables.Product.ShowMfd ? 90 : 0);
            listViewProducts.Columns.Add("Pur. Rate", 120, HorizontalAlignment.Right);
            listViewProducts.Columns.Add("Sales Rate", 120, HorizontalAlignment.Right);
            listViewProducts.Columns.Add("Blk. Pur. Rate", SettingVariables.Product.ShowUnitConversation ? 120 : 0, HorizontalAlignment.Right);
            listViewProducts.Columns.Add("Blk. Sales Rate", SettingVariables.Product.ShowUnitConversation ? 120 : 0, HorizontalAlignment.Right);
            listViewProducts.Columns.Add("MRP", SettingVariables.Business.ShowMRP ? 120 : 0, HorizontalAlignment.Right);
            listViewProducts.Columns.Add("Unit", 80, HorizontalAlignment.Left);
            listViewProducts.Columns.Add("Blk. Unit", SettingVariables.Product.ShowUnitConversation ? 80 : 0, HorizontalAlignment.Left);
            listViewProducts.BringToFront();
        }

        private void ListViewProducts_KeyDown(object sender, KeyEventArgs e)
        {
            // Return inside the list acts the same as a double-click.
            if (e.KeyCode == Keys.Return && cmbSearchType.Text == "P Name")
            {
                ListViewProducts_DoubleClick(sender, e);
            }
        }

        private void ListViewProducts_DoubleClick(object sender, EventArgs e)
        {
            if (listViewProducts.Items.Count > 0 && listViewProducts.SelectedItems != null && listViewProducts.SelectedItems.Count > 0)
            {
                // Unlike Search, this sends no FieldName, and it returns focus to the text box for
                // the next entry.
                AfterSearch(this, new SearchEventArgs { SearchValue = listViewProducts.SelectedItems[0].Tag });
                txtSearchText.Text = string.Empty;
                txtSearchText.Focus();
                listViewProducts.Visible = false;
            }
        }

        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs off the UI thread, so it only stores the result; all control updates happen in
            // RunWorkerCompleted.
            lstProductBatch = productOperationsBAL.GetBatchListByProductName(productName);
        }

        private void ctlBarCodeSearch_Load(object sender, EventArgs e)
        {
            // Rebuilds the mode list from settings and replaces the designer's items; Bulk Serial
            // is offered only when serial numbers are enabled, and resetting the index returns to
            // Barcode.
            cmbSearchType.Items.Clear();
            cmbSearchType.Items.Add("Barcode");
            cmbSearchType.Items.Add("P Name");
            if (SettingVariables.Product.EnableSerialNumber == true)
            {
                cmbSearchType.Items.Add("Bulk Serial");
            }
            cmbSearchType.SelectedIndex = 0;
        }
    }
}
