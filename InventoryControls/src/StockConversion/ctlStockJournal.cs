/*
 * Runs a stock journal voucher screen with a source grid and a destination grid side by side in a
 * split container, plus header fields for the journal type, voucher type, reference number and
 * date, and optional godown and bill-of-materials (BOM) panels. The constructor builds both grids
 * and a set of hidden list views, wires the text box and grid events, and then binds the type
 * lists. Picking a journal type shows the godown or BOM panel, and leaving the type box collapses
 * whichever grid that type does not use. Picking a BOM refills both grids from its lines and then
 * scales their quantities to the stock to produce. The stockToProduce field remembers the last
 * scaled quantity, so scaling only reruns when that figure changes.
 */
#region NameSpaces

#region SystemNameSpaces

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

#endregion

#region UserDefinedNameSpaces

using RenneLia.EventArguments;
using RenneLia.BusinessEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Common.Resources;
using RenneLia.Common;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.SqlHelper;
using RenneLia.BAL.OrderVouchers;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.Enums;
using RenneLia.CommonUserControls;
using RenneLia.CommonEntities;
using InventoryControls.StockVoucherControls;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.Master.Account.Entities;

#endregion

#endregion

namespace InventoryControls.StockConversion
{
    /// <summary>
    /// Stock journal user control
    /// </summary>
    public partial class ctlStockJournal : InventoryControlBase
    {
        #region GridColumnNames

        /// <summary>
        /// Keys for looking up cells in source grid rows through row.Cells[...]; the code below
        /// always pairs these constants with sourceGrid rows.
        /// </summary>
        private const string ProductNameSourceGridColumn = "Product Name";
        private const string BulkQuantitySourceGridColumn = "Bulk Qty";
        private const string QuantitySourceGridColumn = "Quantity";
        private const string BulkRateSourceGridColumn = "Bulk Rate";
        private const string RateSourceGridColumn = "Rate";
        private const string AmountSourceGridColumn = "Amount";
        private const string GodownSourceGridColumn = "Godown";

        /// <summary>
        /// Keys for the destination grid, used only with destGrid rows; they repeat the source
        /// names and add an MRP column.
        /// </summary>
        private const string ProductNameDestGridColumn = "Product Name";
        private const string BulkQuantityDestGridColumn = "Bulk Qty";
        private const string QuantityDestGridColumn = "Quantity";
        private const string BulkRateDestGridColumn = "Bulk Rate";
        private const string RateDestGridColumn = "Rate";
        private const string MRPDestGridColumn = "MRP";
        private const string AmountDestGridColumn = "Amount";
        private const string GodownDestGridColumn = "Godown";

        #endregion

        #region Class Variables

		/// <summary>
		/// Every list view below is created hidden in the constructor and added straight to this
		/// control's Controls collection.
		/// </summary>
		private GistListViewWithActionBar customListViewType;
        private GistListViewWithActionBar listviewVoucherType;

        private GistListViewWithActionBar listviewSourceProduct;
        private GistListViewWithActionBar listviewDestProduct;
        private GistGrid sourceGrid;
        private GistGrid destGrid;
        private ReadOnlyCollection<ProductEntity> sourceProductList;
        private ReadOnlyCollection<ProductEntity> destProductList;
        private string oldSourceProductName = string.Empty;
        private string oldDestProductName = string.Empty;
        private ReadOnlyCollection<GodownEntity> godownList;
        private ReadOnlyCollection<BOMMasterEntity> bomList;
        private bool firstTimeLoaded = true;
        private ProductOperationsBAL productOperationsBAL;
        private ProductSqlHelperBAL productSqlHelperBAL;
        private BOMOperationsBAL bomOperationsBAL;
        private ctlBatchSelect sourceBatchSelectControl;
        private ctlStockJournalBatch stockJournalDestBatch;
        private ctlStockJournalBatch stockJournalProductionBatch;
        private ctlStkJournalTemplate stkJournalTemplate;
        /// <summary>
        /// Batch details for the finished good of a production journal. TxtBOMName_AfterSelect
        /// replaces it on each BOM pick, and BindBOMProducts then copies the BOM's godown into it.
        /// The constructor creates an empty instance, so it is not null before a BOM is chosen.
        /// </summary>
        private StockJournalDestGridAdditionalInfo productionbatchEntity;
        private GistListViewWithActionBar listviewFromGodown;
        private GistListViewWithActionBar listviewToGodown;
        private GistListViewWithActionBar listviewBOM;
        private Decimal sourceNetTotal;
        private Decimal destNetTotal;
        /// <summary>
        /// Last quantity that BindBOMQuantity scaled the grids to; starts at 0. If the box still
        /// holds this value, BindBOMQuantity returns early, so typing the same figure twice does
        /// not rescale the rows again.
        /// </summary>
        private Decimal stockToProduce;

