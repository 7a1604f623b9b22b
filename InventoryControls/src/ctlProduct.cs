/*
 * A Windows Forms user control for viewing and editing one product: its name, alias, group,
 * manufacturer, units, tax settings, option flags and a grid of opening batch rows. The
 * constructor creates hidden drop-down list views for the lookup text boxes, places a batch grid
 * inside the batch panel, subscribes every handler, seeds defaults from the settings and fetches
 * the default godown once. Leaving the batch, expiry, color, size or rack-wise fields reloads
 * opening data for productId and that godown through GetProductBatchOpening, and passes its
 * BatchOpening to LoadBatch. Tax-type selections turn the matching tax-rate boxes on or off, and
 * choosing a group can fill in the HSN code and tax rates from that group's defaults.
 * LoadConfigFields sets BatchColumnName, and the grid's Enter-key handling compares against that
 * value, so it should run before the grid is used.
 */
using System;
using System.Windows.Forms;
using Core = RenneLia;
using CoreControls = RenneLia.CoreControls;
using CustomControls = RenneLia.CustomControls;

namespace InventoryControls
{
    /// <summary>
    /// User control which provides an interface to view or modify details of a Product
    /// </summary>
    public partial class ctlProduct : InventoryControlBase
    {
        #region Field Region
        /// <summary>
        /// Batch column header, taken from business configuration
        /// </summary>
        private string BatchColumnName;

        private const string DefaultBatchNumber = "-";

        private const string BarCodeColumnName = "Bar Code";

        private const string ExpDateColumnName = "Exp.Dt.";

        private const string ColorColumnName = "Color";
        private const string SizeColumnName = "Size";
        private const string DealColumnName = "Deal";
        private const string MfgDateColumnName = "Mfg. Dt.";
        private const string RackColumnName = "Rack";
        private const string GodownColumnName = "Godown";
        private const string PurRateColumnName = "Pur. Rate";
        private const string BulkPurRateColumnName = "Bulk Pur. Rate";
        private const string BulkSalesRateColumnName = "Bulk Sales Rate";
        private const string SalesRateColumnName = "Sales Rate";
        private const string SalesRateBColumnName = "Sales Rate (B)";
        private const string SalesRateCColumnName = "Sales Rate (C)";
        private const string MRPColumnName = "MRP";
        private const string PTRColumnName = "PTR";
        private const string OpeningStockColumnName = "Opening Stock";
        private const string BulkOpeningStockColumnName = "Bulk Opening";
        /// <summary>
        /// Besides naming the grid header, this value is compared with the active cell's ColumnName
        /// in batchGrid_GridOnKeyPreview to decide when Enter jumps straight to the Save button.
        /// </summary>
        private const string OpeningValueColumnName = "Opening Value";
        private const string OpeningDateColumnName = "Opening Date";

        private decimal totalValue;
        /// <summary>
        /// Created on the first Enter or Tab in the alias box when multiple aliases are allowed,
        /// then kept and reused, so its SaveAccountEvent handler is attached only once.
        /// </summary>
        private MasterControls.ctlProductAlias productAliasControl;

        private System.Collections.ObjectModel.ReadOnlyCollection<RenneLia.Master.InventoryMasterEntities.UnitEntity> lstUnit;

        private System.Collections.ObjectModel.ReadOnlyCollection<RenneLia.Master.InventoryMasterEntities.ManufacturerEntity> lstMfd;

        private System.Collections.ObjectModel.ReadOnlyCollection<RenneLia.Master.InventoryMasterEntities.ProductGroupEntity> lstProductGroup;

        private System.Collections.ObjectModel.ReadOnlyCollection<RenneLia.BusinessEntities.GodownEntity> lstGodown;

        private System.Collections.ObjectModel.ReadOnlyCollection<RenneLia.Master.InventoryMasterEntities.ColorMasterEntity> lstColor;

        private System.Collections.ObjectModel.ReadOnlyCollection<RenneLia.Master.InventoryMasterEntities.SizeMasterEntity> lstSize;

