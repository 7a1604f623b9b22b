using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Linq;

using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using static RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.Enums;
using RenneLia.EventArguments;
using RenneLia.Master.Account.Entities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.BAL.SqlHelper;
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.Common.Resources;
using RenneLia.Common.DeleteOperations;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.Vouchers.InventoryEntities;


/// <summary>
/// This user control to manage the product addition additional ingormation such as discount and excise details and sales men
/// </summary>
/// <CreatedDate>4th Aug 2013</CreatedDate>
namespace RenneLia.SalesUserControls
{
    public partial class ctlSalesProductAdditionDetails : SalesBaseControl
    {
        //DECLARING PRIVATE GLOBAL LIST OBJECT, FOR HOLDING AVAILABLE SALES MEN
        ReadOnlyCollection<SalesManEntity> lstSalesMan;
        //DECLARING PRIVATE GLOBAL OBJECT OF SalesLineItemAdditionalEntity
        SalesLineItemAdditionalEntity salesLineItemAdditionalEntity;

        //DECLARING PURCHASE INVOICE LIST VIEW
        GistListViewWithActionBar listViewPurchaseInvoiceControl;

        Guid productId;
        /// <summary>
        /// Event handler for to save or done
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveEvent;

        /// <summary>
        /// Gets or sets Is Excise Invoice 
        /// </summary>
        /// <CreatedDate>4th Aug 2013</CreatedDate>
        public bool IsExciseInvoice { get; set; }

        /// <summary>
        /// Default Constructor 
        /// </summary>
        /// <CreatedDate>4th Aug 2013</CreatedDate>
        public ctlSalesProductAdditionDetails()
        {
            InitializeComponent();
            // Created hidden and added to this control in code, not in the designer, so it can
            // float over the panels as the purchase invoice drop-down.
            listViewPurchaseInvoiceControl = new GistListViewWithActionBar() { Visible = false };
            // disabling the sales man if the business setting is set as not to have sales man 
            txtSalesMan.Enabled = SettingVariables.Business.SalesMan;

            txtSalesMan.AfterSelect += new EventHandler<ListAfterSelectEventArgs>(txtSalesMan_AfterSelect);

            // The inherited salesman list starts hidden; the text box shows it when needed.
            ListViewCtl.Visible = false;

            //ADDING NEW USERCONTROL FOR SELECTING PURCHASE VOUCHER
            this.Controls.Add(listViewPurchaseInvoiceControl);
            // Must be in front of the docked panels, or the drop-down list is hidden behind them.
            listViewPurchaseInvoiceControl.BringToFront();


        }

        /// <summary>
        /// Sales man selection event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        // <CreatedDate>4th Aug 2013</CreatedDate>
        void txtSalesMan_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
        }

        /// <summary>
        /// Sets value to controls from entity object
        /// </summary>
        /// <param name="salesLineItemAdditionalEntity">Object that is of type SalesLineItemAdditionalEntity, for holding the details for addition</param>
        /// <CreatedDate>4th Aug 2013</CreatedDate>
        public void SetDetail(SalesLineItemAdditionalEntity salesLineItemAdditionalEntity)
        {
            // Done stays disabled until the Enter handler has applied the visibility settings and
            // bound the lists, so the values cannot be sent back before the panel is set up.
            btnDone.Enabled = false;
            productId = salesLineItemAdditionalEntity.ProductId;
            // All percentages are shown in the business amount format so they read the same as
            // amounts on the invoice.
            txtCess1.Text = salesLineItemAdditionalEntity.ExciseCess1Per.ToString(SettingVariables.Business.AmountFormat);
            txtCess2.Text = salesLineItemAdditionalEntity.ExciseCess2Per.ToString(SettingVariables.Business.AmountFormat);
            txtExcise.Text = salesLineItemAdditionalEntity.ExcisePer.ToString(SettingVariables.Business.AmountFormat);

            txtDiscount2.Text = salesLineItemAdditionalEntity.Discount2.ToString(SettingVariables.Business.AmountFormat);
            txtDiscount3.Text = salesLineItemAdditionalEntity.Discount3.ToString(SettingVariables.Business.AmountFormat);

            txtPurLineItemId.SelectedId = salesLineItemAdditionalEntity.PurLineItemId;
            txtPurLineItemId.Text = salesLineItemAdditionalEntity.PurchaseInvoiceNumber;

            // The entity is kept by reference; btnDone_Click writes the edited values into this
            // same object before raising SaveEvent.
            this.salesLineItemAdditionalEntity = salesLineItemAdditionalEntity;
        }