        #endregion

        #region Designer Controls

        private IContainer components;
        private ctlGistTextBox txtDated;
        private SaveButton btnSave;
        private CloseButton btnClose;
        private ctlGistTextBox txtRefNumber;
        private ctlGistTextBox txtVoucherType;
        private ctlGistTextBox txtType;
        private NormalPanel pnlBody;
        private NormalPanel pnlHeader;
        private NormalPanel pnlFooter;
        private ctlGistTextBox txtNarration;
        private SplitContainer splitContainer1;
        private NormalPanel pnlSourceHeader;
        private NormalPanel pnlDestinationHeader;
        private NormalPanel pnlSourceFooter;
        private NormalPanel pnlDestinationFooter;
        private BoldLabel boldLabel1;
        private BoldLabel boldLabel2;
        private BoldLabel lblSourceTotalAmount;
        private BoldLabel lblDestTotalAmount;
        private HintLabel lblSourceItemCount;
        private HintLabel lblDestItemCount;
        private BoldLabel btnTemplate;
        private NormalPanel pnlGodown;
        private ctlGistTextBox txtToGodown;
        private ctlGistTextBox txtFromGodown;
        private ctlGistTextBox txtCharges;
        private NormalPanel pnlBOM;
        private BigBoldLabel lblFinishedGoodName;
        private ctlGistTextBox txtStockToProduce;
        private ctlGistTextBox txtBOMName;
        private HintLabel lblFinishedStock;
        private BoldLabel lblFinishedBatchDetails;
        private HintLabel lblFinishUnit;

        #endregion

        #region public Events

        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        #endregion

        #region Properties

        /// <summary>
        /// The constructor sets both voucher type properties to StockJournal.
        /// </summary>
        public VoucherTypeEnum SelectedVoucherTypeEnum { get; set; }

        public VoucherTypeEnum ParentVoucherTypeEnum { get; set; }

        public string TemplateName { get; set; }

        #endregion

        #region Constructor

        public ctlStockJournal()
        {
            // Designer fields such as splitContainer1 and txtVoucherType are used in the lines
            // below, so the designer setup has to run first.
            InitializeComponent();
            // The business-layer helpers are created once, using the user, business and year ids
            // read from GlobalVariables at construction.
            productOperationsBAL = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            productSqlHelperBAL = new ProductSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId);
            bomOperationsBAL = new BOMOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            sourceBatchSelectControl = new ctlBatchSelect(); //initializing source batch control
            // The destination batch control starts hidden; the source batch control keeps its
            // default visibility.
            stockJournalDestBatch = new ctlStockJournalBatch { Visible = false }; //initializing destination batch control
            SelectedVoucherTypeEnum = VoucherTypeEnum.StockJournal;
            ParentVoucherTypeEnum = VoucherTypeEnum.StockJournal;
            listviewVoucherType = new GistListViewWithActionBar { Visible = false };
            sourceGrid = new GistGrid();
            destGrid = new GistGrid();
            splitContainer1.Panel1.Controls.Add(sourceGrid);
            splitContainer1.Panel2.Controls.Add(destGrid);

            customListViewType = new GistListViewWithActionBar
            { Visible = false, HeaderStyle = ColumnHeaderStyle.None };
            listviewSourceProduct = new GistListViewWithActionBar { Visible = false, HeaderStyle = ColumnHeaderStyle.None };
            listviewDestProduct = new GistListViewWithActionBar { Visible = false, HeaderStyle = ColumnHeaderStyle.None };
            listviewFromGodown = new GistListViewWithActionBar { Visible = false, HeaderStyle = ColumnHeaderStyle.None };
            listviewToGodown = new GistListViewWithActionBar { Visible = false, HeaderStyle = ColumnHeaderStyle.None };
            listviewBOM = new GistListViewWithActionBar { Visible = false, HeaderStyle = ColumnHeaderStyle.None };

