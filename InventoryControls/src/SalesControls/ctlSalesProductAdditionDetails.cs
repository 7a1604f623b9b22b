/*
 * Edits the extra details of one sales line item: discounts, excise and cess rates, a sales man, a
 * source purchase line item and sub-batch entries. The host calls SetDetail first, which fills the
 * fields, stores the entity and disables Done. Entering the control then re-enables Done, shows
 * only the panels the business settings allow, and loads the sales man and purchase invoice lists.
 * Done validates the inputs, writes the values back into the same stored entity and raises
 * SaveEvent with it.
 */
namespace InventoryControls.SalesControls
{
    #region NameSpace

    using System.Windows.Forms;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    using RenneLia.EventArguments;
    using RenneLia.Common.Settings;
    using RenneLia.CustomControls;
    using RenneLia.CoreControls.UserControls;
    using RenneLia.BAL.Inventory.Vouchers;
    using RenneLia.Common;
    using RenneLia.Vouchers.InventoryEntities;

    using InventoryControls.BatchControls;

    using RenneLia.BAL.Master.InventoryMastersBAL;
    using RenneLia.Master.InventoryMasterEntities;

    #endregion NameSpace

    /// <summary>
    /// Control for Addition Details Control
    /// </summary>
    public partial class ctlSalesProductAdditionDetails : InventoryControlBase
    {
        #region Variable Declaration

        /// <summary>
        /// the items of list view
        /// </summary>
        private ReadOnlyCollection<SalesManEntity> lstSalesMan;

        /// <summary>
        /// Sales line item additional entity
        /// </summary>
        private SalesLineItemAdditionalEntity salesLineItemAdditionalEntity;

        /// <summary>
        /// Pop-up list of purchase invoices for txtPurLineItemId; created hidden in the constructor
        /// and filled by BindPurchaseLineItem.
        /// </summary>
        GistListViewWithActionBar listViewPurchaseInvoiceControl;

        /// <summary>
        /// Product whose purchase line items are offered; copied from the entity in SetDetail and
        /// read by BindPurchaseLineItem.
        /// </summary>
        Guid productId;

        #endregion Variable Declaration

        #region Constructor

        /// <summary>
        /// Builds the designer layout, then adds the purchase invoice list view, which is not part
        /// of the designer code.
        /// </summary>
        public ctlSalesProductAdditionDetails()
        {
            InitializeComponent();

            //initialize list view control 
            this.listViewPurchaseInvoiceControl = new GistListViewWithActionBar() { Visible = false };

            // The sales man field is editable only when the business setting for sales men is on;
            // the same setting also controls pnlSalesMan visibility on Enter.
            this.txtSalesMan.Enabled = SettingVariables.Business.SalesMan;
            // The handler is empty, so a selection only sets the text box's own state, which
            // btnDone_Click reads later.
            this.txtSalesMan.AfterSelect += this.txtSalesMan_AfterSelect;
            // The inherited list view stays hidden until Enter attaches it to txtSalesMan.
            this.ListViewCtl.Visible = false;

            // Added directly to this control and brought to front so that, once shown, it draws
            // above the docked panels.
            this.Controls.Add(this.listViewPurchaseInvoiceControl);
            this.listViewPurchaseInvoiceControl.BringToFront();
        }

           #endregion Constructor

        #region Events

        #region txtSalesMan_AfterSelect

        /// <summary>
        /// This will fire after selection done
        /// </summary>
        /// <param name="sender">Object of the caller</param>
        /// <param name="e">Event Arguments</param>
        private void txtSalesMan_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
        }

        #endregion txtSalesMan_AfterSelect

        #endregion Events

        #region Methods

        #region SetDetail

        /// <summary>
        /// To set the the details of the sales.
        /// </summary>
        /// <param name="salesLineItemAdditionalEntity">Addition Properties details</param>
        public void SetDetail(SalesLineItemAdditionalEntity salesLineItemAdditionalEntity)
        {
            // Done stays disabled until the Enter handler runs, so the user cannot save before the
            // lists are loaded.
            this.btnDone.Enabled = false;

            // Must be set before Enter, because BindPurchaseLineItem queries purchase line items
            // by this id.
            productId = salesLineItemAdditionalEntity.ProductId;

            // Rates are shown using the business amount format; for example, if that format were
            // "0.00", an ExcisePer of 12.5 would show as 12.50.
            this.txtCess1.Text = salesLineItemAdditionalEntity.ExciseCess1Per.ToString(SettingVariables.Business.AmountFormat);
            this.txtCess2.Text = salesLineItemAdditionalEntity.ExciseCess2Per.ToString(SettingVariables.Business.AmountFormat);
            this.txtExcise.Text = salesLineItemAdditionalEntity.ExcisePer.ToString(SettingVariables.Business.AmountFormat);

            this.txtDiscount2.Text = salesLineItemAdditionalEntity.Discount2.ToString(SettingVariables.Business.AmountFormat);
            this.txtDiscount3.Text = salesLineItemAdditionalEntity.Discount3.ToString(SettingVariables.Business.AmountFormat);
            // Keeps the stored purchase line item id; BindPurchaseLineItem may later replace the
            // shown invoice number with one looked up from this id.
            this.txtPurLineItemId.SelectedId = salesLineItemAdditionalEntity.PurLineItemId;
            this.txtPurLineItemId.Text = salesLineItemAdditionalEntity.PurchaseInvoiceNumber;

            // Kept as the same instance; Enter reads its SalesManId and btnDone_Click writes into
            // it without a null check, so SetDetail must run before Done is clicked.
            this.salesLineItemAdditionalEntity = salesLineItemAdditionalEntity;

            this.ctlBulkEntry1.SetSubBatchEntry(this.salesLineItemAdditionalEntity.SubBatchEntryEntities);
        }