        /// <summary>
        /// Binds the purchase line items 
        /// </summary>
        /// <CreatedDate>4th Aug 2013</CreatedDate>
        private void BindPurchaseLineItem()        
        
       
        {

            PurchaseOperationsBAL purchaseOperationsBAL = new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            ReadOnlyCollection<SelectPurchaseLineItem> lstSelectPurchaseLineItem = purchaseOperationsBAL.GetPurchaseLineItems(productId);

            // With no purchase lines the list view is left as it was and is not attached to
            // txtPurLineItemId, so nothing can be picked.
            if (lstSelectPurchaseLineItem != null && lstSelectPurchaseLineItem.Count > 0)
            {

               

                // Replaces the invoice number given in SetDetail with the one looked up from the
                // selected purchase line id.
                if (txtPurLineItemId.SelectedId != null && !string.IsNullOrEmpty(txtPurLineItemId.SelectedId.ToString()))
                {
                    txtPurLineItemId.Text = purchaseOperationsBAL.GetInvoiceNumberByLineItemId(Guid.Parse(txtPurLineItemId.SelectedId.ToString()));
                }

                listViewPurchaseInvoiceControl.Left = txtPurLineItemId.Left;
                listViewPurchaseInvoiceControl.Top = txtPurLineItemId.Top + txtPurLineItemId.Height;

                txtPurLineItemId.ListviewControl = listViewPurchaseInvoiceControl;

                txtPurLineItemId.ListviewOnFocus = true;
                txtPurLineItemId.ShowListviewActualSize = true;
                // Keeps the rows built here from being cleared by the text box while typing, since
                // they are filled once per Enter.
                txtPurLineItemId.DoNotClearListViewItems = true;

                // Columns and rows are cleared first because this runs on each Enter; without it
                // every entry would append a duplicate set.
                listViewPurchaseInvoiceControl.Columns.Clear();
                listViewPurchaseInvoiceControl.Items.Clear();

                listViewPurchaseInvoiceControl.Columns.Add("Invoice No.", 100);
                listViewPurchaseInvoiceControl.Columns.Add("Invoice Date", 100);
                listViewPurchaseInvoiceControl.Columns.Add("Supplier Name", 100);
                listViewPurchaseInvoiceControl.Columns.Add("Product Name", 100);
                listViewPurchaseInvoiceControl.Columns.Add("Quantity", 100, HorizontalAlignment.Right);
                listViewPurchaseInvoiceControl.Columns.Add("Pur. Rate", 100, HorizontalAlignment.Right);

                // The first row has no Tag, so choosing it gives no purchase line id and
                // btnDone_Click keeps the entity's existing purchase line.
                ListViewItem listitem = new ListViewItem() { Text = GistListViewWithActionBar.NotApplicableListItem };
                listViewPurchaseInvoiceControl.Items.Add(listitem);

                foreach (SelectPurchaseLineItem purchaseLineItem in lstSelectPurchaseLineItem)
                {
                    listitem = new ListViewItem();

                    listitem.Text = purchaseLineItem.InvoiceNumber;
                    // The Tag holds the purchase line id that the text box reports as SelectedId
                    // when this row is chosen.
                    listitem.Tag = purchaseLineItem.PurLineItemId;

                    listitem.SubItems.Add(purchaseLineItem.InvoiceDate.ToString(SettingVariables.Business.DateFormat));
                    listitem.SubItems.Add(purchaseLineItem.SupplierName);
                    listitem.SubItems.Add(purchaseLineItem.ProductName);
                    listitem.SubItems.Add(purchaseLineItem.Quantity.ToString());
                    listitem.SubItems.Add(purchaseLineItem.PurchaseRate.ToString(SettingVariables.Business.AmountFormat));

                    listViewPurchaseInvoiceControl.Items.Add(listitem);
                }
            }
        }