			// The list views and batch controls are added to this control itself, not to the split
			// panels that hold the grids.
			Controls.Add(listviewSourceProduct);
			Controls.Add(listviewDestProduct);

            Controls.Add(sourceBatchSelectControl);
            Controls.Add(stockJournalDestBatch);

            Controls.Add(listviewFromGodown);
            Controls.Add(listviewToGodown);
            Controls.Add(listviewBOM);

			Controls.Add(customListViewType);
            Controls.Add(listviewVoucherType);

            //add events
            sourceBatchSelectControl.SelectBatchEvent += new EventHandler<SaveEventArgs>(sourceLineItemControl_SelectBatchEvent);
            stockJournalDestBatch.SaveBatchEvent += new EventHandler<SaveEventArgs>(destLineItemControl_SaveAccountEvent);

            txtVoucherType.AfterSelect += txtVoucherType_AfterSelect;
            txtVoucherType.OnKeyPreview += txtVoucherType_OnKeyPreview;
            txtType.AfterSelect += txtType_AfterSelect;
            txtType.OnLeave += TxtType_OnLeave;
            txtRefNumber.OnKeyPreview += txtRefNumber_OnKeyPreview;
            txtRefNumber.OnLeave += TxtRefNumber_OnLeave;
            // txtBOMName uses listviewBOM as its list; TxtBOMName_AfterSelect reads the selected
            // item from that same list view, so both must refer to the same object.
            txtBOMName.ListviewControl = listviewBOM;
            txtBOMName.AfterSelect += TxtBOMName_AfterSelect;
            // Editing the stock to produce rescales the BOM-driven rows through BindBOMQuantity.
            txtStockToProduce.AfterValueChanged += TxtStockToProduce_AfterValueChanged;

            sourceGrid.Dock = DockStyle.Fill;
            destGrid.Dock = DockStyle.Fill;
            // Focus runs from the source grid to the destination grid and then to the narration;
            // EnableDisableContrls rewires this chain when one grid is collapsed.
            sourceGrid.NextControl = destGrid;
            destGrid.NextControl = txtNarration;

            //source grid events
            sourceGrid.TextBoxValueChanged += new EventHandler<TextValueChangedEventArgs>(sourceGrid_TextBoxValueChanged);
            sourceGrid.ListAfterShow += new EventHandler<ListAfterShowEventArgs>(sourceGrid_ListAfterShow);
            sourceGrid.AfterSelect += new EventHandler<ListAfterSelectEventArgs>(sourceGrid_AfterSelect);
            sourceGrid.AfterValueChanged += new EventHandler<TextValueAfterValidateEventArgs>(sourceGrid_AfterValueChanged);
            sourceGrid.AfterRowDelete += new EventHandler<GridAfterDeleteRowEventArgs>(SourceGrid_AfterRowDelete);

            destGrid.TextBoxValueChanged += new EventHandler<TextValueChangedEventArgs>(destGrid_TextBoxValueChanged);
            destGrid.ListAfterShow += new EventHandler<ListAfterShowEventArgs>(destGrid_ListAfterShow);
            destGrid.AfterSelect += new EventHandler<ListAfterSelectEventArgs>(destGrid_AfterSelect);
            destGrid.AfterValueChanged += new EventHandler<TextValueAfterValidateEventArgs>(destGrid_AfterValueChanged);
            destGrid.AfterRowDelete += new EventHandler<GridAfterDeleteRowEventArgs>(DestGrid_AfterRowDelete);

            // The voucher date starts at the global current date, formatted with the business date
            // format.
            txtDated.Text = GlobalVariables.CurrentDate.ToString(SettingVariables.Business.DateFormat);
            // The box starts at "1" while the stockToProduce field is still 0, so the first
            // BindBOMQuantity call after a BOM is chosen passes its change check.
            txtStockToProduce.Text = "1";
            productionbatchEntity = new StockJournalDestGridAdditionalInfo();

            // Both panels stay hidden until AfterTypeSelected shows the one that matches the
            // chosen type.
            pnlBOM.Visible = false;
            pnlGodown.Visible = false;