        private System.Collections.ObjectModel.ReadOnlyCollection<RenneLia.CommonEntities.ProductTaxTypeEntity> lstPurTaxType;

        private System.Collections.ObjectModel.ReadOnlyCollection<RenneLia.CommonEntities.ProductTaxTypeEntity> lstSalesTaxType;
        /// <summary>
        /// Stays null until the alias popup is saved with an answer other than No; after that, the
        /// same list is handed back to the popup through BindAlias each time it opens.
        /// </summary>
        private System.Collections.Generic.List<RenneLia.Master.InventoryMasterEntities.ProductAliasEntity> lstProductAlias;
        /// <summary>
        /// Built in the constructor and docked into pnlBatch rather than created by the designer,
        /// so its events and tab order are set up in code.
        /// </summary>
        private RenneLia.CustomControls.GistGrid batchGrid;
        private bool IsDuplicate = false;
        /// <summary>
        /// Read once in the constructor and paired with productId in every call to
        /// GetProductBatchOpening made by the leave handlers.
        /// </summary>
        private Guid defualtGodownId;
        private CoreControls.UserControls.GistListViewWithActionBar listviewPurTaxType;
        private CoreControls.UserControls.GistListViewWithActionBar listviewSalesTaxType;
        private CoreControls.UserControls.GistListViewWithActionBar listviewGroup;
        private CoreControls.UserControls.GistListViewWithActionBar listviewMfd;
        private CoreControls.UserControls.GistListViewWithActionBar listviewUnit1;
        private CoreControls.UserControls.GistListViewWithActionBar listviewBulkUnit;
        /// <summary>
        /// Starts as Guid.Empty and is the product key passed to GetProductBatchOpening.
        /// </summary>
        private Guid productId = Guid.Empty;
        /// <summary>
        /// Overwritten by each leave handler that reloads batch opening data; a null result leaves
        /// the grid untouched.
        /// </summary>
        private RenneLia.Master.InventoryMasterEntities.ProductOpeningEntity productOpeningEntity;
        private MasterControls.ctlProductAdvance productAdvanceControl;

        private System.ComponentModel.IContainer components;
        private CustomControls.NormalPanel pnlBatch;
        private CustomControls.ctlGistTextBox txtDescription;
        private CustomControls.ctlGistTextBox txtSaleTax;
        private CustomControls.ctlGistTextBox txtPurTax;
        private CustomControls.ctlGistTextBox txtIsActive;
        private CustomControls.ctlGistTextBox txtUnit;
        private CustomControls.ctlGistTextBox txtManufacturer;
        private CustomControls.ctlGistTextBox txtGroupName;
        private CustomControls.ctlGistTextBox txtAlias;
        private CustomControls.ctlGistTextBox txtProductName;
        private CustomControls.NormalPanel pnlDescription;
        private CustomControls.NormalPanel pnlGroup;
        private CustomControls.NormalPanel pnlOptions;
        private CustomControls.BoldLabel boldLabel2;
        private CustomControls.ctlGistTextBox txtMaintainBatch;
        private CustomControls.ctlGistTextBox txtExpiryDate;
        private CustomControls.ctlGistTextBox txtMaintainColor;
        private CustomControls.ctlGistTextBox txtMaintainSize;
        private CustomControls.NormalPanel normalPanel6;
        private CustomControls.CloseButton btnClose;
        private CustomControls.SaveButton btnSave;
        private CustomControls.ctlGistTextBox txtPurTaxType;
        private CustomControls.ctlGistTextBox txtSalesTaxType;
        private CustomControls.BoldLabel lblTotalOpeningValue;
        private CustomControls.ctlGistTextBox txtDecimalPlaces;
        private CustomControls.BoldLabel boldLabel1;
        private CustomControls.BoldLabel boldLabel3;
        private CustomControls.BigBoldLabel lblShowAdvance;
        private CustomControls.ctlGistTextBox txtHSNCode;
        private CustomControls.ctlGistTextBox txtCess;
        private CustomControls.ctlGistTextBox txtBulkUnit;
        private CustomControls.ctlGistTextBox txtUnitConversionRate;
        private CustomControls.ctlGistTextBox txtRackWiseStock;
        private CustomControls.NormalPanel normalPanel2;
        private CustomControls.NormalPanel pnlMiddle;
        private CustomControls.NormalPanel pnlTax;
        private CustomControls.HintLabel hintLabel1;
        private CustomControls.ctlGistTextBox txtComposition;
        private CustomControls.HintLabel lblConversionHint;
        private CustomControls.ctlGistTextBox txtDiscount;
        #endregion Field Region

