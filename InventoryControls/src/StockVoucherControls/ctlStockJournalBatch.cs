/*
 * Collects the godown, rack and batch (or color/size) for one stock journal line in a popup and
 * writes them back into a StockJournalDestGridAdditionalInfo. The caller sets AdditionalInfo,
 * which fills the text boxes, and must then call SetVisibility, which reads AdditionalInfo to
 * enable fields from the settings and load the batch and godown lists. Picking a batch loads
 * productBatch, whose rates Done copies into AdditionalInfo before raising SaveBatchEvent and
 * hiding the popup. New Godown and New Batch open child controls on the parent form and disable
 * this control until the child saves or closes, using the parent BaseWindow's DoNotHidePopup and
 * DonotCloseOnEscape flags.
 */
using System;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia.CoreControls.CoreControls;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using RenneLia.CoreControls.UserControls;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.SqlHelper;
using InventoryControls.StockConversion;
using RenneLia.Common.Settings;
using RenneLia.Common;
using RenneLia.BusinessEntities;
using RenneLia;

namespace InventoryControls.StockVoucherControls
{
    public partial class ctlStockJournalBatch : InventoryControlBase
    {
        #region Members
        /// <summary>
        /// Batch whose rates are copied on Done. It is set by picking a list entry, by the
        /// default-batch lookup in SetVisibility or btnSave_Click, and is cleared in btnSave_Click
        /// when its BatchId differs from the chosen one.
        /// </summary>
        private ProductBatchEntity productBatch;

        private StockJournalDestGridAdditionalInfo additionalInfo;
        /// <summary>
        /// Setting a non-null value pushes its values into the boxes; setting null leaves the boxes
        /// as they are. Rack has no id, so only its text is filled.
        /// </summary>
        public StockJournalDestGridAdditionalInfo AdditionalInfo
        {
            get
            {
                return this.additionalInfo;
            }
            set
            {
                this.additionalInfo = value;
                if (this.additionalInfo != null)
                {
                    // The batch box is filled only when at least one of batch, color or size is
                    // switched on in the settings.
                    if (SettingVariables.Product.IsBatchAllowed || SettingVariables.Product.IsColorAllowed || SettingVariables.Product.IsSizeAllowed)
                    {
                        this.txtBatchNumber.Text = this.additionalInfo.BatchNumber;
                        this.txtBatchNumber.SelectedId = this.additionalInfo.BatchId;
                    }

                    this.txtGodown.Text = this.additionalInfo.GodownName;
                    this.txtGodown.SelectedId = this.additionalInfo.GodownId;

                    this.txtRack.Text = this.additionalInfo.Rack;
                }
            }
        }

        /// <summary>
        /// Both child popups are created on the first click only and reused afterwards. They live
        /// in the parent form's Controls, not in this control.
        /// </summary>
        private ctlGodown godownControl = null;

        private ctlBatchMaster batchControl = null;

        /// <summary>
        /// Both list views are created here and moved into pnlSelect on Load. Each is docked Fill
        /// there, so they occupy the same area, and each text box's focus handler hides the other
        /// box's list.
        /// </summary>
        private GistListViewWithActionBar listviewGodown = new GistListViewWithActionBar();

        private GistListViewWithActionBar listviewBatch = new GistListViewWithActionBar();

        private ReadOnlyCollection<GodownEntity> godownList;

        private ReadOnlyCollection<ProductBatchEntity> batchList;
        #endregion

        #region Constructor

        /// <summary>
        /// The handlers are attached after InitializeComponent because the text boxes exist only
        /// once it has run.
        /// </summary>
        public ctlStockJournalBatch()
        {
            this.InitializeComponent();

            this.txtBatchNumber.OnFocus += new EventHandler<TextBoxOnFocusEventArgs>(this.txtBatchNumber_OnFocus);
            this.txtBatchNumber.AfterSelect += new EventHandler<ListAfterSelectEventArgs>(this.txtBatchNumber_AfterSelect);

            this.txtGodown.OnFocus += new EventHandler<TextBoxOnFocusEventArgs>(this.txtGodown_OnFocus);
        }
        #endregion

        #region Methods

