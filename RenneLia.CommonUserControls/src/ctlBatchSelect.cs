/*
 * Shows the stock records of one product in a list and lets the user pick one for a line item.
 * LoadBatch builds the list's columns from the product and business settings, then adds one row
 * per stock record, with the record's BatchId in the row's Tag and named subitems that
 * btnDone_Click later reads back by key. Picking a row with the Done button, a double-click or
 * Enter copies that row's values into the SelectedBatchAddionalInfo given to LoadBatch and raises
 * SelectBatchEvent. The New Batch label swaps the list for a ctlBatchRuntimeMaster; saving there
 * reloads the list, closing it just brings the list back. LoadBatch must run before any selection,
 * because it sets the info object, row id and product that the other handlers use.
 */
using RenneLia;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;
using System;
using System.ComponentModel;

using System.Drawing;
using System.Windows.Forms;

namespace RenneLia.CommonUserControls
{
    public class ctlBatchSelect : UserControl
    {
        #region Private Variable
        private IContainer components;
        /// <summary>
        /// Created on the first New Batch click and reused after that; LoadBatch hides it if it
        /// exists.
        /// </summary>
        private ctlBatchRuntimeMaster batchRuntime;
        /// <summary>
        /// The caller's object, filled in place by btnDone_Click and sent back as AdditionalInfo in
        /// the event args.
        /// </summary>
        private SelectedBatchAddionalInfo selectedSalesBatchAddionalInfo;
        /// <summary>
        /// Id of the last picked row, parsed from the row's Tag.
        /// </summary>
        private Guid batchId;
        /// <summary>
        /// The caller's row id, sent back as SaveEventArgs.Id and stored in the info's RowId.
        /// </summary>
        private int rowId;
        private ProductEntity selectedProduct;
        /// <summary>
        /// Stored so that the reload after a new batch is saved passes the same value back into
        /// LoadBatch.
        /// </summary>
        private bool includeNegativeStock = false;
        /// <summary>
        /// Created again on each LoadBatch call with the current user, business and year.
        /// </summary>
        private ProductOperationsBAL productOperationsBAL;
        #endregion

        public ctlBatchSelect()
        {
            InitializeComponent();
        }

        #region Event based Method

