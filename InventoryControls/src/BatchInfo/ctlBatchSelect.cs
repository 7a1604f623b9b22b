/*
 * A popup list of a product's batches with their stock, from which the user picks one row to send
 * back to the caller. LoadBatch builds the columns from business and product settings, fetches
 * batch stock rows and fills one list row per batch, reselecting the previously chosen batch and
 * godown if they are given. Done, a double-click or Enter reads the selected row's named sub-items
 * back into a SelectedBatchAddionalInfo and raises SelectBatchEvent. The New Batch label shows a
 * ctlBatch editor over the parent form, and saving there reloads the list with the parameters
 * LoadBatch last stored.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;

namespace InventoryControls.BatchInfo
{
    public partial class ctlBatchSelect : UserControl
    {
        #region Instance Variable Declaration

        /// <summary>
        /// Created on the first New Batch click and then reused, so its event handlers are
        /// subscribed once.
        /// </summary>
        private ctlBatch batchControl=null;
        private Guid batchId;
        /// <summary>
        /// Caller's row number, stored by LoadBatch and returned as both the event Id and the RowId
        /// of the result.
        /// </summary>
        private int rowId;
        /// <summary>
        /// Kept so the New Batch editor and the reload after a save work on the same product.
        /// </summary>
        private ProductEntity selectedProduct;
        private bool includeNegativeStock;
        int controlWidth;
        /// <summary>
        /// Prior selection passed to LoadBatch; it drives preselection and, when not null, is the
        /// same object filled in and returned by the event.
        /// </summary>
        private SelectedBatchAddionalInfo selectedSalesBatchAddionalInfo = null;

        #endregion
        #region Events

        /// <summary>
        /// Raised only when a row is selected and confirmed; the args carry the row id, the filled
        /// batch info, the parent form as BaseWindow and DialogResult.OK.
        /// </summary>
        public event EventHandler<SaveEventArgs> SelectBatchEvent;

        #endregion
        #region Constructor

        public ctlBatchSelect()
        {
            InitializeComponent();

        }

        #endregion
        #region Method -> LoadBatch methods

        /// <summary>
        /// Rebuilds both columns and rows on every call, so it can be called again to refresh, as
        /// the save handler does. Each row's first filled value goes into the item Text and the
        /// rest into named sub-items, and the Done handler finds values by those names rather than
        /// by column position.
        /// </summary>
        public void LoadBatch(ProductEntity product, int rowId, SelectedBatchAddionalInfo selectedBatchAddionalInfo, bool includeNegativeStock)
        {
            // The list gets focus and Down then Up keystrokes are queued; SendKeys.Send does not
            // wait for them, so they act on the focused list later, once the rows below have been
            // added.
            this.customListView1.Focus();
            System.Windows.Forms.SendKeys.Send("{Down}");
            System.Windows.Forms.SendKeys.Send("{Up}");
            this.rowId = rowId;
            this.includeNegativeStock = includeNegativeStock;
            selectedSalesBatchAddionalInfo = selectedBatchAddionalInfo;
            customListView1.BackColor = Color.White;
            customListView1.ForeColor = Color.Black;
            selectedProduct = product;
            this.customListView1.Columns.Clear();
            this.customListView1.Items.Clear();
            // Starts at 150 and grows with each visible column; for example batch plus expiry with
            // no other option gives 150 + 100 + 65 + 80 for sales rate + 80 for purchase rate =
            // 475.
            controlWidth = 150; //adjustment for grid
            // Batch number is shown only when batches are enabled both globally and for this
            // product; expiry is nested under it, so expiry never shows for a product without
            // batches.
            if (SettingVariables.Product.IsBatchAllowed && selectedProduct.ProductOption.MaintainBatch)
            {
                customListView1.Columns.Add(SettingVariables.Product.BatchCaption, 100);
                controlWidth += 100;
                if (SettingVariables.Product.IsExpiryDateAllowed && selectedProduct.ProductOption.ShowExpiry)
                {
                    customListView1.Columns.Add("Exp. Date", 65);
                    // Zero-width column for the full expiry date text, because the visible MM/yy
                    // form drops the day and could not be parsed back exactly.
                    customListView1.Columns.Add("HiddenExpDate", 0);
                    controlWidth += 65;
                }
            }
            if (SettingVariables.Product.IsColorAllowed && selectedProduct.ProductOption.MaintainColor)
            {
                customListView1.Columns.Add("Color", 100);
                controlWidth += 100;
            }
            if (SettingVariables.Product.IsSizeAllowed && selectedProduct.ProductOption.MaintainSize)
            {
                customListView1.Columns.Add("Size", 100);
                controlWidth += 100;
            }
            if (SettingVariables.Product.ShowMfd)
            {
                customListView1.Columns.Add("Mfg. Date", 65);
                customListView1.Columns.Add("HiddenMfgDate", 0);
                controlWidth += 65;
            }
            if (SettingVariables.Business.MultipleGodownAllowed)
            {
                customListView1.Columns.Add("Godown", 150);
                // Built as a header with a Name so the hidden godown id column sits directly after
                // the godown name.
                customListView1.Columns.Add(new ColumnHeader() { Name = "GodownId", Text = string.Empty, Width = 0 });
                controlWidth += 150;
            }
            customListView1.Columns.Add("Sales Rate", 80, HorizontalAlignment.Right);
            controlWidth += 80;
            customListView1.Columns.Add("Balance Stock", 100, HorizontalAlignment.Right);
            if (RenneLia.Common.Settings.SettingVariables.Business.RackInventoryAllowed)
            {
                customListView1.Columns.Add("Rack", 80);
            }
            if (SettingVariables.Business.ShowMRP)
            {
                customListView1.Columns.Add("MRP", 80, HorizontalAlignment.Right);
                controlWidth += 80;
            }
            customListView1.Columns.Add("Pur. Rate", 80, HorizontalAlignment.Right);
            // These zero-width columns hold the raw batch number, godown name and the B and C
            // sales rates so Done can read them even when the visible columns are turned off.
            customListView1.Columns.Add("HiddenBatch", 0);
            customListView1.Columns.Add("HiddenGodown", 0);
            customListView1.Columns.Add("SalesRateB", 0);
            customListView1.Columns.Add("SalesRateC", 0);
            controlWidth += 80;

            ListViewItem lvi;

                // Stock rows for this product across the business group's product year ids;
                // includeNegativeStock is passed through to the query.
                ReadOnlyCollection<vwProductBatckStockEntity> batchList =
                    new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetProductBatchWithStock(selectedProduct.ProductId, GlobalVariables.BusinessGroupSharing.BusinessGroupProductYearIds, includeNegativeStock);
                foreach (vwProductBatckStockEntity batch in batchList)
                {
                        lvi = new ListViewItem();
                        // The batch id is kept in Tag and parsed back from its string form when a
                        // row is chosen.
                        lvi.Tag = batch.BatchId;
                        if (
                            SettingVariables.Product.IsBatchAllowed &&
                            selectedProduct.ProductOption.MaintainBatch)
                        {
                            // An empty batch number shows as "-", which also makes Text non-empty
                            // so later values go into sub-items.
                            lvi.Text = string.IsNullOrEmpty(batch.BatchNumber) ? "-" : batch.BatchNumber;
                            if (SettingVariables.Product.IsExpiryDateAllowed &&
                                selectedProduct.ProductOption.MaintainBatch &&
                                selectedProduct.ProductOption.ShowExpiry)
                            {
                                lvi.SubItems.Add(new ListViewItem.ListViewSubItem()
                                                     {
                                                         Text = batch.ExpDate == null ? string.Empty : batch.ExpDate.Value.ToString("MM/yy"),
                                                         Name = "ExpDate"
                                                     });
                                lvi.SubItems.Add(new ListViewItem.ListViewSubItem()
                                                     {
                                                         Text = batch.ExpDate == null ? string.Empty : batch.ExpDate.Value.ToString(),
                                                         Name = "HiddenExpDate"
                                                     });
                            }
                        }
                        if (SettingVariables.Product.IsColorAllowed && selectedProduct.ProductOption.MaintainColor)
                        {
                            // Color becomes the row Text only when there is no batch column;
                            // otherwise it is a sub-item.
                            if (
                                !SettingVariables.Product.IsBatchAllowed ||
                                !selectedProduct.ProductOption.MaintainBatch)
                            {
                                lvi.Text = string.IsNullOrEmpty(batch.ColorName) ? "-" : batch.ColorName;
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(batch.ColorName))
                                {
                                    lvi.SubItems.Add(new ListViewItem.ListViewSubItem()
                                    {
                                        Text = batch.ColorName,
                                        Name = "ColorName"
                                    });
                                }
                                else
                                {
                                    // An empty color gets an unnamed sub-item so the cells stay
                                    // aligned with the columns, but then the row has no
                                    // "ColorName" key and Done returns an empty color.
                                    lvi.SubItems.Add(string.Empty);
                                }
                            }
                        }

                        if (SettingVariables.Product.IsSizeAllowed && selectedProduct.ProductOption.MaintainSize)
                        {
                            // Each later optional value checks whether Text is still empty to
                            // decide if it is the first column or a sub-item; for example with
                            // size as the only option a row without a size shows "-" as Text.
                            if (string.IsNullOrEmpty(lvi.Text))
                            {
                                lvi.Text = string.IsNullOrEmpty(batch.SizeName) ? "-" : batch.SizeName;
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(batch.SizeName))
                                {
                                    lvi.SubItems.Add(new ListViewItem.ListViewSubItem()
                                    {
                                        Text = batch.SizeName,
                                        Name = "SizeName"
                                    });
                                }
                                else
                                {
                                    lvi.SubItems.Add(string.Empty);
                                }
                            }
                        }
                        if (RenneLia.Common.Settings.SettingVariables.Product.ShowMfd)
                        {
                            // With a manufacture date, the MM/yy form fills Text or a "MfgDate"
                            // sub-item, and the full value always goes into "HiddenMfgDate".
                            if (batch.MfgDate != null)
                            {
                                if (string.IsNullOrEmpty(lvi.Text))
                                {
                                    lvi.Text = ((DateTime) batch.MfgDate).ToString("MM/yy");
                                }
                                else
                                {
                                    lvi.SubItems.Add(new ListViewItem.ListViewSubItem()
                                                         {
                                                             Text = ((DateTime) batch.MfgDate).ToString("MM/yy"),
                                                             Name = "MfgDate"
                                                         });
                                }
                                lvi.SubItems.Add(new ListViewItem.ListViewSubItem()
                                {
                                    Text = batch.MfgDate == null ? string.Empty : batch.MfgDate.Value.ToString(),
                                    Name = "HiddenMfgDate"
                                });
                            }
                            else
                            {
                                // Without a date, "-" or an empty cell takes the visible slot and
                                // an unnamed empty cell takes the hidden one, so Done finds no
                                // "HiddenMfgDate" key and leaves MfgDate unset.
                                if (string.IsNullOrEmpty(lvi.Text))
                                {
                                    lvi.Text = "-";
                                }
                                else
                                {
                                    lvi.SubItems.Add(string.Empty);
                                }
                                lvi.SubItems.Add(string.Empty);
                            }
                        }
                        if (SettingVariables.Business.MultipleGodownAllowed)
                        {
                            // When godown is the first column, its name is the Text and only the
                            // id is a named sub-item; the "GodownName" key exists only in the
                            // other branch.
                            if (string.IsNullOrEmpty(lvi.Text))
                            {
                                lvi.Text = string.IsNullOrEmpty(batch.GodownName)?"-":batch.GodownName;
                                lvi.SubItems.Add(new ListViewItem.ListViewSubItem()
                                {
                                    Text = batch.GodownId.ToString(),
                                    Name = "GodownId"
                                });
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(batch.GodownName))
                                {
                                    lvi.SubItems.Add(new ListViewItem.ListViewSubItem()
                                                         {
                                                             Text = batch.GodownName,
                                                             Name = "GodownName"
                                                         });
                                    lvi.SubItems.Add(new ListViewItem.ListViewSubItem()
                                    {
                                        Text = batch.GodownId.ToString(),
                                        Name = "GodownId"
                                    });
                                }
                                else
                                {
                                    // An empty godown name adds two unnamed cells, so there is no
                                    // "GodownId" key and Done falls back to the default godown.
                                    lvi.SubItems.Add(string.Empty);
                                    lvi.SubItems.Add(string.Empty);
                                }
                            }
                        }
                        // Sales rate is always shown; if no optional column came before it, it
                        // becomes the row Text with no "Sales Rate" key, and Done then parses it
                        // from Text.
                        if (string.IsNullOrEmpty(lvi.Text))
                        {
                            lvi.Text = batch.SalesRate.ToString(SettingVariables.Business.AmountFormat);
                        }
                        else
                        {
                            lvi.SubItems.Add(new ListViewItem.ListViewSubItem()
                                                 {
                                                     Text = batch.SalesRate.ToString(SettingVariables.Business.AmountFormat),
                                                     Name = "Sales Rate"
                                                 });
                        }

                        // Balance stock is always present and is formatted with the product's own
                        // quantity format, not the amount format.
                        lvi.SubItems.Add(new ListViewItem.ListViewSubItem()
                                             {
                                                 Text =
                                                     batch.Stock.ToString(product.ProductOption.QuantityFormat),
                                                 Name = "Balance Stock"
                                             });
                        // Rack has a cell only when rack inventory is on, matching the conditional
                        // Rack column added after Balance Stock.
                        if (SettingVariables.Business.RackInventoryAllowed)
                        {
                            lvi.SubItems.Add(new ListViewItem.ListViewSubItem()
                            {
                                Text = batch.Rack,
                                Name = "Rack"
                            });
                        }
                        if (SettingVariables.Business.ShowMRP)
                        {
                            lvi.SubItems.Add(new ListViewItem.ListViewSubItem()
                                                 {
                                                     Text =
                                                         batch.MRP.ToString(
                                                             SettingVariables.Business.AmountFormat),
                                                     Name = "MRP"
                                                 });
                        }
                        lvi.SubItems.Add(new ListViewItem.ListViewSubItem()
                                             {
                                                 Text =
                                                     batch.PurchaseRate.ToString(
                                                         SettingVariables.Business.AmountFormat),
                                                 Name = "Pur. Rate"
                                             });
                        lvi.SubItems.Add(new ListViewItem.ListViewSubItem()
                        {
                            Text = batch.BatchNumber,
                            Name = "HiddenBatch"
                        });
                        lvi.SubItems.Add(new ListViewItem.ListViewSubItem()
                        {
                            Text = batch.GodownName,
                            Name = "HiddenGodown"
                        });
                    
                        // Empty when the batch has no B rate; Done turns empty into zero.
                        lvi.SubItems.Add(new ListViewItem.ListViewSubItem()
                        {
                            Text = batch.SalesRateB==null?string.Empty:batch.SalesRateB.ToString(),
                            Name = "SalesRateB"
                        });
                        lvi.SubItems.Add(new ListViewItem.ListViewSubItem()
                        {
                            Text = batch.SalesRateC==null?string.Empty:batch.SalesRateC.ToString(),
                            Name = "SalesRateC"
                        });
                        // The row is added before the selection check so that EnsureVisible and
                        // Selected act on an item that is already in the list.
                        customListView1.Items.Add(lvi);

                        if (selectedSalesBatchAddionalInfo != null)
                        {
                            // A row is preselected only when its batch and godown both match the
                            // prior choice; an empty batch id skips this, and since MultiSelect is
                            // off a later match takes the selection.
                            if (selectedSalesBatchAddionalInfo.BatchId != Guid.Empty &&
                                customListView1.Items.Count > 0)
                            {
                                if (batch.BatchId == selectedSalesBatchAddionalInfo.BatchId &&
                                    batch.GodownId == selectedSalesBatchAddionalInfo.GodownId)
                                {
                                    lvi.EnsureVisible();
                                    lvi.Selected = true;
                                }
                            }
                        }
                }
        }

        #endregion
        #region Control Events
        /// <summary>
        /// Does nothing but refocus the list when no row is selected; otherwise it rebuilds the
        /// chosen batch from the row's cells, parsing the formatted amounts and dates back, so the
        /// amount and quantity formats must produce text that decimal.Parse accepts.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            if (customListView1.Items.Count > 0 && customListView1.SelectedItems != null && customListView1.SelectedItems.Count > 0)
            {

                ListViewItem lvi = customListView1.SelectedItems[0];
                    // Tag holds the Guid set in LoadBatch; the round trip through ToString gives
                    // the same value back.
                    batchId = Guid.Parse(lvi.Tag.ToString());

                    // With no subscriber the selection is only stored in batchId and nothing else
                    // happens.
                    if (SelectBatchEvent != null)
                    {
                        // Reuses the info object given to LoadBatch when there is one, so the
                        // caller's object is changed in place; otherwise it starts a new one.
                        SelectedBatchAddionalInfo batchAdditionalInfo = selectedSalesBatchAddionalInfo == null
                                                                ? new SelectedBatchAddionalInfo()
                                                                : selectedSalesBatchAddionalInfo;
                        batchAdditionalInfo.BatchId = batchId;
                        batchAdditionalInfo.BalanceStock = lvi.SubItems.ContainsKey("Balance Stock")
                                                                ? decimal.Parse(lvi.SubItems["Balance Stock"].Text)
                                                                : decimal.Zero;
                        // Read from the hidden column, which is filled for every row, so it has
                        // the raw batch number even when the batch column is hidden.
                        batchAdditionalInfo.BatchNumber = lvi.SubItems["HiddenBatch"].Text;
                        batchAdditionalInfo.ColorName = lvi.SubItems.ContainsKey("ColorName")
                                                                ? lvi.SubItems["ColorName"].Text
                                                                : string.Empty;
                        batchAdditionalInfo.SizeName = lvi.SubItems.ContainsKey("SizeName")
                                                            ? lvi.SubItems["SizeName"].Text
                                                            : string.Empty;
                        batchAdditionalInfo.Rack = lvi.SubItems.ContainsKey("Rack") ? lvi.SubItems["Rack"].Text : string.Empty;
                        // Both the key and a non-empty value are needed, because rows without a
                        // date have an empty hidden cell or no named cell at all; in that case the
                        // date on a reused info object is left as it was.
                        if (lvi.SubItems.ContainsKey("HiddenExpDate") && !string.IsNullOrEmpty(lvi.SubItems["HiddenExpDate"].Text))
                        {
                            batchAdditionalInfo.ExpDate = DateTime.Parse(lvi.SubItems["HiddenExpDate"].Text);
                        }
                        if (lvi.SubItems.ContainsKey("HiddenMfgDate") && !string.IsNullOrEmpty(lvi.SubItems["HiddenMfgDate"].Text))
                        {
                            batchAdditionalInfo.MfgDate = DateTime.Parse(lvi.SubItems["HiddenMfgDate"].Text);
                        }
                        // A missing or empty godown id, such as when multiple godowns are off, is
                        // replaced by the default godown from the business layer.
                        if (lvi.SubItems.ContainsKey("GodownId") && !string.IsNullOrEmpty(lvi.SubItems["GodownId"].Text))
                        {
                            batchAdditionalInfo.GodownId = Guid.Parse(lvi.SubItems["GodownId"].Text);
                        }
                        else
                        {
                            batchAdditionalInfo.GodownId =
                                new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId,
                                                        GlobalVariables.YearId).GetDefaultGodown().GodownId;
                        }
                        if (lvi.SubItems.ContainsKey("HiddenGodown"))
                        {
                            batchAdditionalInfo.GodownName = lvi.SubItems["HiddenGodown"].Text;
                        }
                        // Sales rate is a named sub-item only when some other column came first;
                        // otherwise the row Text holds it, as LoadBatch arranges.
                        if (lvi.SubItems.ContainsKey("Sales Rate"))
                        {
                            batchAdditionalInfo.SalesRate = !string.IsNullOrEmpty(lvi.SubItems["Sales Rate"].Text)
                                                                ? decimal.Parse(lvi.SubItems["Sales Rate"].Text)
                                                                : decimal.Zero;
                        }
                        else
                        {
                            batchAdditionalInfo.SalesRate = decimal.Parse(lvi.Text);
                        }
                        if (lvi.SubItems.ContainsKey("SalesRateB"))
                        {
                            batchAdditionalInfo.SalesRateB = !string.IsNullOrEmpty(lvi.SubItems["SalesRateB"].Text)
                                                                ? decimal.Parse(lvi.SubItems["SalesRateB"].Text)
                                                                : decimal.Zero;
                        }
                        if(lvi.SubItems.ContainsKey("SalesRateC"))
                        {
                            batchAdditionalInfo.SalesRateC = !string.IsNullOrEmpty(lvi.SubItems["SalesRateC"].Text)
                                                                ? decimal.Parse(lvi.SubItems["SalesRateC"].Text)
                                                                : decimal.Zero;
                        }
                        // Purchase rate is added to every row, so this lookup by name always finds
                        // a cell.
                        batchAdditionalInfo.PurchaseRate = !string.IsNullOrEmpty(lvi.SubItems["Pur. Rate"].Text) ? decimal.Parse(lvi.SubItems["Pur. Rate"].Text) : decimal.Zero;
                        if (lvi.SubItems.ContainsKey("MRP"))
                        {
                            batchAdditionalInfo.MRP = !string.IsNullOrEmpty(lvi.SubItems["MRP"].Text)
                                                          ? decimal.Parse(lvi.SubItems["MRP"].Text)
                                                          : decimal.Zero;
                        }
                        batchAdditionalInfo.RowId = rowId;
                        // The parent form is cast to BaseWindow, so this control is expected to be
                        // hosted in one.
                        SelectBatchEvent(this, new SaveEventArgs {Id = rowId, AdditionalInfo = batchAdditionalInfo,Form = (RenneLia.BaseWindow) ParentForm, DialogAnswer = DialogResult.OK});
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
        /// Shares the same guard as Done and then runs Done, so a double-click on an empty area
        /// with no selection does nothing.
        /// </summary>
        private void customListView1_DoubleClick(object sender, EventArgs e)
        {
            if (customListView1.Items.Count > 0 && customListView1.SelectedItems != null && customListView1.SelectedItems.Count > 0)
            {
                btnDone_Click(sender, e);
            }
        }

        #endregion

        /// <summary>
        /// Enter goes through the double-click handler, so keyboard and mouse confirmation use one
        /// path.
        /// </summary>
        private void customListView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                customListView1_DoubleClick(sender, e);
            }
        }

        /// <summary>
        /// DoNotHidePopup is set on the parent window before the editor opens and cleared by both
        /// editor handlers. The editor is placed at the bottom left of the parent form, sized 950
        /// by 350, loaded for the current product, and this list is disabled until the editor
        /// closes.
        /// </summary>
        private void lblNewBatch_Click(object sender, EventArgs e)
        {
            ((RenneLia.BaseWindow) ParentForm).DoNotHidePopup = true;
            // The editor is added to the parent form's controls rather than this control, so it
            // can be larger than the list popup.
            if (batchControl == null)
            {
                batchControl = new ctlBatch();
                this.ParentForm.Controls.Add(batchControl);
                batchControl.BorderStyle = BorderStyle.FixedSingle;
                batchControl.ControlCloseEvent += batchControl_ControlCloseEvent;
                batchControl.SaveAccountEvent += batchControl_SaveAccountEvent;
            }
            batchControl.Width = 950;
            batchControl.Height = 350;
            batchControl.Left = 0;
            // Aligns the editor's bottom with the form's height; for example a 600 high form gives
            // Top = 600 - 350 = 250.
            batchControl.Top = ParentForm.Height - batchControl.Height;
            batchControl.SetValue(selectedProduct.ProductId);
            Enabled = false;
            batchControl.Visible = true;
            batchControl.Enabled = true;
            batchControl.BringToFront();
            batchControl.Focus();
        }

        /// <summary>
        /// After a save the list is rebuilt with the stored product, row, prior selection and stock
        /// flag so the new batch shows, then focus returns to the list.
        /// </summary>
        private void batchControl_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            ((RenneLia.BaseWindow)ParentForm).DoNotHidePopup = false;
            this.batchControl.Visible = false;
            Enabled = true;
            LoadBatch(selectedProduct, rowId, selectedSalesBatchAddionalInfo, includeNegativeStock);            
            this.customListView1.Focus();
        }
        /// <summary>
        /// Closing without saving hides the editor and re-enables the list without reloading, so
        /// the rows stay as they were.
        /// </summary>
        private void batchControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            ((RenneLia.BaseWindow)ParentForm).DoNotHidePopup = false;
            this.batchControl.Visible = false;
            Enabled = true;
            this.customListView1.Focus();
        }
    }
}