        /// <summary>
        /// A non-null id is parsed as a Guid, and Guid.Parse throws FormatException if its text is
        /// not a Guid. The batch is then loaded so Done can copy its rates. A null id opens the New
        /// Batch popup instead.
        /// </summary>
        private void txtBatchNumber_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            if (e.Id != null)
            {
                Guid batchId = Guid.Parse(e.Id.ToString());
                this.productBatch = new ProductSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId).GetProductBatch(batchId);
            }
            else
            {
                this.btnNewBatch_Click(sender, e);
            }
        }

        /// <summary>
        /// Hides the batch list so it does not cover the godown list, which sits in the same docked
        /// area.
        /// </summary>
        private void txtGodown_OnFocus(object sender, TextBoxOnFocusEventArgs e)
        {
            if (this.listviewBatch != null)
            {
                this.listviewBatch.Visible = false;
            }
        }

        private void txtBatchNumber_OnFocus(object sender, TextBoxOnFocusEventArgs e)
        {
            if (this.listviewGodown != null)
            {
                this.listviewGodown.Visible = false;
            }
        }

        /// <summary>
        /// Must run after AdditionalInfo is set. Example label: with BatchCaption "Lot" and color
        /// and size both allowed, the label is "Lot/Color/Size"; with batch off and only size on,
        /// it is "Size".
        /// </summary>
        public void SetVisibility()
        {
            // Setting Batch / Color / Size 
            string label = SettingVariables.Product.IsBatchAllowed ? SettingVariables.Product.BatchCaption : string.Empty;
            if (SettingVariables.Product.IsColorAllowed)
            {
                label += string.IsNullOrEmpty(label) ? "Color" : "/Color";
            }

            if (SettingVariables.Product.IsSizeAllowed)
            {
                label += string.IsNullOrEmpty(label) ? "Size" : "/Size";
            }

            this.txtBatchNumber.Label = label;

            // With a product, the batch box is enabled when batches are allowed. Otherwise it is
            // enabled when color is allowed and the product maintains color, or when size is
            // allowed and the product maintains size. Without a product, any of the three settings
            // enables it.
            if (this.AdditionalInfo.ProductMaster != null)
            {
                this.txtBatchNumber.Enabled = SettingVariables.Product.IsBatchAllowed && SettingVariables.Product.IsBatchAllowed ? true :
                                              (SettingVariables.Product.IsColorAllowed && this.AdditionalInfo.ProductMaster.ProductOption.MaintainColor ? true :
                                              SettingVariables.Product.IsSizeAllowed && this.AdditionalInfo.ProductMaster.ProductOption.MaintainSize);
            }
            else
            {
                this.txtBatchNumber.Enabled = SettingVariables.Product.IsBatchAllowed || SettingVariables.Product.IsColorAllowed || SettingVariables.Product.IsSizeAllowed;
            }

            this.txtGodown.Enabled = SettingVariables.Business.MultipleGodownAllowed;

            this.txtRack.Enabled = SettingVariables.Business.RackInventoryAllowed;

            // When enabled, the box gets a pick list and a New Batch button. When disabled, the
            // product's default batch is fetched only if the product differs from
            // OldSelectedProductId, so an unchanged product keeps the current productBatch.
            if (this.txtBatchNumber.Enabled)
            {
                this.btnNewBatch.Visible = true;
                this.BindBatch();
            }
            else
            {
                this.btnNewBatch.Visible = false;
                if (this.AdditionalInfo != null && this.AdditionalInfo.OldSelectedProductId != this.AdditionalInfo.ProductId)
                {
                    this.productBatch = new ProductSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId).GetProductDefaultBatch(this.AdditionalInfo.ProductId);
                }
            }

            // The godown list is loaded and bound only when multiple godowns are allowed.
            // Otherwise btnSave_Click falls back to the default godown.
            if (SettingVariables.Business.MultipleGodownAllowed)
            {
                this.btnNewGodown.Visible = true;
                this.txtGodown.ListviewControl = this.listviewGodown;
                this.txtGodown.ShowListviewActualSize = true;
                this.txtGodown.ListviewOnFocus = true;
                this.godownList = new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List();
                this.txtGodown.BindGodown(this.godownList, false);
            }
            else
            {
                this.btnNewGodown.Visible = false;
            }

            // Both lists start hidden. They appear when a box gets focus, because ListviewOnFocus
            // is set.
            this.listviewBatch.Visible = false;
            this.listviewGodown.Visible = false;
        }

        /// <summary>
        /// Reloads the product's active batches and rebuilds every column and row on each call.
        /// That lets it run again after a new batch is saved without leaving duplicate columns.
        /// </summary>
        private void BindBatch()
        {
            ProductOperationsBAL productOperation = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            this.batchList = productOperation.GetProductActiveBatches(this.AdditionalInfo.ProductId);
            this.txtBatchNumber.DoNotClearListViewItems = true;
            this.txtBatchNumber.ListviewControl = this.listviewBatch;
            this.txtBatchNumber.ShowListviewActualSize = true;
            this.txtBatchNumber.ListviewOnFocus = true;
            this.listviewBatch.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listviewBatch.BringToFront();
            this.listviewBatch.Width = 350;
            this.listviewBatch.Enabled = true;

            this.listviewBatch.Columns.Clear();
            this.listviewBatch.Items.Clear();
            this.listviewBatch.Columns.Add(SettingVariables.Product.BatchCaption, 100, HorizontalAlignment.Left);
            if (SettingVariables.Product.IsExpiryDateAllowed)
            {
                this.listviewBatch.Columns.Add("Exp. Dt.", 50);
            }

            this.listviewBatch.Columns.Add("Pur. Rate", 70, HorizontalAlignment.Right);
            this.listviewBatch.Columns.Add("Sales Rate", 70, HorizontalAlignment.Right);
            // The bulk rate columns are always added, with width 0 when unit conversion is hidden.
            // This keeps the sub-item order matching the four rate values each row adds.
            this.listviewBatch.Columns.Add("Bulk Pur. Rate", SettingVariables.Product.ShowUnitConversation ? 70 : 0, HorizontalAlignment.Right);
            this.listviewBatch.Columns.Add("Bulk Sales Rate", SettingVariables.Product.ShowUnitConversation ? 70 : 0, HorizontalAlignment.Right);

            ListViewItem item;
            string batchText = string.Empty;
            // Each row's Tag holds the BatchId. The expiry sub-item is added under the same
            // setting as its column, so the rows stay aligned with the header.
            foreach (ProductBatchEntity batch in this.batchList)
            {
                batchText = this.GetBatchText(batch);
                // A batch whose display text is empty gets no row. This happens, for example, when
                // batches are off and the batch has neither a color nor a size.
                if (!string.IsNullOrEmpty(batchText))
                {
                    item = new ListViewItem();
                    item.Tag = batch.BatchId;
                    item.Text = batchText;
                    if (SettingVariables.Product.IsExpiryDateAllowed)
                    {
                        // The expiry is shown as month and two-digit year; a batch without an
                        // expiry gets an empty cell.
                        item.SubItems.Add(batch.ExpDate.HasValue ? batch.ExpDate.Value.ToString("MM/yy") : string.Empty);
                    }

                    item.SubItems.Add(batch.PurchaseRate.ToString(SettingVariables.Business.AmountFormat));
                    item.SubItems.Add(batch.SalesRate.ToString(SettingVariables.Business.AmountFormat));
                    item.SubItems.Add(batch.BulkPurchaseRate.ToString(SettingVariables.Business.AmountFormat));
                    item.SubItems.Add(batch.BulkSalesRate.ToString(SettingVariables.Business.AmountFormat));
                    this.listviewBatch.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Joins the enabled parts with "/". Batch "B1", color Red and size M give "B1/Red/M". With
        /// batches off, color Red and no size, the result is "Red". A null color or size is
        /// skipped.
        /// </summary>
        private string GetBatchText(ProductBatchEntity batch)
        {
            string batchText = string.Empty;
            if (SettingVariables.Product.IsBatchAllowed)
            {
                batchText = batch.BatchNumber;
            }

            if (SettingVariables.Product.IsColorAllowed && batch.ColorMaster != null)
            {
                batchText += string.IsNullOrEmpty(batchText) ? batch.ColorMaster.ColorName : "/" + batch.ColorMaster.ColorName;
            }

            if (SettingVariables.Product.IsSizeAllowed && batch.SizeMaster != null)
            {
                batchText += string.IsNullOrEmpty(batchText) ? batch.SizeMaster.SizeName : "/" + batch.SizeMaster.SizeName;
            }

            return batchText;
        }

        private void ctlPurchaseLineItem_Enter(object sender, System.EventArgs e)
        {
            this.Refresh();
        }
        #endregion

        /// <summary>
        /// Raised from Done with the updated AdditionalInfo in SaveEventArgs.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveBatchEvent;


        /// <summary>
        /// The parent form validates the boxes in pnlMain; godown and batch are marked
        /// RequiredField in the designer. Validation failure stops here, and AdditionalInfo stays
        /// unchanged.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!((BaseWindow)this.ParentForm).ValidateInput(this.pnlMain, false))
            {
                return;
            }

            // With multiple godowns the selected id and name are stored. Otherwise only the
            // default godown's id is stored, and if no default godown is returned, GodownId keeps
            // its previous value.
            if (SettingVariables.Business.MultipleGodownAllowed)
            {
                this.AdditionalInfo.GodownId = Guid.Parse(this.txtGodown.SelectedId.ToString());
                this.AdditionalInfo.GodownName = this.txtGodown.Text;
            }
            else
            {
                GodownEntity defaultGodown = new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetDefaultGodown();
                if (defaultGodown != null)
                {
                    this.AdditionalInfo.GodownId = defaultGodown.GodownId;
                }
            }

            this.AdditionalInfo.Rack = this.txtRack.Text;

            // When the batch box is enabled, the chosen batch is stored. If productBatch was
            // loaded for a different batch, it is dropped so its rates are not copied.
            if (this.txtBatchNumber.Enabled)
            {
                this.AdditionalInfo.BatchId = Guid.Parse(this.txtBatchNumber.SelectedId.ToString());
                this.AdditionalInfo.BatchNumber = this.txtBatchNumber.Text;
                if (this.productBatch != null && this.productBatch.BatchId != this.AdditionalInfo.BatchId)
                {
                    this.productBatch = null;
                }
            }
            else
            {
                // When the box is disabled, the default batch is fetched again here, whatever
                // SetVisibility loaded, and supplies both the id and the rates.
                this.productBatch = new ProductSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId).GetProductDefaultBatch(this.AdditionalInfo.ProductId);
                this.AdditionalInfo.BatchId = this.productBatch.BatchId;
                this.AdditionalInfo.BatchNumber = this.productBatch.BatchNumber;
            }

            // productBatch is set only by picking a list entry or by the default-batch branch
            // above, and is dropped when it is not this line's batch, so rates are copied only
            // from this line's resolved batch; otherwise the rates already on AdditionalInfo stay
            // as they were.
            if (this.productBatch != null)
            {
                this.AdditionalInfo.PurchaseRate = this.productBatch.PurchaseRate;
                this.AdditionalInfo.SalesRate = this.productBatch.SalesRate;
                this.AdditionalInfo.MRP = this.productBatch.MRP;
                // Bulk rates are copied only when unit conversion is shown; otherwise the existing
                // values on AdditionalInfo stay.
                if (SettingVariables.Product.ShowUnitConversation)
                {
                    this.AdditionalInfo.BulkPurchaseRate = this.productBatch.BulkPurchaseRate;
                    this.AdditionalInfo.BulkSalesRate = this.productBatch.BulkSalesRate;
                }
            }

            // DoNotHidePopup is cleared before subscribers run. DonotCloseOnEscape is cleared and
            // the popup is hidden only after they return.
            this.listviewBatch.Visible = false;
            this.listviewGodown.Visible = false;
            ((BaseWindow)this.ParentForm).DoNotHidePopup = false;
            if (this.SaveBatchEvent != null)
            {
                this.SaveBatchEvent(sender, new SaveEventArgs { AdditionalInfo = this.AdditionalInfo });
            }

            ((BaseWindow)this.ParentForm).DonotCloseOnEscape = false;
            ((BaseWindow)this.ParentForm).HidePopup();
        }



        /// <summary>
        /// Both list views fill pnlSelect and overlap, so visibility alone decides which one shows.
        /// </summary>
        private void ctlPurchaseLineItem_Load(object sender, EventArgs e)
        {
            this.pnlSelect.Controls.Add(this.listviewGodown);
            this.pnlSelect.Controls.Add(this.listviewBatch);
            this.listviewGodown.Dock = DockStyle.Fill;
            this.listviewBatch.Dock = DockStyle.Fill;
            this.listviewGodown.Visible = false;
            this.listviewBatch.Visible = false;
        }

        /// <summary>
        /// DoNotHidePopup stays set while the godown popup is open; both of the child's handlers
        /// clear it. The popup sits at the parent's bottom left: a 700-high parent gives Top 700 −
        /// 350 = 350. This control stays disabled until the child saves or closes.
        /// </summary>
        private void btnNewGodown_Click(object sender, EventArgs e)
        {
            ((BaseWindow)this.ParentForm).DoNotHidePopup = true;

            if (this.godownControl == null)
            {
                this.godownControl = new ctlGodown();
                this.godownControl.BorderStyle = BorderStyle.FixedSingle;
                this.godownControl.Width = 700;
                this.godownControl.Height = 350;
                this.godownControl.Left = 0;
                this.godownControl.Top = this.ParentForm.Height - this.godownControl.Height;
                this.godownControl.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(this.ctlGodown1_ControlCloseEvent);
                this.godownControl.SaveAccountEvent += new EventHandler<SaveEventArgs>(this.ctlGodown1_SaveAccountEvent);
                this.ParentForm.Controls.Add(this.godownControl);
            }
            this.godownControl.BringToFront();
            this.godownControl.Enabled = true;
            this.godownControl.Visible = true;
            this.godownControl.Focus();
            this.Enabled = false;
        }

        /// <summary>
        /// Reloads and rebinds the godown list so the new godown can be picked, then re-enables
        /// this control and returns focus to the godown box.
        /// </summary>
        private void ctlGodown1_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            ((BaseWindow)this.ParentForm).DoNotHidePopup = false;
            this.godownList = new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List();
            this.txtGodown.BindGodown(this.godownList, false);
            this.Enabled = true;
            this.godownControl.Visible = false;
            this.txtGodown.SetFocus();
        }

        /// <summary>
        /// Closing without saving leaves the godown list as it was and returns focus to the New
        /// Godown button.
        /// </summary>
        private void ctlGodown1_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            ((BaseWindow)this.ParentForm).DoNotHidePopup = false;
            this.Enabled = true;
            this.godownControl.Visible = false;
            this.btnNewGodown.Focus();
        }

        /// <summary>
        /// Also sets DonotCloseOnEscape, which neither batch child handler clears; btnSave_Click
        /// does. Size and position are reapplied on every click. The child is given the product id
        /// only when AdditionalInfo is set.
        /// </summary>
        private void btnNewBatch_Click(object sender, EventArgs e)
        {
            ((BaseWindow)this.ParentForm).DoNotHidePopup = true;
            ((BaseWindow)this.ParentForm).DonotCloseOnEscape = true;
            if (this.batchControl == null)
            {
                this.batchControl = new ctlBatchMaster();
                this.ParentForm.Controls.Add(this.batchControl);
                this.batchControl.BorderStyle = BorderStyle.FixedSingle;
                this.batchControl.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(this.batchControl_ControlCloseEvent);
                this.batchControl.SaveAccountEvent += new EventHandler<SaveEventArgs>(this.batchControl_SaveAccountEvent);
            }

            this.batchControl.Width = 950;
            this.batchControl.Height = 325;
            this.batchControl.Left = 0;
            this.batchControl.Top = this.ParentForm.Height - this.batchControl.Height;
            if (this.AdditionalInfo != null)
            {
                this.batchControl.SetValue(this.AdditionalInfo.ProductId);
            }

            this.Enabled = false;
            this.batchControl.Visible = true;
            this.batchControl.Enabled = true;
            this.batchControl.BringToFront();
            this.batchControl.Focus();
        }

        /// <summary>
        /// Rebinds the batch list so the new batch appears. productBatch stays unchanged until the
        /// user picks an entry.
        /// </summary>
        private void batchControl_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            ((BaseWindow)this.ParentForm).DoNotHidePopup = false;
            this.batchControl.Visible = false;
            this.Enabled = true;
            this.BindBatch();
            this.txtBatchNumber.SetFocus();
        }

        /// <summary>
        /// Closing without saving keeps the current batch list and returns focus to the New Batch
        /// button.
        /// </summary>
        private void batchControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            ((BaseWindow)this.ParentForm).DoNotHidePopup = false;
            this.batchControl.Visible = false;
            this.Enabled = true;
            this.btnNewBatch.Focus();
        }
    }
}