        /// <summary>
        /// Rebuilds the columns and rows from scratch, so it is safe to call again, as
        /// BatchRuntime_SaveAccountEvent does after a new batch is saved. The columns added here
        /// must match, in order, the subitems added per row below, because a ListView places
        /// subitems into columns by position. The first value set on a row becomes its Text, shown
        /// in the first column, and each later value becomes a subitem.
        /// </summary>
        public void LoadBatch(ProductEntity product, int rowId, SelectedBatchAddionalInfo selectedBatchAddionalInfo, bool includeNegativeStock)
        {
            productOperationsBAL = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            this.rowId = rowId;
            this.includeNegativeStock = includeNegativeStock;
            this.selectedSalesBatchAddionalInfo = selectedBatchAddionalInfo;

            // Replaces the designer's colours (InactiveCaption background, white text) each time
            // the list is loaded.
            this.customListView1.BackColor = System.Drawing.Color.White;
            this.customListView1.ForeColor = System.Drawing.Color.Black;

            this.selectedProduct = product;

            this.customListView1.Columns.Clear();
            this.customListView1.Items.Clear();
            this.customListView1.Visible = true;
            this.normalPanel2.Enabled = true;
            // Brings the list back to the front if a new-batch editor was left open.
            if (this.batchRuntime != null)
            {
                this.batchRuntime.Visible = false;
            }
            // New Batch appears when batches are tracked and negative stock is allowed, or when
            // colour or size is tracked for this product.
            this.lblNewBatch.Visible = (SettingVariables.Product.IsBatchAllowed && selectedProduct.ProductOption.MaintainBatch && SettingVariables.Product.AllowNegativeStock) || (SettingVariables.Product.IsColorAllowed && selectedProduct.ProductOption.MaintainColor) || (SettingVariables.Product.IsSizeAllowed && selectedProduct.ProductOption.MaintainSize);

            if (SettingVariables.Product.IsBatchAllowed && selectedProduct.ProductOption.MaintainBatch)
            {
                // Zero-width columns added below hold raw values such as full dates, ids and extra
                // rates, which stay hidden but can still be read on selection.
                customListView1.Columns.Add(SettingVariables.Product.BatchCaption, 100);
                if (SettingVariables.Product.IsExpiryDateAllowed && selectedProduct.ProductOption.ShowExpiry)
                {
                    customListView1.Columns.Add("Exp. Date", 65);
                    // The visible column shows only MM/yy; this hidden column keeps the full date
                    // text so DateTime.Parse can read it back later.
                    customListView1.Columns.Add("HiddenExpDate", 0);
                }
            }

            if (SettingVariables.Product.IsColorAllowed && selectedProduct.ProductOption.MaintainColor)
            {
                customListView1.Columns.Add("Color", 100);
            }

            if (SettingVariables.Product.IsSizeAllowed && selectedProduct.ProductOption.MaintainSize)
            {
                customListView1.Columns.Add("Size", 100);
            }

            if (SettingVariables.Product.ShowMfd)
            {
                customListView1.Columns.Add("Mfg. Date", 65);
                customListView1.Columns.Add("HiddenMfgDate", 0);
            }

            if (SettingVariables.Business.MultipleGodownAllowed)
            {
                customListView1.Columns.Add("Godown", 150);
                // Added through a ColumnHeader object so the column can be given a Name; its zero
                // width hides the godown id.
                customListView1.Columns.Add(new ColumnHeader { Name = "GodownId", Text = string.Empty, Width = 0 });
            }
            customListView1.Columns.Add("Sales Rate", 80, HorizontalAlignment.Right);

            customListView1.Columns.Add("Balance Stock", 100, HorizontalAlignment.Right);

            if (SettingVariables.Business.RackInventoryAllowed)
            {
                customListView1.Columns.Add("Rack", 80);
            }

            if (SettingVariables.Business.ShowMRP)
            {
                customListView1.Columns.Add("MRP", 80, HorizontalAlignment.Right);
            }

            if (SettingVariables.Product.EnablePTR)
            {
                // Width 0, so PTR is carried on each row but never shown.
                customListView1.Columns.Add("PTR", 0, HorizontalAlignment.Right);
            }

            customListView1.Columns.Add("Pur. Rate", 80, HorizontalAlignment.Right);

            customListView1.Columns.Add("HiddenBatch", 0);

            customListView1.Columns.Add("HiddenGodown", 0);

            customListView1.Columns.Add("SalesRateB", 0);

            customListView1.Columns.Add("SalesRateC", 0);

            // The bulk rate columns appear only when ShowUnitConversation is on; otherwise they
            // stay hidden at width 0.
            customListView1.Columns.Add("Bulk Pur. Rate", SettingVariables.Product.ShowUnitConversation ? 80 : 0, HorizontalAlignment.Right);

            customListView1.Columns.Add("Bulk Sales Rate", SettingVariables.Product.ShowUnitConversation ? 80 : 0, HorizontalAlignment.Right);


            // Each column wider than zero gets the list width divided by (column count minus 5).
            // Example: with every optional setting off there are 9 columns and 3 visible ones, so
            // a 751-pixel list gives each visible column 751 / 4 = 187 pixels.
            var width = this.customListView1.Width;

            for (int i = 0; i < this.customListView1.Columns.Count; i++)
            {
                if (this.customListView1.Columns[i].Width > 0)
                {
                    this.customListView1.Columns[i].Width = width / (this.customListView1.Columns.Count - 5);
                }
            }

            int row = 0;



            // Returns one record per stock row; the negative-stock flag passed is the global
            // setting, not the includeNegativeStock argument.
            foreach (vwProductBatckStockEntity productBatch in productOperationsBAL.GetProductBatchWithStock(selectedProduct.ProductId, GlobalVariables.BusinessGroupSharing.BusinessGroupProductYearIds, SettingVariables.Product.AllowNegativeStock))
            {
                ListViewItem item;
                // Tag holds the BatchId, which btnDone_Click turns back into a Guid through
                // ToString and Guid.Parse.
                item = new ListViewItem
                {
                    Tag = productBatch.BatchId
                };
                if (SettingVariables.Product.IsBatchAllowed && selectedProduct.ProductOption.MaintainBatch)
                {
                    // An empty batch number is shown as "-", while HiddenBatch below keeps the raw
                    // value.
                    item.Text = string.IsNullOrEmpty(productBatch.BatchNumber) ? "-" : productBatch.BatchNumber;

                    if (SettingVariables.Product.IsExpiryDateAllowed && selectedProduct.ProductOption.MaintainBatch && selectedProduct.ProductOption.ShowExpiry)
                    {
                        item.SubItems.Add(new ListViewItem.ListViewSubItem
                        {
                            Text = productBatch.ExpDate == null ? string.Empty : productBatch.ExpDate.Value.ToString("MM/yy"),
                            Name = "ExpDate"
                        });
                        item.SubItems.Add(new ListViewItem.ListViewSubItem
                        {
                            Text = productBatch.ExpDate == null ? string.Empty : productBatch.ExpDate.Value.ToString(),
                            Name = "HiddenExpDate"
                        });
                    }
                }
                // When batches are not tracked, colour becomes the first-column text. Otherwise a
                // named ColorName subitem is added, or an unnamed blank one, so later subitems
                // stay in their columns; a blank one means ContainsKey("ColorName") is false on
                // selection.
                if (SettingVariables.Product.IsColorAllowed && selectedProduct.ProductOption.MaintainColor)
                {
                    if (!(SettingVariables.Product.IsBatchAllowed && selectedProduct.ProductOption.MaintainBatch))
                    {
                        item.Text = string.IsNullOrEmpty(productBatch.ColorName) ? "-" : productBatch.ColorName;
                    }
                    else if (!string.IsNullOrEmpty(productBatch.ColorName))
                    {
                        item.SubItems.Add(new ListViewItem.ListViewSubItem { Text = productBatch.ColorName, Name = "ColorName" });
                    }
                    else
                    {
                        item.SubItems.Add(string.Empty);
                    }
                }
                if (SettingVariables.Product.IsSizeAllowed && selectedProduct.ProductOption.MaintainSize)
                {
                    // A new item's Text is empty, so an empty Text means no earlier column has
                    // filled it yet. Example: a product tracked only by size puts its size name in
                    // the first column.
                    if (string.IsNullOrEmpty(item.Text))
                    {
                        item.Text = string.IsNullOrEmpty(productBatch.SizeName) ? "-" : productBatch.SizeName;
                    }
                    else if (!string.IsNullOrEmpty(productBatch.SizeName))
                    {
                        item.SubItems.Add(new ListViewItem.ListViewSubItem { Text = productBatch.SizeName, Name = "SizeName" });
                    }
                    else
                    {
                        item.SubItems.Add(string.Empty);
                    }
                }

                // Each manufacturing date gives two values, the visible MM/yy text and the full
                // date for HiddenMfgDate; a missing date gives "-" or a blank, followed by a blank
                // hidden value.
                if (SettingVariables.Product.ShowMfd)
                {
                    if (productBatch.MfgDate != null)
                    {
                        if (string.IsNullOrEmpty(item.Text))
                        {
                            item.Text = productBatch.MfgDate.Value.ToString("MM/yy");
                        }
                        else
                        {
                            item.SubItems.Add(new ListViewItem.ListViewSubItem { Text = productBatch.MfgDate.Value.ToString("MM/yy"), Name = "MfgDate" });
                        }
                        item.SubItems.Add(new ListViewItem.ListViewSubItem
                        {
                            Text = productBatch.MfgDate == null ? string.Empty : productBatch.MfgDate.Value.ToString(),
                            Name = "HiddenMfgDate"
                        });
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(item.Text))
                        {
                            item.Text = "-";
                        }
                        else
                        {
                            item.SubItems.Add(string.Empty);
                        }
                        item.SubItems.Add(string.Empty);
                    }
                }
                if (SettingVariables.Business.MultipleGodownAllowed)
                {
                    // When the godown becomes the first-column text, only the GodownId subitem
                    // follows, which matches the two godown columns. The GodownId name is what
                    // lets btnDone_Click find the id.
                    if (string.IsNullOrEmpty(item.Text))
                    {
                        item.Text = string.IsNullOrEmpty(productBatch.GodownName) ? "-" : productBatch.GodownName;
                        item.SubItems.Add(new ListViewItem.ListViewSubItem { Text = productBatch.GodownId.ToString(), Name = "GodownId" });
                    }
                    else if (!string.IsNullOrEmpty(productBatch.GodownName))
                    {
                        item.SubItems.Add(new ListViewItem.ListViewSubItem { Text = productBatch.GodownName, Name = "GodownName" });
                        item.SubItems.Add(new ListViewItem.ListViewSubItem { Text = productBatch.GodownId.ToString(), Name = "GodownId" });
                    }
                    else
                    {
                        item.SubItems.Add(string.Empty);
                        item.SubItems.Add(string.Empty);
                    }
                }

                // Sales Rate takes the first column only when nothing came before it;
                // btnDone_Click then falls back to parsing item.Text because no "Sales Rate"
                // subitem exists.
                if (string.IsNullOrEmpty(item.Text))
                {
                    item.Text = productBatch.SalesRate.ToString(SettingVariables.Business.AmountFormat);
                }
                else
                {
                    item.SubItems.Add(new ListViewItem.ListViewSubItem { Text = productBatch.SalesRate.ToString(SettingVariables.Business.AmountFormat), Name = "Sales Rate" });
                }

                // Stock is formatted with the product's QuantityFormat and later parsed back with
                // decimal.Parse, so this text must stay parseable.
                item.SubItems.Add(new ListViewItem.ListViewSubItem { Text = productBatch.Stock.ToString(product.ProductOption.QuantityFormat), Name = "Balance Stock" });

                if (SettingVariables.Business.RackInventoryAllowed)
                {    
                    item.SubItems.Add(new ListViewItem.ListViewSubItem { Text = productBatch.Rack, Name = "Rack" });
                }

                if (SettingVariables.Business.ShowMRP)
                {
                    item.SubItems.Add(new ListViewItem.ListViewSubItem { Text = productBatch.MRP.ToString(SettingVariables.Business.AmountFormat), Name = "MRP" });
                }
                if (SettingVariables.Product.EnablePTR)
                {
                    item.SubItems.Add(new ListViewItem.ListViewSubItem { Text = productBatch.PTR.ToString(SettingVariables.Business.AmountFormat), Name = "PTR" });
                }
                item.SubItems.Add(new ListViewItem.ListViewSubItem { Text = productBatch.PurchaseRate.ToString(SettingVariables.Business.AmountFormat), Name = "Pur. Rate" });

                item.SubItems.Add(new ListViewItem.ListViewSubItem { Text = productBatch.BatchNumber, Name = "HiddenBatch" });

                item.SubItems.Add(new ListViewItem.ListViewSubItem { Text = productBatch.GodownName, Name = "HiddenGodown" });

                // A null rate B or C is stored as empty text, which btnDone_Click turns into 0.
                item.SubItems.Add(new ListViewItem.ListViewSubItem { Text = productBatch.SalesRateB == null ? string.Empty : productBatch.SalesRateB.ToString(), Name = "SalesRateB" });

                item.SubItems.Add(new ListViewItem.ListViewSubItem { Text = productBatch.SalesRateC == null ? string.Empty : productBatch.SalesRateC.ToString(), Name = "SalesRateC" });

                item.SubItems.Add(new ListViewItem.ListViewSubItem { Text = productBatch.BulkPurchaseRate.ToString(SettingVariables.Business.AmountFormat), Name = "Bulk Pur. Rate" });

                item.SubItems.Add(new ListViewItem.ListViewSubItem { Text = productBatch.BulkSalesRate.ToString(SettingVariables.Business.AmountFormat), Name = "Bulk Sales Rate" });

                // Rows owned by a business other than the current one are greyed.
                if (productBatch.BusinessId != GlobalVariables.BusinessId) item.BackColor = Color.Gray;

                this.customListView1.Items.Add(item);

                // A row is selected and scrolled into view only when both its BatchId and GodownId
                // match the passed info; a null info or an empty BatchId skips this.
                if (selectedSalesBatchAddionalInfo != null && selectedSalesBatchAddionalInfo.BatchId != Guid.Empty && this.customListView1.Items.Count > 0)
                {
                    if (productBatch.BatchId == selectedSalesBatchAddionalInfo.BatchId && productBatch.GodownId == selectedSalesBatchAddionalInfo.GodownId)
                    {
                        item.Selected = true;
                        item.EnsureVisible();
                    }
                }

                row++;
            }
            // Focus lets Enter pick a row at once.
            customListView1.Focus();
        }
        /// <summary>
        /// Picks up the single selected row. RowId is always written, but the remaining fields are
        /// copied only when SelectBatchEvent has a subscriber. Subitems are found by the names
        /// given in LoadBatch, so renaming either side breaks this. With no selection, focus goes
        /// back to the list and nothing changes.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            if (this.customListView1.Items.Count > 0 && this.customListView1.SelectedItems != null && this.customListView1.SelectedItems.Count > 0)
            {
                ListViewItem item = this.customListView1.SelectedItems[0];
                batchId = Guid.Parse(item.Tag.ToString());
                selectedSalesBatchAddionalInfo.RowId = rowId;
                if (SelectBatchEvent != null)
                {
                    selectedSalesBatchAddionalInfo.BatchId = batchId;
                    // Returns 0 when the row has no Balance Stock subitem.
                    selectedSalesBatchAddionalInfo.BalanceStock = item.SubItems.ContainsKey("Balance Stock") ? decimal.Parse(item.SubItems["Balance Stock"].Text) : 0;
                    // HiddenBatch, Pur. Rate and the two bulk rates are read without a ContainsKey
                    // check because LoadBatch adds them to every row.
                    selectedSalesBatchAddionalInfo.BatchNumber = item.SubItems["HiddenBatch"].Text;
                    selectedSalesBatchAddionalInfo.ColorName = item.SubItems.ContainsKey("ColorName") ? item.SubItems["ColorName"].Text : string.Empty;
                    selectedSalesBatchAddionalInfo.SizeName = item.SubItems.ContainsKey("SizeName") ? item.SubItems["SizeName"].Text : string.Empty;
                    selectedSalesBatchAddionalInfo.Rack = item.SubItems.ContainsKey("Rack") ? item.SubItems["Rack"].Text : string.Empty;
                    // Dates are overwritten only when a full date text exists; otherwise the info
                    // keeps whatever it held before. Both ToString and DateTime.Parse use the
                    // current culture.
                    if (item.SubItems.ContainsKey("HiddenExpDate") && !string.IsNullOrEmpty(item.SubItems["HiddenExpDate"].Text))
                    {
                        selectedSalesBatchAddionalInfo.ExpDate = DateTime.Parse(item.SubItems["HiddenExpDate"].Text);
                    }
                    if (item.SubItems.ContainsKey("HiddenMfgDate") && !string.IsNullOrEmpty(item.SubItems["HiddenMfgDate"].Text))
                    {
                        selectedSalesBatchAddionalInfo.MfgDate = DateTime.Parse(item.SubItems["HiddenMfgDate"].Text);
                    }
                    // Without a godown column, or with a blank id, the business's default godown
                    // is used.
                    if (item.SubItems.ContainsKey("GodownId") && !string.IsNullOrEmpty(item.SubItems["GodownId"].Text))
                    {
                        selectedSalesBatchAddionalInfo.GodownId = Guid.Parse(item.SubItems["GodownId"].Text);
                    }
                    else
                    {
                        selectedSalesBatchAddionalInfo.GodownId = new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetDefaultGodown().GodownId;
                    }
                    if (item.SubItems.ContainsKey("HiddenGodown"))
                    {
                        selectedSalesBatchAddionalInfo.GodownName = item.SubItems["HiddenGodown"].Text;
                    }
                    // No Sales Rate subitem means the rate was placed in the first column.
                    if (item.SubItems.ContainsKey("Sales Rate"))
                    {
                        selectedSalesBatchAddionalInfo.SalesRate = !string.IsNullOrEmpty(item.SubItems["Sales Rate"].Text) ? decimal.Parse(item.SubItems["Sales Rate"].Text) : 0;
                    }
                    else
                    {
                        selectedSalesBatchAddionalInfo.SalesRate = decimal.Parse(item.Text);
                    }
                    if (item.SubItems.ContainsKey("SalesRateB"))
                    {
                        selectedSalesBatchAddionalInfo.SalesRateB = !string.IsNullOrEmpty(item.SubItems["SalesRateB"].Text) ? decimal.Parse(item.SubItems["SalesRateB"].Text) : 0;
                    }

                    if (item.SubItems.ContainsKey("SalesRateC"))
                    {
                        selectedSalesBatchAddionalInfo.SalesRateC = !string.IsNullOrEmpty(item.SubItems["SalesRateC"].Text) ? decimal.Parse(item.SubItems["SalesRateC"].Text) : 0;
                    }

                    selectedSalesBatchAddionalInfo.PurchaseRate = !string.IsNullOrEmpty(item.SubItems["Pur. Rate"].Text) ? decimal.Parse(item.SubItems["Pur. Rate"].Text) : 0;
                    selectedSalesBatchAddionalInfo.BulkPurchaseRate = !string.IsNullOrEmpty(item.SubItems["Bulk Pur. Rate"].Text) ? decimal.Parse(item.SubItems["Bulk Pur. Rate"].Text) : 0;
                    selectedSalesBatchAddionalInfo.BulkSalesRate = !string.IsNullOrEmpty(item.SubItems["Bulk Sales Rate"].Text) ? decimal.Parse(item.SubItems["Bulk Sales Rate"].Text) : 0;
                    if (item.SubItems.ContainsKey("MRP"))
                    {
                        selectedSalesBatchAddionalInfo.MRP = !string.IsNullOrEmpty(item.SubItems["MRP"].Text) ? decimal.Parse(item.SubItems["MRP"].Text) : 0;
                    }
                    if (item.SubItems.ContainsKey("PTR"))
                    {
                        selectedSalesBatchAddionalInfo.PTR = !string.IsNullOrEmpty(item.SubItems["PTR"].Text) ? decimal.Parse(item.SubItems["PTR"].Text) : 0;
                    }

                    // ParentForm is cast to BaseWindow, so the hosting form must derive from it.
                    // Subscribers receive the same info object the caller passed in, now filled.
                    SelectBatchEvent(this, new SaveEventArgs { Id = rowId, AdditionalInfo = selectedSalesBatchAddionalInfo, Form = (BaseWindow)ParentForm, DialogAnswer = DialogResult.OK });
                }
            }
            else
            {
                customListView1.Focus();
            }
        }

        private void ctlSalesLineItem_Enter(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Uses the same selection check as the Done button, then hands off to it.
        /// </summary>
        private void customListView1_DoubleClick(object sender, EventArgs e)
        {
            if (this.customListView1.Items.Count > 0 && this.customListView1.SelectedItems != null && this.customListView1.SelectedItems.Count > 0)
            {
                this.btnDone_Click(sender, e);
            }
        }

        /// <summary>
        /// Enter is sent through the double-click path, so it follows the same rules.
        /// </summary>
        private void customListView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.customListView1_DoubleClick(sender, e);
            }
        }

        /// <summary>
        /// On first use the editor is created, its save and close events are hooked up, and it is
        /// docked to fill normalPanel1 over the list. Each time, the bottom panel is disabled, the
        /// list is hidden, and the editor is bound to the current product.
        /// </summary>
        private void lblNewBatch_Click(object sender, EventArgs e)
        {
            if (batchRuntime == null)
            {
                batchRuntime = new ctlBatchRuntimeMaster();
                batchRuntime.SaveAccountEvent += new EventHandler<SaveEventArgs>(BatchRuntime_SaveAccountEvent);
                batchRuntime.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(BatchRuntime_ControlCloseEvent);
                batchRuntime.Top = 0;
                batchRuntime.Left = 0;
                batchRuntime.Dock = DockStyle.Fill;
                batchRuntime.BringToFront();
                normalPanel1.Controls.Add(batchRuntime);
            }
            this.normalPanel2.Enabled = false;
            this.customListView1.Visible = false;
            this.batchRuntime.BindData(this.selectedProduct);
            this.batchRuntime.Visible = true;
            this.batchRuntime.Focus();

        }
        /// <summary>
        /// Cancelling restores the list without reloading it, so the existing rows and selection
        /// stay as they were.
        /// </summary>
        private void BatchRuntime_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            this.normalPanel2.Enabled = true;
            this.customListView1.Visible = true;
            this.batchRuntime.Visible = false;
            this.BringToFront();
            this.customListView1.Focus();
        }
        /// <summary>
        /// Calls LoadBatch again with the stored arguments so the newly saved batch shows in the
        /// list; LoadBatch also hides the editor.
        /// </summary>
        private void BatchRuntime_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            this.normalPanel2.Enabled = true;
            this.customListView1.Visible = true;
            this.LoadBatch(this.selectedProduct, this.rowId, this.selectedSalesBatchAddionalInfo, includeNegativeStock);
            this.batchRuntime.Visible = false;
            this.BringToFront();
            this.customListView1.Focus();
        }

        private void customListView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void normalPanel1_Paint(object sender, PaintEventArgs e)
        {

        }
        #endregion

        #region Event

        /// <summary>
        /// Raised only from btnDone_Click, with Id set to the row id and DialogAnswer set to OK.
        /// </summary>
        public event EventHandler<SaveEventArgs> SelectBatchEvent;
        #endregion

        #region Component_Designer
        //UserControl overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Only the designer component container is disposed here; the child controls are
            // released by base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The list fills normalPanel1, and normalPanel2 is a 41-pixel strip docked at the bottom
        /// that holds the hint, the New Batch label (hidden until LoadBatch decides) and the Done
        /// button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlBatchSelect));
            this.btnDone = new RenneLia.CustomControls.SaveButton();
            this.customListView1 = new RenneLia.CustomControls.GistListView();
            this.hintLabel1 = new RenneLia.CustomControls.HintLabel();
            this.normalPanel1 = new RenneLia.CustomControls.NormalPanel();
            this.normalPanel2 = new RenneLia.CustomControls.NormalPanel();
            this.lblNewBatch = new RenneLia.CustomControls.BoldLabel();
            this.normalPanel1.SuspendLayout();
            this.normalPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDone.Image = ((System.Drawing.Image)(resources.GetObject("btnDone.Image")));
            this.btnDone.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDone.Location = new System.Drawing.Point(606, 2);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(97, 35);
            this.btnDone.TabIndex = 4;
            this.btnDone.Text = "&Done";
            this.btnDone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // customListView1
            // 
            this.customListView1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.customListView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customListView1.DontHighlightList = false;
            this.customListView1.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customListView1.ForeColor = System.Drawing.Color.White;
            this.customListView1.FullRowSelect = true;
            this.customListView1.HideSelection = false;
            this.customListView1.LabelWrap = false;
            this.customListView1.Location = new System.Drawing.Point(0, 0);
            this.customListView1.MultiSelect = false;
            this.customListView1.Name = "customListView1";
            this.customListView1.Size = new System.Drawing.Size(751, 359);
            this.customListView1.TabIndex = 1;
            this.customListView1.UseCompatibleStateImageBehavior = false;
            this.customListView1.View = System.Windows.Forms.View.Details;
            this.customListView1.SelectedIndexChanged += new System.EventHandler(this.customListView1_SelectedIndexChanged);
            this.customListView1.DoubleClick += new System.EventHandler(this.customListView1_DoubleClick);
            this.customListView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.customListView1_KeyDown);
            // 
            // hintLabel1
            // 
            this.hintLabel1.AutoSize = true;
            this.hintLabel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel1.Location = new System.Drawing.Point(3, 13);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new System.Drawing.Size(196, 13);
            this.hintLabel1.TabIndex = 2;
            this.hintLabel1.Text = "press:: enter to select, escape to cancel";
            // 
            // normalPanel1
            // 
            this.normalPanel1.Controls.Add(this.customListView1);
            this.normalPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalPanel1.Location = new System.Drawing.Point(0, 0);
            this.normalPanel1.Name = "normalPanel1";
            this.normalPanel1.Size = new System.Drawing.Size(751, 359);
            this.normalPanel1.TabIndex = 0;
            this.normalPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.normalPanel1_Paint);
            // 
            // normalPanel2
            // 
            this.normalPanel2.Controls.Add(this.lblNewBatch);
            this.normalPanel2.Controls.Add(this.hintLabel1);
            this.normalPanel2.Controls.Add(this.btnDone);
            this.normalPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanel2.Location = new System.Drawing.Point(0, 359);
            this.normalPanel2.Name = "normalPanel2";
            this.normalPanel2.Size = new System.Drawing.Size(751, 41);
            this.normalPanel2.TabIndex = 3;
            // 
            // lblNewBatch
            // 
            this.lblNewBatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNewBatch.Location = new System.Drawing.Point(234, 6);
            this.lblNewBatch.Name = "lblNewBatch";
            this.lblNewBatch.Size = new System.Drawing.Size(81, 27);
            this.lblNewBatch.TabIndex = 3;
            this.lblNewBatch.Text = "New Batch";
            this.lblNewBatch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNewBatch.Visible = false;
            this.lblNewBatch.Click += new System.EventHandler(this.lblNewBatch_Click);
            // 
            // ctlBatchSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.normalPanel1);
            this.Controls.Add(this.normalPanel2);
            this.Name = "ctlBatchSelect";
            this.Size = new System.Drawing.Size(751, 400);
            this.Enter += new System.EventHandler(this.ctlSalesLineItem_Enter);
            this.normalPanel1.ResumeLayout(false);
            this.normalPanel2.ResumeLayout(false);
            this.normalPanel2.PerformLayout();
            this.ResumeLayout(false);

        }
        private NormalPanel normalPanel1;
        /// <summary>
        /// Set in the designer to Details view with full-row and single selection, so
        /// SelectedItems[0] is the only selected row.
        /// </summary>
        private GistListView customListView1;
        private HintLabel hintLabel1;
        private SaveButton btnDone;
        private NormalPanel normalPanel2;
        private BoldLabel lblNewBatch;

        #endregion
    }
}