        #endregion SetDetail

        /// <summary>
        /// Fills the purchase invoice list for the current product and attaches it to
        /// txtPurLineItemId; called from Enter only for excise invoices.
        /// </summary>
        private void BindPurchaseLineItem()
        {
            PurchaseOperationsBAL purOpBAL = new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            ReadOnlyCollection<SelectPurchaseLineItem> purLineItems = purOpBAL.GetPurchaseLineItems(this.productId);
            
            // With no purchase line items the list view is not set up, and txtPurLineItemId keeps
            // whatever list settings it had before.
            if (purLineItems != null && purLineItems.Count > 0)
            {
                // When an id is already selected, the shown text is refreshed from the invoice
                // number looked up by that id.
                if (txtPurLineItemId.SelectedId != null && !string.IsNullOrEmpty(txtPurLineItemId.SelectedId.ToString()))
                {
                    this.txtPurLineItemId.Text = purOpBAL.GetInvoiceNumberByLineItemId(Guid.Parse(txtPurLineItemId.SelectedId.ToString()));
                }

                // Positions the list just below the text box, using the text box's coordinates.
                this.listViewPurchaseInvoiceControl.Left = this.txtPurLineItemId.Left;
                this.listViewPurchaseInvoiceControl.Top = this.txtPurLineItemId.Top + this.txtPurLineItemId.Height;

                this.txtPurLineItemId.ListviewControl = this.listViewPurchaseInvoiceControl;
                txtPurLineItemId.ListviewOnFocus = true;
                txtPurLineItemId.ShowListviewActualSize = true;
                // Items are added here, not by the text box, so they must not be cleared when it
                // opens the list.
                txtPurLineItemId.DoNotClearListViewItems = true;
                
                // Columns and items are cleared first because Enter can run many times; without
                // this each entry would add duplicate columns and rows.
                this.listViewPurchaseInvoiceControl.Columns.Clear();
                this.listViewPurchaseInvoiceControl.Items.Clear();

                this.listViewPurchaseInvoiceControl.Columns.Add("Invoice No.", 100);
                this.listViewPurchaseInvoiceControl.Columns.Add("Invoice Date", 100);
                this.listViewPurchaseInvoiceControl.Columns.Add("Supplier Name", 100);
                this.listViewPurchaseInvoiceControl.Columns.Add("Product Name", 100);
                this.listViewPurchaseInvoiceControl.Columns.Add("Quantity", 100, HorizontalAlignment.Right);
                this.listViewPurchaseInvoiceControl.Columns.Add("Pur. Rate", 100, HorizontalAlignment.Right);

                // The first row is the not-applicable entry and has no Tag, unlike the invoice
                // rows below it.
                ListViewItem listViewItem = new ListViewItem()
                {
                    Text = GistListViewWithActionBar.NotApplicableListItem
                };

                this.listViewPurchaseInvoiceControl.Items.Add(listViewItem);

                foreach (SelectPurchaseLineItem item in purLineItems)
                {
                    listViewItem = new ListViewItem();
                    listViewItem.Text = item.InvoiceNumber;
                    // Each invoice row carries its purchase line item id in Tag; the visible
                    // columns are only for display.
                    listViewItem.Tag = item.PurLineItemId;

                    listViewItem.SubItems.Add(item.InvoiceDate.ToString(SettingVariables.Business.DateFormat));
                    listViewItem.SubItems.Add(item.SupplierName);
                    listViewItem.SubItems.Add(item.ProductName);
                    listViewItem.SubItems.Add(item.Quantity.ToString());
                    listViewItem.SubItems.Add(item.PurchaseRate.ToString(SettingVariables.Business.AmountFormat));

                    this.listViewPurchaseInvoiceControl.Items.Add(listViewItem);
                }
            }
        }

        #region ctlSalesProductAdditionDetails_Enter