            //binding type/voucher type
            BindType();
            BindVoucherType();
        }

        /// <summary>
        /// Sets the Journal Type, Destination/Source grid etc.
        /// </summary>
        /// <param name="stockHournalType"></param>
        public void SetJournalType(StockJournalTypeEnum stockHournalType)
        {
            // The type box stores the enum's short value as its id and the enum name as its text;
            // AfterTypeSelected parses that id back with short.Parse.
            txtType.SelectedId = (short)stockHournalType;
            txtType.Text = stockHournalType.ToString();
            // This follows the same path as choosing from the list. Unlike leaving txtType, it
            // does not call EnableDisableContrls, so the split panels keep their current layout.
            AfterTypeSelected();
        }

        #endregion

        private void TxtStockToProduce_AfterValueChanged(object sender, TextValueAfterValidateEventArgs e)
        {
            // Returns without changes unless the quantity differs from stockToProduce and a BOM is
            // selected.
            BindBOMQuantity();
        }

        private void TxtBOMName_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            // The selected BOM list item holds the finished good id as a Guid string in the Tag of
            // its second sub-item, the good's name in that sub-item's text, and a quantity in the
            // third sub-item. Only the first selected item is read.
            Guid finishedGoodId = Guid.Parse(listviewBOM.SelectedItems[0].SubItems[1].Tag.ToString());
            lblFinishedGoodName.Text = listviewBOM.SelectedItems[0].SubItems[1].Text;
            lblFinishedGoodName.Tag = finishedGoodId;

            // The finished good's default batch supplies the batch id, number, sales rate and MRP
            // of the production batch info; its rack is left empty.
            ProductBatchEntity finishedGoodBatchEntity = productSqlHelperBAL.GetProductDefaultBatch(finishedGoodId);
            productionbatchEntity = new StockJournalDestGridAdditionalInfo
            {
                BatchId = finishedGoodBatchEntity.BatchId,
                BatchNumber = finishedGoodBatchEntity.BatchNumber,
                ProductId = finishedGoodId,
                SalesRate = finishedGoodBatchEntity.SalesRate,
                Rack = String.Empty,
                MRP = finishedGoodBatchEntity.MRP
            };
            lblFinishedBatchDetails.Text = String.Format("Batch Detail: {0}", finishedGoodBatchEntity.BatchNumber);
            // The BOM's listed quantity becomes the stock to produce. If it equals the BOM's own
            // quantity, BindBOMQuantity later scales every line by a ratio of 1.
            txtStockToProduce.Text = listviewBOM.SelectedItems[0].SubItems[2].Text;
            txtStockToProduce.Tag = listviewBOM.SelectedItems[0].SubItems[2].Text;
            // Batch details are shown only when batch, colour or size tracking is switched on.
            lblFinishedBatchDetails.Visible = SettingVariables.Product.IsBatchAllowed || SettingVariables.Product.IsColorAllowed ||
                SettingVariables.Product.IsSizeAllowed;
            lblFinishUnit.Visible = true;
            listviewBOM.Visible = false;