        public event EventHandler<Core.EventArguments.WindowCloseEventArgs> ControlCloseEvent;

        public event EventHandler<Core.EventArguments.SaveEventArgs> SaveAccountEvent;

        /// <summary>
        /// The constructor gives this a default that allows both purchase and sales and takes its
        /// rate selection method from the product settings.
        /// </summary>
        public RenneLia.Master.InventoryMasterEntities.ProductAdvanceEntity ProductAdvanceEntity { get; set; }

        #region LoadControls
        public ctlProduct()
        {
            InitializeComponent();

            // Each lookup box is told which kind of master list its F2 lookup serves; the unit and
            // bulk unit boxes share the ProductUnit kind.
            txtGroupName.F2TypeEnum = CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.ProductGroup;
            txtUnit.F2TypeEnum = CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.ProductUnit;
            txtBulkUnit.F2TypeEnum = CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.ProductUnit;
            txtManufacturer.F2TypeEnum = CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.ProductManufacturer;

            ProductAdvanceEntity = new RenneLia.Master.InventoryMasterEntities.ProductAdvanceEntity
            {
                AllowPurchase = true,
                AllowSales = true,
                ProductRateSelectionMethod = RenneLia.Common.Settings.SettingVariables.Product.ProductRateSelectionMethod
            };

            // These list views start hidden and are added to this control's own Controls
            // collection, then assigned below as the ListviewControl of their text boxes so they
            // serve as those boxes' drop-downs.
            listviewGroup = new CoreControls.UserControls.GistListViewWithActionBar { Visible = false };
            listviewMfd = new CoreControls.UserControls.GistListViewWithActionBar { Visible = false };
            listviewUnit1 = new CoreControls.UserControls.GistListViewWithActionBar { Visible = false };
            listviewBulkUnit = new CoreControls.UserControls.GistListViewWithActionBar { Visible = false };
            this.Controls.Add(this.listviewGroup);
            this.Controls.Add(this.listviewMfd);
            this.Controls.Add(this.listviewUnit1);
            this.Controls.Add(this.listviewBulkUnit);

            // The grid takes the panel's tab index so tabbing reaches it where the panel sits, and
            // NextControl sends focus on to the Save button after the grid.
            batchGrid = new CustomControls.GistGrid { TabIndex = pnlBatch.TabIndex };
            batchGrid.NextControl = btnSave;
            batchGrid.ListView = this.batchGrid.ListViewCtl;
            pnlBatch.Controls.Add(batchGrid);
            batchGrid.Dock = DockStyle.Fill;

            this.txtProductName.OnLeave += new EventHandler<Core.EventArguments.TextBoxOnLeaveEventArgs>(txtProductName_OnLeave);
            this.txtAlias.OnLeave += new EventHandler<Core.EventArguments.TextBoxOnLeaveEventArgs>(txtAlias_OnLeave);
            this.txtAlias.OnKeyPreview += new EventHandler<PreviewKeyDownEventArgs>(txtAlias_OnKeyPreview);
            this.txtUnit.AfterSelect += new EventHandler<Core.EventArguments.ListAfterSelectEventArgs>(txtPurUnit_AfterSelect);
            this.txtBulkUnit.AfterSelect += new EventHandler<Core.EventArguments.ListAfterSelectEventArgs>(TxtBulkUnit_AfterSelect);

            //Changes for customized combolist..
            this.txtManufacturer.ListviewControl = listviewMfd;
            this.txtUnit.ListviewControl = listviewUnit1;
            this.txtBulkUnit.ListviewControl = listviewBulkUnit;
            this.txtGroupName.ListviewControl = listviewGroup;
            // Grid events: a value change, a list selection, key preview for moving to Save, and
            // row deletion, which appends a fresh row.
            this.batchGrid.AfterValueChanged += new EventHandler<Core.EventArguments.TextValueAfterValidateEventArgs>(batchGrid_AfterValueChanged);
            this.batchGrid.AfterSelect += new EventHandler<Core.EventArguments.ListAfterSelectEventArgs>(batchGrid_AfterSelect);
            this.batchGrid.GridOnKeyPreview += new EventHandler<Core.EventArguments.GridOnKeyPreviewEventArgs>(batchGrid_GridOnKeyPreview);
            this.batchGrid.AfterRowDelete += new EventHandler<Core.EventArguments.GridAfterDeleteRowEventArgs>(BatchGrid_AfterRowDelete);
            // Widens the grid's pick list to 320 pixels.
            batchGrid.ListViewCtl.Width = 320;
            //customizing sales tax ,pur tax type
            listviewPurTaxType = new CoreControls.UserControls.GistListViewWithActionBar { Visible = false, Height = 100 };
            listviewSalesTaxType = new CoreControls.UserControls.GistListViewWithActionBar { Visible = false, Height = 100 };
            this.Controls.Add(this.listviewPurTaxType);
            this.Controls.Add(this.listviewSalesTaxType);
            txtSalesTaxType.ListviewControl = listviewSalesTaxType;
            txtPurTaxType.ListviewControl = listviewPurTaxType;


            this.listviewPurTaxType.Visible = false;
            this.listviewSalesTaxType.Visible = false;
            //Decimal places
            this.txtDecimalPlaces.TextBoxDecimal = RenneLia.Common.Settings.SettingVariables.Business.QuantityDecimalPlaces;
            this.txtDecimalPlaces.OnLeave += new EventHandler<Core.EventArguments.TextBoxOnLeaveEventArgs>(txtDecimalPlaces_OnLeave);

            txtPurTaxType.OnLeave += new EventHandler<Core.EventArguments.TextBoxOnLeaveEventArgs>(txtPurTaxType_OnLeave);
            txtSalesTaxType.OnLeave += new EventHandler<Core.EventArguments.TextBoxOnLeaveEventArgs>(txtSalesTaxType_OnLeave);
            txtPurTaxType.AfterSelect += new EventHandler<Core.EventArguments.ListAfterSelectEventArgs>(txtPurTaxType_AfterSelect);
            txtSalesTaxType.AfterSelect += new EventHandler<Core.EventArguments.ListAfterSelectEventArgs>(txtSalesTaxType_AfterSelect);
            txtPurTax.OnLeave += new EventHandler<Core.EventArguments.TextBoxOnLeaveEventArgs>(TxtPurTax_OnLeave);

            txtMaintainBatch.TextBoxValueChanged += new EventHandler<Core.EventArguments.TextValueChangedEventArgs>(txtMaintainBatch_TextBoxValueChanged);
            txtMaintainBatch.OnLeave += new EventHandler<Core.EventArguments.TextBoxOnLeaveEventArgs>(txtMaintainBatch_OnLeave);
            txtRackWiseStock.OnLeave += new EventHandler<Core.EventArguments.TextBoxOnLeaveEventArgs>(TxtRackWiseStock_OnLeave);

            txtExpiryDate.OnLeave += new EventHandler<Core.EventArguments.TextBoxOnLeaveEventArgs>(txtExpiryDate_OnLeave);
            txtMaintainColor.OnLeave += new EventHandler<Core.EventArguments.TextBoxOnLeaveEventArgs>(txtMaintainColor_OnLeave);
            txtMaintainSize.OnLeave += new EventHandler<Core.EventArguments.TextBoxOnLeaveEventArgs>(txtMaintainSize_OnLeave);
            txtGroupName.AfterSelect += new EventHandler<Core.EventArguments.ListAfterSelectEventArgs>(txtGroupName_AfterSelect);

            // The batch and expiry flags start from the product settings. The expiry box is then
            // enabled or disabled only through the batch-flag handlers.
            txtMaintainBatch.TextBoxBoolean = RenneLia.Common.Settings.SettingVariables.Product.IsBatchAllowed;
            txtExpiryDate.TextBoxBoolean = RenneLia.Common.Settings.SettingVariables.Product.IsExpiryDateAllowed;
            txtBulkUnit.ShowListviewActualSize = true;
            // GetDefaultGodown is expected to return an entity, because its GodownId is read
            // directly. The call uses the global user, business and year ids.
            defualtGodownId = new RenneLia.BAL.Master.InventoryMastersBAL.GodownOperationsBAL(RenneLia.Common.GlobalVariables.UserId, RenneLia.Common.GlobalVariables.BusinessId, RenneLia.Common.GlobalVariables.YearId).GetDefaultGodown().GodownId;

            RefreshColorSizeGodown();
            // The conversion rate defaults to 1 so that a product whose bulk unit equals its base
            // unit starts with a one-to-one ratio.
            txtUnitConversionRate.Text = "1";
        }