        /// <summary>
        /// Handles the Enter event of the ctlSalesProductAdditionDetails control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        // <CreatedDate>4th Aug 2013</CreatedDate>
        private void ctlSalesProductAdditionDetails_Enter(object sender, EventArgs e)
        {
            btnDone.Enabled = true;
            // setting excise control visibility
            // the excise controls are visible only if excise is allowed and the invoice is an excise invoice
            pnlExcise.Visible = SettingVariables.Business.ExciseAllowed && IsExciseInvoice;
            // Purchase lines are loaded on every Enter, only for excise invoices, and only after
            // productId was set by SetDetail.
            if (SettingVariables.Business.ExciseAllowed && IsExciseInvoice) { BindPurchaseLineItem(); }

            // hiding the sales man control if the business is not set for sales man
            pnlSalesMan.Visible = SettingVariables.Business.SalesMan;
            pnlDiscount.Visible = SettingVariables.Business.MultipleDiscountAllowed;


            if (SettingVariables.Business.SalesMan)
            {
                //salesman list view has to come after the price calculation excise list view and sales man  
                //setting list view position
                ListViewCtl.Left = txtSalesMan.Left + txtSalesMan.Width;
                ListViewCtl.Top = txtSalesMan.Top;
                
                txtSalesMan.ListviewControl = ListViewCtl;
                SalesManOperationsBAL salesManOperationsBAL = new SalesManOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                lstSalesMan = salesManOperationsBAL.GetActiveSalesMen();

                //binding list view with saleman sales names
                txtSalesMan.BindSalesMan(lstSalesMan, false);

                // SetDetail must have run first, or no existing salesman is shown.
                if (salesLineItemAdditionalEntity != null)
                {
                    // A missing or empty id leaves the salesman box as it is; a salesman no longer
                    // in the active list is not shown either.
                    if (salesLineItemAdditionalEntity.SalesManId != null && salesLineItemAdditionalEntity.SalesManId != Guid.Empty)
                    {
                        //LINQ QUERY TO GET THE SALES MAN DETAILS
                        SalesManEntity salesMan = lstSalesMan.Where(w => w.SalesManId == salesLineItemAdditionalEntity.SalesManId).FirstOrDefault();
                        if (salesMan != null)
                        {
                            txtSalesMan.Text = salesMan.PersonName;
                            txtSalesMan.SelectedId = salesMan.SalesManId;
                        }
                    }
                }

                // Brought to front so the salesman list draws over the docked panels instead of
                // behind them.
                ListViewCtl.BringToFront();
            }

            // to put the focus back on the control
            normalPanelMain.Focus();
        }

        /// <summary>
        /// Handles the Click event of the btnDone control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        // <CreatedDate>4th Aug 2013</CreatedDate>
        private void btnDone_Click(object sender, EventArgs e)
        {
            // ValidateInput casts ParentForm to BaseWindow, so this control must be hosted on a
            // BaseWindow form; on any other parent form the cast throws before anything is saved.
            if (!((RenneLia.BaseWindow)ParentForm).ValidateInput(normalPanelMain, false))
            {
                return;
            }

            // validation of sales man
            if (!((RenneLia.BaseWindow)ParentForm).ValidateInput(pnlSalesMan, false)) { return; }

            //setting controls value to entity object
            if (SettingVariables.Business.SalesMan)
            {
                // When salesman is enabled, txtSalesMan is a required field, so validation above
                // is expected to stop an empty selection; Guid.Parse still throws if SelectedId
                // holds no parseable Guid.
                salesLineItemAdditionalEntity.SalesManId = Guid.Parse(txtSalesMan.SelectedId.ToString());
            }

            //multiple discount
            salesLineItemAdditionalEntity.Discount2 = txtDiscount2.TextBoxDecimal;
            salesLineItemAdditionalEntity.Discount3 = txtDiscount3.TextBoxDecimal;

            salesLineItemAdditionalEntity.ExcisePer = txtExcise.TextBoxDecimal;
            salesLineItemAdditionalEntity.ExciseCess1Per = txtCess1.TextBoxDecimal;
            salesLineItemAdditionalEntity.ExciseCess2Per = txtCess2.TextBoxDecimal;

            // The purchase line is only written back when one was picked; otherwise the entity
            // keeps the PurLineItemId and invoice number it had when SetDetail was called.
            if (txtPurLineItemId.SelectedId != null && !string.IsNullOrEmpty(txtPurLineItemId.SelectedId.ToString()))
            {
                salesLineItemAdditionalEntity.PurLineItemId = Guid.Parse(txtPurLineItemId.SelectedId.ToString());
                salesLineItemAdditionalEntity.PurchaseInvoiceNumber = txtPurLineItemId.Text;
            }

            if (SaveEvent != null)
            {
                // Nothing is raised if no handler is attached, so the caller must subscribe to
                // receive the edited entity.
                SaveEvent(sender, new SaveEventArgs() { AdditionalInfo = salesLineItemAdditionalEntity });
            }
        }
    }
}