        /// <summary>
        /// If the Control is entered, fills the Sales Man list.
        /// </summary>
        /// <param name="sender">Object of the caller</param>
        /// <param name="e">Event Arguments</param>
        private void ctlSalesProductAdditionDetails_Enter(object sender, EventArgs e)
        {
            // Re-enables the Done button that SetDetail disabled.
            this.btnDone.Enabled = true;

            // Both conditions must hold; for example, with excise allowed but IsExciseInvoice
            // false, the panel is hidden and no purchase query runs.
            this.pnlExcise.Visible = SettingVariables.Business.ExciseAllowed && IsExciseInvoice;

            if (SettingVariables.Business.ExciseAllowed && IsExciseInvoice)
            {
                BindPurchaseLineItem();
            }

            this.pnlSalesMan.Visible = SettingVariables.Business.SalesMan;
            // The sub-batch grid is only hidden here; btnDone_Click still reads its entries.
            this.ctlBulkEntry1.Visible = SettingVariables.Business.AllowBulkSalesItems;

            this.pnlDiscount.Visible = SettingVariables.Business.MultipleDiscountAllowed;

            if (SettingVariables.Business.SalesMan)
            {
                // The inherited list view is placed to the right of the sales man text box.
                this.ListViewCtl.Left = this.txtSalesMan.Left + this.txtSalesMan.Width;
                this.ListViewCtl.Top = this.txtSalesMan.Top;
                this.txtSalesMan.ListviewControl = this.ListViewCtl;
                // Reloads the sales man list on each entry, so changes made elsewhere show up.
                this.lstSalesMan = new SalesManOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List();

                this.txtSalesMan.BindSalesMan(this.lstSalesMan, false);
                // Preselects the stored sales man only when a non-empty id exists; if no listed
                // sales man has that id, the field keeps its text.
                if (this.salesLineItemAdditionalEntity != null && this.salesLineItemAdditionalEntity.SalesManId != null && this.salesLineItemAdditionalEntity.SalesManId != Guid.Empty)
                {
                    SalesManEntity salesMan = this.lstSalesMan.Where(w => w.SalesManId == this.salesLineItemAdditionalEntity.SalesManId).FirstOrDefault();

                    if (salesMan != null)
                    {
                        this.txtSalesMan.Text = salesMan.PersonName;
                        this.txtSalesMan.SelectedId = salesMan.SalesManId;
                    }
                }

                this.ListViewCtl.BringToFront();
            }
            // Moves focus to the main panel once the lists are set up.
            this.normalPanelMain.Focus();
        }

        #endregion ctlSalesProductAdditionDetails_Enter

        #region btnDone_Click

        /// <summary>
        /// Fires when done is clicked and fires save event
        /// </summary>
        /// <param name="sender">Object of the caller</param>
        /// <param name="e">Event Arguments</param>
        private void btnDone_Click(object sender, EventArgs e)
        {
            // If validating the main panel fails, the click does nothing and no value is written
            // back.
            if (!((RenneLia.BaseWindow)this.ParentForm).ValidateInput(this.normalPanelMain, false))
            {
                //do nothing
            }
            else
            {
                // The sales man panel is validated again on its own; if it fails, the method
                // returns before any field of the entity is changed.
                if (!((RenneLia.BaseWindow)this.ParentForm).ValidateInput(this.pnlSalesMan, false))
                {
                    return;
                }

                if (SettingVariables.Business.SalesMan)
                {
                    // Parses the selected id's string form into a Guid; this runs only after
                    // pnlSalesMan has passed ValidateInput.
                    this.salesLineItemAdditionalEntity.SalesManId = Guid.Parse(this.txtSalesMan.SelectedId.ToString());
                }

                // The rates are copied whether or not their panels are visible, so hidden fields
                // still write their current values.
                this.salesLineItemAdditionalEntity.Discount2 = this.txtDiscount2.TextBoxDecimal;
                this.salesLineItemAdditionalEntity.Discount3 = this.txtDiscount3.TextBoxDecimal;
                this.salesLineItemAdditionalEntity.ExcisePer = this.txtExcise.TextBoxDecimal;
                this.salesLineItemAdditionalEntity.ExciseCess1Per = this.txtCess1.TextBoxDecimal;
                this.salesLineItemAdditionalEntity.ExciseCess2Per = this.txtCess2.TextBoxDecimal;

                // With no selection, PurLineItemId and PurchaseInvoiceNumber keep the values the
                // entity had from SetDetail.
                if (txtPurLineItemId.SelectedId != null && !string.IsNullOrEmpty(txtPurLineItemId.SelectedId.ToString()))
                {
                    this.salesLineItemAdditionalEntity.PurLineItemId = Guid.Parse(txtPurLineItemId.SelectedId.ToString());
                    this.salesLineItemAdditionalEntity.PurchaseInvoiceNumber = this.txtPurLineItemId.Text;
                }

                // Replaces the sub-batch list with the grid's current entries.
                this.salesLineItemAdditionalEntity.SubBatchEntryEntities = this.ctlBulkEntry1.GetSubBatchEntries();

                //To fire save event
                if (this.SaveEvent != null)
                {
                    // Passes the button as sender and the same entity instance given to SetDetail,
                    // now updated.
                    this.SaveEvent(sender, new SaveEventArgs() { AdditionalInfo = this.salesLineItemAdditionalEntity });
                }
            }
        }

        #endregion btnDone_Click

        #endregion Methods

        #region Events

        /// <summary>
        /// Will Fires when user press alt+d or done button is clicked
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveEvent;

        #endregion Events

        /// <summary>
        /// Set by the host; Enter reads it together with the excise setting to decide whether to
        /// show the excise panel and load the purchase invoices.
        /// </summary>
        public bool IsExciseInvoice { get; set; }
    }
}