        /// <summary>
        /// Changing the rack-wise stock option reloads the opening batch data, the same way the
        /// batch, expiry, color and size handlers do.
        /// </summary>
        private void TxtRackWiseStock_OnLeave(object sender, Core.EventArguments.TextBoxOnLeaveEventArgs e)
        {
            productOpeningEntity = GetProductBatchOpening(productId, defualtGodownId);
            if (productOpeningEntity != null)
                this.LoadBatch(productOpeningEntity.BatchOpening);
        }

        private void TxtBulkUnit_AfterSelect(object sender, Core.EventArguments.ListAfterSelectEventArgs e)
        {
            // The units are compared by their displayed text, not by selected ids. With unit
            // "Pcs", bulk unit "Box" and decimal places at 0, decimal places become 2. When both
            // units read "Pcs" and the rate box is empty, the rate is reset to "1".
            if (txtBulkUnit.Text != txtUnit.Text)
            {
                if (txtDecimalPlaces.TextBoxDecimal == 0)
                {
                    txtDecimalPlaces.TextBoxDecimal = 2;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(txtUnitConversionRate.Text))
                {
                    txtUnitConversionRate.Text = "1";
                }
            }
        }

        private void TxtPurTax_OnLeave(object sender, Core.EventArguments.TextBoxOnLeaveEventArgs e)
        {
            // The purchase tax is copied into sales tax only when sales tax is blank or zero. For
            // example, purchase 18 with sales blank gives sales 18, while purchase 18 with sales 5
            // leaves 5 in place.
            if (string.IsNullOrEmpty(txtSaleTax.Text) || txtSaleTax.TextBoxDecimal == 0)
            {
                if (!string.IsNullOrEmpty(txtPurTax.Text))
                    txtSaleTax.Text = txtPurTax.Text;
            }
        }