            // BindBOMProducts must run before BindBOMQuantity, because the scaling only touches
            // rows whose product ids match BOM lines, and those rows exist only after the grids
            // are refilled.
            BindBOMProducts();
            BindBOMQuantity();
        }

        /// <summary>
        /// Binds finished goods quantity, source and destination grid quantity
        /// </summary>
        private void BindBOMProducts()
        {
            // Without a selected BOM, or if the BOM lookup returns null, both grids are left
            // untouched.
            if (txtBOMName.SelectedId != null)
            {
                BOMMasterEntity bomEntity = bomOperationsBAL.Get(Guid.Parse(txtBOMName.SelectedId.ToString()));
                if (bomEntity != null)
                {
                    // Both grids are cleared before refilling, so any rows the user entered
                    // earlier are dropped when a BOM is picked.
                    destGrid.ClearRows();
                    sourceGrid.ClearRows();
                    // The finished good is made in the BOM's godown unless a production batch
                    // chooses another.
                    productionbatchEntity.GodownId = bomEntity.GodownId;

                    // Lines not flagged as by-products go to the source grid, priced at the
                    // purchase rate of the product's first active batch. For example, a quantity
                    // of 2.5 at a rate of 40 gives an amount of 100.
                    foreach (BOMProductEntity sourceBOMEntity in bomEntity.BOMProducts.Where(w => !w.IsByProduct))
                    {
                        GridRow sourceRow = AddSourceGridEmptyRow();
                        ctlGistTextBox productNameSourceTextControl = (ctlGistTextBox)sourceRow.Cells[ProductNameSourceGridColumn].CellObject;
                        productNameSourceTextControl.Text = sourceBOMEntity.ProductName;
                        productNameSourceTextControl.SelectedId = sourceBOMEntity.ProductId;
                        ((ctlGistTextBox)sourceRow.Cells[QuantitySourceGridColumn].CellObject).TextBoxDecimal = sourceBOMEntity.Quantity;
                        // Each source row keeps the first active batch and the BOM line's own
                        // godown in its AdditionalInfo, as a SelectedBatchAddionalInfo.
                        SelectedBatchAddionalInfo selectedBatch = new SelectedBatchAddionalInfo();
                        // The first active batch is taken as the default, and its PurchaseRate
                        // fills the row's rate.
                        ProductBatchEntity defaultBatch = productOperationsBAL.GetProductActiveBatches(sourceBOMEntity.ProductId).FirstOrDefault();
                        selectedBatch.BatchId = defaultBatch.BatchId;
                        selectedBatch.GodownId = sourceBOMEntity.GodownId;
                        ((ctlGistTextBox)sourceRow.Cells[RateSourceGridColumn].CellObject).TextBoxDecimal = defaultBatch.PurchaseRate;
                        ((ctlGistTextBox)sourceRow.Cells[AmountSourceGridColumn].CellObject).TextBoxDecimal =
                            sourceBOMEntity.Quantity * defaultBatch.PurchaseRate;
                        sourceRow.AdditionalInfo = selectedBatch;
                    }

                    //to add Empty row after loading product as per bom
                    AddSourceGridEmptyRow();

                    // By-product lines go to the destination grid, priced at the first active
                    // batch's SalesRate.
                    foreach (BOMProductEntity destBOMEntity in bomEntity.BOMProducts.Where(w => w.IsByProduct))
                    {
                        GridRow destRow = AddDestGridEmptyRow();
                        ctlGistTextBox productNameDestTextControl = (ctlGistTextBox)destRow.Cells[ProductNameDestGridColumn].CellObject;
                        productNameDestTextControl.Text = destBOMEntity.ProductName;
                        productNameDestTextControl.SelectedId = destBOMEntity.ProductId;
                        ((ctlGistTextBox)destRow.Cells[QuantityDestGridColumn].CellObject).TextBoxDecimal = destBOMEntity.Quantity;
                        // Destination rows carry a StockJournalDestGridAdditionalInfo instead of
                        // the source grid's SelectedBatchAddionalInfo, holding the batch id and
                        // the BOM line's godown.
                        StockJournalDestGridAdditionalInfo selectedBatch = new StockJournalDestGridAdditionalInfo();
                        ProductBatchEntity defaultDestBatch = productOperationsBAL.GetProductActiveBatches(destBOMEntity.ProductId).FirstOrDefault();
                        selectedBatch.BatchId = defaultDestBatch.BatchId;
                        selectedBatch.GodownId = destBOMEntity.GodownId;
                        ((ctlGistTextBox)destRow.Cells[RateDestGridColumn].CellObject).TextBoxDecimal = defaultDestBatch.SalesRate;
                        ((ctlGistTextBox)destRow.Cells[AmountDestGridColumn].CellObject).TextBoxDecimal =
                            destBOMEntity.Quantity * defaultDestBatch.SalesRate;
                        destRow.AdditionalInfo = selectedBatch;
                    }

                    //to add Empty row after loading product as per bom
                    AddDestGridEmptyRow();

                    //Calculate total amount
                    CalculateSourceNetAmount();
                    CalculateDestNetAmount();
                }
            }
        }

        private void BindBOMQuantity()
        {
            // stockToProduce is updated before the BOM is fetched, so the new value is remembered
            // even when the BOM has no lines.
            if (stockToProduce != txtStockToProduce.TextBoxDecimal && txtBOMName.SelectedId != null)
            {
                stockToProduce = txtStockToProduce.TextBoxDecimal;

                BOMMasterEntity bomEntity = bomOperationsBAL.Get(Guid.Parse(txtBOMName.SelectedId.ToString()));
                if (bomEntity != null && bomEntity.BOMProducts != null && bomEntity.BOMProducts.Count > 0)
                {
                    List<BOMProductEntity> sourceBOMProductList = bomEntity.BOMProducts.Where(w => !w.IsByProduct).ToList();
                    List<BOMProductEntity> destBOMProductList = bomEntity.BOMProducts.Where(w => w.IsByProduct).ToList();

                    // This is the scaling ratio. For example, with a BOM quantity of 10 and 25 to
                    // produce, the ratio is 2.5, so a 4 kg line becomes 10 kg. A BOM quantity of
                    // zero would make this decimal division throw DivideByZeroException.
                    Decimal individualQty = txtStockToProduce.TextBoxDecimal / bomEntity.Quantity;

                    // Only rows that are not deleted and whose product id matches a source BOM
                    // line are rescaled; rows added by hand keep their quantities.
                    foreach (GridRow row in sourceGrid.Rows)
                    {
                        if (!row.IsDeleted && ((ctlGistTextBox)row.Cells[ProductNameSourceGridColumn].CellObject).SelectedId != null &&
                            !String.IsNullOrEmpty(((ctlGistTextBox)row.Cells[ProductNameSourceGridColumn].CellObject).SelectedId.ToString()))
                        {
                            Guid prdId = Guid.Parse(((ctlGistTextBox)row.Cells[ProductNameSourceGridColumn].CellObject).SelectedId.ToString());
                            BOMProductEntity bomProduct = sourceBOMProductList.Where(w => w.ProductId == prdId).FirstOrDefault();
                            if (bomProduct != null)
                            {
                                ((ctlGistTextBox)row.Cells[QuantitySourceGridColumn].CellObject).Text = (bomProduct.Quantity * individualQty).ToString(bomProduct.QuantityFormat);
                            }
                        }
                    }

                    // Destination rows are matched only against by-product lines, mirroring the
                    // source loop.
                    foreach (GridRow row in destGrid.Rows)
                    {
                        if (!row.IsDeleted && ((ctlGistTextBox)row.Cells[ProductNameDestGridColumn].CellObject).SelectedId != null &&
                            !String.IsNullOrEmpty(((ctlGistTextBox)row.Cells[ProductNameDestGridColumn].CellObject).SelectedId.ToString()))
                        {
                            Guid prdId = Guid.Parse(((ctlGistTextBox)row.Cells[ProductNameDestGridColumn].CellObject).SelectedId.ToString());
                            BOMProductEntity bomProduct = destBOMProductList.Where(w => w.ProductId == prdId).FirstOrDefault();
                            if (bomProduct != null)
                            {
                                ((ctlGistTextBox)row.Cells[QuantityDestGridColumn].CellObject).Text = (bomProduct.Quantity * individualQty).ToString(bomProduct.QuantityFormat);
                            }
                        }
                    }
                }
                //Calculate total amount
                CalculateSourceNetAmount();
                CalculateDestNetAmount();
            }
        }

        /// <summary>
        /// Enable/disable controls based on selected type
        /// </summary>
        private void TxtType_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            EnableDisableContrls();
        }

        /// <summary>
        /// Does nothing while no type is selected. Otherwise it first restores both grids and the
        /// default focus chain, then collapses the grid the chosen type does not use.
        /// </summary>
        private void EnableDisableContrls()
        {
            if (txtType.SelectedId != null && !string.IsNullOrEmpty(txtType.SelectedId.ToString()))
            {
                // Hides the BOM panel first; only the Production branch shows it again.
                pnlBOM.Visible = false;

                splitContainer1.Panel1Collapsed = false;
                splitContainer1.Panel1.Enabled = true;
                splitContainer1.Panel2Collapsed = false;
                splitContainer1.Panel2.Enabled = true;
                sourceGrid.NextControl = destGrid;
                destGrid.NextControl = txtNarration;

                StockJournalTypeEnum selType = (StockJournalTypeEnum)short.Parse(txtType.SelectedId.ToString());
                // These types use only the source grid, so the destination panel is collapsed and
                // disabled, and focus jumps from the source grid straight to the narration.
                if (selType == StockJournalTypeEnum.Consume || selType == StockJournalTypeEnum.Damage ||
                    selType == StockJournalTypeEnum.Repack ||
                    selType == StockJournalTypeEnum.OpeningBalance ||
                    selType == StockJournalTypeEnum.StockUpdate)
                {
                    splitContainer1.Panel2Collapsed = true;
                    splitContainer1.Panel2.Enabled = false;
                    sourceGrid.NextControl = txtNarration;
                }
                else if (selType == StockJournalTypeEnum.Receive || selType == StockJournalTypeEnum.Return)
                {
                    splitContainer1.Panel1Collapsed = true;
                    splitContainer1.Panel1.Enabled = false;
                    destGrid.NextControl = txtNarration;
                }
                else if (selType == StockJournalTypeEnum.Production)
                {
                    splitContainer1.Panel1Collapsed = false;
                    splitContainer1.Panel1.Enabled = true;
                    destGrid.NextControl = txtNarration;
                    pnlBOM.Visible = true;
                }
            }
        }

        private void TxtRefNumber_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            // Runs the duplicate reference number check each time focus leaves the box.
            IsDuplicateRefNumber();
        }

        /// <summary>
        /// Prepares the loaded voucher to be saved as a copy by clearing the voucher id and the
        /// reference number, and setting every row id in both grids to Guid.Empty. Products,
        /// quantities and other cell values stay as they are.
        /// </summary>
        public void Cloning()
        {
            //clear ID of the voucher object
            Id = null;

            txtRefNumber.Text = String.Empty;

            foreach (GridRow row in destGrid.Rows)
            {
                row.RowId = Guid.Empty;
            }

            foreach (GridRow row in sourceGrid.Rows)
            {
                row.RowId = Guid.Empty;
            }
        }

        /// <summary>
        /// Keeps at least one row available for entry after a deletion, refreshes the destination
        /// total, and moves focus to the narration.
        /// </summary>
        void DestGrid_AfterRowDelete(object sender, GridAfterDeleteRowEventArgs e)
        {
            if (destGrid.Rows.Count == 0)
            {
                AddDestGridEmptyRow();
            }

            CalculateDestNetAmount();
            txtNarration.SetFocus();
        }

        /// <summary>
        /// Same as the destination handler, but for the source grid.
        /// </summary>
        void SourceGrid_AfterRowDelete(object sender, GridAfterDeleteRowEventArgs e)
        {
            if (sourceGrid.Rows.Count == 0)
            {
                AddSourceGridEmptyRow();
            }

            CalculateSourceNetAmount();
            txtNarration.SetFocus();
        }

        void txtType_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            // Empty selections are ignored because AfterTypeSelected parses SelectedId with
            // short.Parse.
            if (e.Id != null && !String.IsNullOrEmpty(e.Id.ToString()))
            {
                AfterTypeSelected();
            }
        }

        private void AfterTypeSelected()
        {
            // Clears any earlier message, such as the godown warning below, before checking the
            // new type.
            base.HideMessage();
            StockJournalTypeEnum selType = (StockJournalTypeEnum)short.Parse(txtType.SelectedId.ToString());

            // The godown panel appears only for StockUpdate and Transfer, and the BOM panel only
            // for Production.
            pnlGodown.Visible = selType == StockJournalTypeEnum.StockUpdate || selType == StockJournalTypeEnum.Transfer;
            pnlBOM.Visible = selType == StockJournalTypeEnum.Production;

            // A StockUpdate chosen without multiple godowns enabled only shows a message; the
            // selection itself is kept.
            if (selType == StockJournalTypeEnum.StockUpdate && !SettingVariables.Business.MultipleGodownAllowed)
            {
                base.ShowMessage(GistResource.GodownNotEnabled);
            }
        }

        void sourceGrid_AfterValueChanged(object sender, TextValueAfterValidateEventArgs e)
        {
            // Recomputes the edited row's amount. If the edited row is the last one, a blank row
            // is appended; for example, editing index 2 of 3 rows adds a fourth, so the grid
            // always ends with a row ready for input.
            CalculateSourceItemAmount(e.RowIndex);
            if (sourceGrid.Rows.Count == (e.RowIndex + 1))
            {
                AddSourceGridEmptyRow();
            }
        }
    }
}