        private void txtGroupName_AfterSelect(object sender, Core.EventArguments.ListAfterSelectEventArgs e)
        {
            // SelectedId must parse as a Guid, because it goes through Guid.Parse before the group
            // is loaded.
            if (txtGroupName.SelectedId != null && !string.IsNullOrEmpty(txtGroupName.SelectedId.ToString()))
            {
                // The group's defaults apply only while the HSN code is empty, so a code already
                // typed or loaded is never overwritten by picking a group.
                if (string.IsNullOrEmpty(txtHSNCode.Text))
                {
                    var productGroup = new RenneLia.BAL.Master.ProductBAL.ProductGroupOperationsBAL(RenneLia.Common.GlobalVariables.UserId, RenneLia.Common.GlobalVariables.BusinessId, RenneLia.Common.GlobalVariables.YearId)
                                    .Get(Guid.Parse(txtGroupName.SelectedId.ToString()));
                    if (productGroup != null)
                    {
                        txtHSNCode.Text = productGroup.DefaultHSNCode;
                        // A missing or zero default tax rate leaves both tax boxes as they are.
                        // Otherwise both are set to the same rate, formatted with the business
                        // amount format.
                        if (productGroup.DefaultTaxRate.HasValue && productGroup.DefaultTaxRate.Value != 0)
                        {
                            this.txtPurTax.Text = productGroup.DefaultTaxRate.Value.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat);
                            this.txtSaleTax.Text = productGroup.DefaultTaxRate.Value.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the identity of the product and its batch rows so that it is saved as a new product
        /// </summary>
        public void Cloning()
        {
            Id = null;
            // Only the product Id and each row's Tag and RowId are cleared; lstProductAlias,
            // productId and every entered value are kept for the copy.
            foreach (CustomControls.GridRow row in batchGrid.Rows)
            {
                row.Tag = null;
                row.RowId = Guid.Empty;
            }
        }

        private void BatchGrid_AfterRowDelete(object sender, Core.EventArguments.GridAfterDeleteRowEventArgs e)
        {
            // A fresh row is appended, keyed by a new Guid, only when the reported row index
            // equals the last index of the remaining rows. With 4 rows and RowIndex 3 a row is
            // added; with RowIndex 1 nothing happens.
            if (batchGrid.Rows.Count - 1 == e.Row.RowIndex)
            {
                AddEmptyRow(Guid.NewGuid());
            }
        }

        private void txtAlias_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            // Without the multiple-alias setting, the alias box acts as a plain single-value text
            // box and no popup opens.
            if (RenneLia.Common.Settings.SettingVariables.Product.AllowMultipleAlias)
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
                {
                    if (productAliasControl == null)
                    {
                        productAliasControl = new MasterControls.ctlProductAlias();
                        productAliasControl.SaveAccountEvent += new EventHandler<Core.EventArguments.SaveEventArgs>(productAliasControl_SaveAccountEvent);
                        this.Controls.Add(productAliasControl);
                    }
                    ((RenneLia.BaseWindow)ParentForm).ShowPopup(productAliasControl, txtAlias);
                    // The popup is bound after it is shown. A product without an Id is bound with
                    // Guid.Empty, together with any aliases collected earlier.
                    productAliasControl.BindAlias(Id != null ? Guid.Parse(Id.ToString()) : Guid.Empty, lstProductAlias);
                }
            }
        }

        private void productAliasControl_SaveAccountEvent(object sender, Core.EventArguments.SaveEventArgs e)
        {
            // Any answer other than No replaces the alias list with AdditionalInfo, which is cast
            // to a list of ProductAliasEntity. In every case the popup is hidden and focus moves
            // on to the description.
            if (e.DialogAnswer != DialogResult.No)
            {
                lstProductAlias = (System.Collections.Generic.List<RenneLia.Master.InventoryMasterEntities.ProductAliasEntity>)(e.AdditionalInfo);
            }
            ((RenneLia.BaseWindow)ParentForm).HidePopup();
            txtDescription.SetFocus();
        }

        /// <summary>
        /// Leaving the size flag reloads the opening batch data for the current product and default
        /// godown.
        /// </summary>
        private void txtMaintainSize_OnLeave(object sender, Core.EventArguments.TextBoxOnLeaveEventArgs e)
        {
            productOpeningEntity = GetProductBatchOpening(productId, defualtGodownId);
            if (productOpeningEntity != null)
                this.LoadBatch(productOpeningEntity.BatchOpening);
        }

        /// <summary>
        /// Leaving the color flag reloads the opening batch data the same way.
        /// </summary>
        private void txtMaintainColor_OnLeave(object sender, Core.EventArguments.TextBoxOnLeaveEventArgs e)
        {
            productOpeningEntity = GetProductBatchOpening(productId, defualtGodownId);
            if (productOpeningEntity != null)
                this.LoadBatch(productOpeningEntity.BatchOpening);
        }

        /// <summary>
        /// Leaving the expiry flag reloads the opening batch data the same way.
        /// </summary>
        private void txtExpiryDate_OnLeave(object sender, Core.EventArguments.TextBoxOnLeaveEventArgs e)
        {
            productOpeningEntity = GetProductBatchOpening(productId, defualtGodownId);
            if (productOpeningEntity != null)
                this.LoadBatch(productOpeningEntity.BatchOpening);
        }

        private void txtMaintainBatch_TextBoxValueChanged(object sender, Core.EventArguments.TextValueChangedEventArgs e)
        {
            // The expiry box can be edited only while batch tracking is on.
            this.txtExpiryDate.Enabled = txtMaintainBatch.TextBoxBoolean;
        }

        private void txtMaintainBatch_OnLeave(object sender, Core.EventArguments.TextBoxOnLeaveEventArgs e)
        {
            // The batch-flag change is applied to the expiry box first, then the opening batch
            // data is reloaded as in the other flag handlers.
            this.txtExpiryDate.Enabled = txtMaintainBatch.TextBoxBoolean;
            productOpeningEntity = GetProductBatchOpening(productId, defualtGodownId);
            if (productOpeningEntity != null)
                this.LoadBatch(productOpeningEntity.BatchOpening);
        }

        /// <summary>
        /// To enable or disable sales tax based on Sales Tax Type
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSalesTaxType_AfterSelect(object sender, Core.EventArguments.ListAfterSelectEventArgs e)
        {
            EnableDisableTax();
        }

        /// <summary>
        /// To enable or disable pur tax based on Pur Tax Type
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPurTaxType_AfterSelect(object sender, Core.EventArguments.ListAfterSelectEventArgs e)
        {
            EnableDisableTax();
        }

        private void txtSalesTaxType_OnLeave(object sender, Core.EventArguments.TextBoxOnLeaveEventArgs e)
        {
            EnableDisableTax();
        }

        /// <summary>
        /// The sales and purchase halves are independent, and each is skipped when its tax type has
        /// no selection. The selected id must parse as a short.
        /// </summary>
        private void EnableDisableTax()
        {
            if (txtSalesTaxType.SelectedId != null && !string.IsNullOrEmpty(txtSalesTaxType.SelectedId.ToString()))
            {
                short salesTaxTypeId = short.Parse(txtSalesTaxType.SelectedId.ToString().Trim());

                switch (salesTaxTypeId)
                {
                    // Ids 1 and 6 enable the rate box. Any other id disables it and empties it, so
                    // no stale rate stays behind for a type that takes no rate.
                    case 1:
                    case 6:
                        this.txtSaleTax.Enabled = true;
                        break;
                    default:
                        this.txtSaleTax.Enabled = false;
                        this.txtSaleTax.Text = string.Empty;
                        break;
                }
            }
            if (txtPurTaxType.SelectedId != null && !string.IsNullOrEmpty(txtPurTaxType.SelectedId.ToString()))
            {
                short purTaxTypeId = short.Parse(txtPurTaxType.SelectedId.ToString().Trim());

                switch (purTaxTypeId)
                {
                    // The purchase side uses the same rule: 1 and 6 enable the box, and any other
                    // id disables and clears it.
                    case 1:
                    case 6:
                        this.txtPurTax.Enabled = true;
                        break;
                    default:
                        this.txtPurTax.Enabled = false;
                        this.txtPurTax.Text = string.Empty;
                        break;
                }
            }
        }

        private void txtPurTaxType_OnLeave(object sender, Core.EventArguments.TextBoxOnLeaveEventArgs e)
        {
            EnableDisableTax();
        }

        /// <summary>
        /// To set Decimal places to zero if it is negative or to 5 if it greater than 5..
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDecimalPlaces_OnLeave(object sender, Core.EventArguments.TextBoxOnLeaveEventArgs e)
        {
            // For example, -1 becomes 0, 7 becomes 5, and 3 is left as it is.
            if (this.txtDecimalPlaces.TextBoxDecimal < 0)
            {
                this.txtDecimalPlaces.TextBoxDecimal = 0;
            }
            else if (this.txtDecimalPlaces.TextBoxDecimal > 5)
            {
                this.txtDecimalPlaces.TextBoxDecimal = 5;
            }
        }

        /// <summary>
        /// To move focus to the save button when the user presses enter in the last usable column of the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void batchGrid_GridOnKeyPreview(object sender, Core.EventArguments.GridOnKeyPreviewEventArgs e)
        {
            // The first branch uses this product's own flags. When batch, color and size are all
            // off and multiple godowns are not allowed, Enter in the opening value column moves to
            // Save.
            if (!this.txtMaintainBatch.TextBoxBoolean &&
                !this.txtMaintainColor.TextBoxBoolean &&
                !this.txtMaintainSize.TextBoxBoolean &&
                !RenneLia.Common.Settings.SettingVariables.Business.MultipleGodownAllowed)
            {
                CustomControls.ctlGistTextBox gridActiveControl = e.Sender as CustomControls.ctlGistTextBox;

                if (gridActiveControl != null)
                {
                    if (e.KeyCode == Keys.Return && gridActiveControl.ColumnName == OpeningValueColumnName)
                    {
                        this.btnSave.Focus();
                    }
                }
            }
            else if (RenneLia.Common.Settings.SettingVariables.Product.IsBatchAllowed &&
                     !RenneLia.Common.Settings.SettingVariables.Product.IsColorAllowed &&
                     !RenneLia.Common.Settings.SettingVariables.Product.IsSizeAllowed)
            {
                CustomControls.ctlGistTextBox gridActiveControl = e.Sender as CustomControls.ctlGistTextBox;
                if (gridActiveControl != null)
                {
                    if (e.KeyCode == Keys.Return && gridActiveControl.ColumnName == BatchColumnName && string.IsNullOrEmpty(gridActiveControl.Text))
                    {
                        gridActiveControl.Text = CoreControls.UserControls.GistListViewWithActionBar.EndOfListItem;
                        this.btnSave.Focus();
                    }
                }
            }
        }

        private void txtPurUnit_AfterSelect(object sender, Core.EventArguments.ListAfterSelectEventArgs e)
        {
            
        }

        /// <summary>
        /// Shows the validation message for the product name when leaving the alias
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAlias_OnLeave(object sender, Core.EventArguments.TextBoxOnLeaveEventArgs e)
        {

            // The product name is checked when leaving the alias box, and the result of
            // IsInvalidNameInput is passed to ShowMessage.
            base.ShowMessage(RenneLia.Common.ValidateInput.IsInvalidNameInput(txtProductName.Text));
        }

        /// <summary>
        /// Bind values to the controls
        /// </summary>
        public void LoadConfigFields()
        {
            //Populate batch column
            BatchColumnName = RenneLia.Common.Settings.SettingVariables.Product == null || string.IsNullOrEmpty(RenneLia.Common.Settings.SettingVariables.Product.BatchCaption) ? "Batch" : RenneLia.Common.Settings.SettingVariables.Product.BatchCaption;
            // A product being entered is marked active by default.
            txtIsActive.TextBoxBoolean = true;
        }

        private void batchGrid_AfterSelect(object sender, Core.EventArguments.ListAfterSelectEventArgs e)
        {
            // The comparison ignores case. Choosing the end-of-list marker clears the sending
            // box's NextFocusControl before focusing Save, and the sender must be a ctlGistTextBox
            // for the cast to succeed.
            if (string.Compare(e.Text, CoreControls.UserControls.GistListViewWithActionBar.EndOfListItem, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                ((CustomControls.ctlGistTextBox)sender).NextFocusControl = null;
                this.btnSave.Focus();
            }
        }
        #endregion LoadControls
    }
}
