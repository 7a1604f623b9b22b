/*
 * Edits one bill of materials: a header with the recipe name, finished product, production
 * quantity and finished-goods godown, and two grids of raw-material and by-product lines, each
 * holding product, godown, quantity, rate and amount. The constructor creates four pop-up list
 * views and the two grids and wires their events, but the grid columns are built only on the first
 * Enter. Load fills the product and godown lists through the base class's async loader. Picking a
 * product in a grid row fills its rate and godown, and editing a value recomputes the row amount
 * and appends a blank row. Save validates the input, gathers the lines through GetProducts, then
 * adds or updates through BOMOperationsBAL and raises SaveEvent; LoadBOM refills the form from a
 * stored BOM.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;
using RenneLia.BusinessEntities;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia.CoreControls.UserControls;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.CustomControls;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.SqlHelper;
using System.Linq;

#endregion Using Directives

namespace InventoryControls.MasterControls
{
    /// <summary>
    /// Bill of Material Control
    /// </summary>
    public partial class ctlBOM : InventoryControlBase
    {
        #region Constant

        /// <summary>
        /// Header names are also the keys of each row's Cells dictionary and the ColumnName values
        /// that the event handlers compare against, so renaming one changes both lookups.
        /// </summary>
        private const string RawProductNameColumn = "Raw Product";

        /// <summary>
        /// The godown, quantity, rate and amount names of the raw set are the same strings as the
        /// by-product set, so a by-product row's cells can be found with either set of constants.
        /// </summary>
        private const string RawGodownColumn = "Godown";

        private const string RawQuantityColumn = "Quantity";
        private const string RawRateColumn = "Rate";
        private const string RawAmountColumn = "Amount";
        /// <summary>
        /// The by-product set differs from the raw set only in its product column name.
        /// </summary>
        private const string ByProductNameColumn = "By Product";

        private const string ByGodownColumn = "Godown";

        private const string ByQuantityColumn = "Quantity";
        private const string ByRateColumn = "Rate";
        private const string ByAmountColumn = "Amount";

        #endregion Constant

        #region Events

        /// <summary>
        /// ControlCloseEvent
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;

        /// <summary>
        /// SaveEvent
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveEvent;

        #endregion Events

        #region Fields

        /// <summary>
        /// Sales unit of the chosen finished product. It is set by TxtFinishedProduct_AfterSelect
        /// or LoadBOM and cleared by ClearInput, and Save copies it to the BOM only when it holds a
        /// value.
        /// </summary>
        private Guid? unitId;

        /// <summary>
        /// rawMaterialGrid
        /// </summary>
        private GistGrid rawMaterialGrid;

        /// <summary>
        /// byProductGrid
        /// </summary>
        private GistGrid byProductGrid;

        /// <summary>
        /// These pop-up lists are children of this control, not of the grids. The finished-product
        /// and header godown lists are attached in the constructor. The raw and by-product lists
        /// are attached to a grid cell when its text reaches the search length, and the godown list
        /// is attached on key preview.
        /// </summary>
        private GistListViewWithActionBar finishProductListView;
        private GistListViewWithActionBar godownListView;
        private GistListViewWithActionBar rawProductListView;
        private GistListViewWithActionBar byProductListView;
        /// <summary>
        /// Filled on the worker by DoLoadSelectListAsyncRecords and shared by the header godown box
        /// and every grid godown cell; it stays null until that load has run.
        /// </summary>
        private ReadOnlyCollection<GodownEntity> godownList;

        /// <summary>
        /// bomOperationsBAL
        /// </summary>
        private BOMOperationsBAL bomOperationsBAL;

        /// <summary>
        /// productOperationsBAL
        /// </summary>
        private ProductOperationsBAL productOperationsBAL;

        /// <summary>
        /// godownOperationsBAL
        /// </summary>
        private GodownOperationsBAL godownOperationsBAL;

        /// <summary>
        /// productSqlHelperBAL
        /// </summary>
        private ProductSqlHelperBAL productSqlHelperBAL;

        /// <summary>
        /// lstFinishedProducts
        /// </summary>
        private ReadOnlyCollection<ProductEntity> lstFinishedProducts;

        /// <summary>
        /// oldByProductName
        /// </summary>
        private string oldByProductName;

        /// <summary>
        /// Last prefix the raw-product list was queried with, so the same prefix is not queried
        /// again. It is reset when the cell is emptied or a product is selected.
        /// </summary>
        private string oldRawProductName;
        /// <summary>
        /// Set in the constructor and cleared on the first Enter, so CtlBOM_Enter builds the grid
        /// columns once.
        /// </summary>
        private bool isFirstTimeLoaded;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public ctlBOM()
        {
            // Must run first: everything below reads designer fields such as pnlByProduct, btnSave
            // and txtGodownName.
            this.InitializeComponent();

            // Grid columns are built on the first Enter rather than here, and the product column
            // width is read from the grid's Width at that moment.
            this.Enter += this.CtlBOM_Enter;

            this.lblUnitName.Visible = false;
            this.lblBalanceStock.Visible = false;
            // Production quantity starts at 1; ClearInput restores the same value, and Save
            // refuses a value of zero or below.
            this.txtQuantity.Text = "1";

            this.isFirstTimeLoaded = true;

            // Each pop-up list starts hidden and 420 wide; SetListViews later places it against
            // the right edge of the screen.
            this.finishProductListView = new GistListViewWithActionBar
            {
                Visible = false,
                Width = 420
            };

            this.finishProductListView.BringToFront();
            this.Controls.Add(this.finishProductListView);

            this.godownListView = new GistListViewWithActionBar { Visible = false, Width = 420 };
            this.godownListView.BringToFront();
            this.Controls.Add(this.godownListView);

            this.rawProductListView = new GistListViewWithActionBar
            {
                Visible = false,
                Width = 420,
                HeaderStyle = ColumnHeaderStyle.None
            };

            this.rawProductListView.BringToFront();
            this.Controls.Add(this.rawProductListView);

            this.byProductListView = new GistListViewWithActionBar
            {
                Visible = false,
                Width = 420,
                HeaderStyle = ColumnHeaderStyle.None
            };

            this.byProductListView.BringToFront();
            this.Controls.Add(this.byProductListView);

            // The by-product grid is created before the raw grid because the raw grid's
            // NextControl points to it, giving the focus chain raw grid, then by-product grid,
            // then Save.
            this.byProductGrid = new GistGrid
            {
                TabIndex = this.pnlByProduct.TabIndex
            };

            this.byProductGrid.NextControl = this.btnSave;
            this.pnlByProduct.Controls.Add(this.byProductGrid);
            this.byProductGrid.Dock = DockStyle.Fill;
            this.byProductGrid.BringToFront();

            this.byProductGrid.ListViewCtl.Width = 420;
            // Both grids subscribe to the same six grid events, each handled by a parallel pair of
            // methods further down.
            this.byProductGrid.AfterValueChanged += this.ByProductGrid_AfterValueChanged;
            this.byProductGrid.AfterSelect += this.ByProductGrid_AfterSelect;
            this.byProductGrid.GridOnKeyPreview += this.ByProductGrid_GridOnKeyPreview;
            this.byProductGrid.AfterRowDelete += this.ByProductGrid_AfterRowDelete;
            this.byProductGrid.TextBoxValueChanged += this.ByProductGrid_TextBoxValueChanged;
            this.byProductGrid.ListAfterShow += this.ByProductGrid_ListAfterShow;

            this.rawMaterialGrid = new GistGrid
            {
                TabIndex = this.pnlRawMaterial.TabIndex
            };

            this.rawMaterialGrid.NextControl = this.byProductGrid;
            this.pnlRawMaterial.Controls.Add(this.rawMaterialGrid);
            this.rawMaterialGrid.Dock = DockStyle.Fill;
            this.rawMaterialGrid.BringToFront();

            this.rawMaterialGrid.ListViewCtl.Width = 420;
            this.rawMaterialGrid.AfterValueChanged += this.RawMaterialGrid_AfterValueChanged;
            this.rawMaterialGrid.AfterSelect += this.RawMaterialGrid_AfterSelect;
            this.rawMaterialGrid.GridOnKeyPreview += this.RawMaterialGrid_GridOnKeyPreview;
            this.rawMaterialGrid.AfterRowDelete += this.RawMaterialGrid_AfterRowDelete;
            this.rawMaterialGrid.TextBoxValueChanged += this.RawMaterialGrid_TextBoxValueChanged;
            this.rawMaterialGrid.ListAfterShow += this.RawMaterialGrid_ListAfterShow;

            // Picking a finished product fetches its sales unit for the label and for unitId.
            this.txtFinishedProduct.AfterSelect += this.TxtFinishedProduct_AfterSelect;

            // The base class's ListViewCtl is hidden; the header boxes and grid cells are given
            // the lists created above.
            this.ListViewCtl.Visible = false;

            this.ListViewCtl.BringToFront();
            this.txtFinishedProduct.ListviewControl = this.finishProductListView;
            this.txtFinishedProduct.ShowListviewActualSize = true;
            this.txtFinishedProduct.ListviewOnFocus = false;
            this.txtFinishedProduct.DoNotClearListViewItems = false;
            this.txtFinishedProduct.F2TypeEnum = ctlGistTextBoxEnums.F2TypeEnum.F2Product;

            this.txtGodownName.ListviewControl = this.godownListView;
            this.txtGodownName.ShowListviewActualSize = true;
            this.txtGodownName.F2TypeEnum = ctlGistTextBoxEnums.F2TypeEnum.F2Godown;

            // These BAL objects are built once with the global user, business and year ids;
            // bomOperationsBAL is instead created anew in LoadBOM and Save.
            this.productOperationsBAL = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId,
                                                                 GlobalVariables.YearId);

            this.godownOperationsBAL = new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId,
                                                               GlobalVariables.YearId);

            this.productSqlHelperBAL = new ProductSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId);

            // A new BOM starts active; ClearInput sets the same default.
            txtIsActive.TextBoxBoolean = true;
        }

        /// <summary>
        /// Runs on every Enter but builds the columns and first blank row of each grid only once,
        /// so rows typed before leaving survive re-entry. ClearInput rebuilds both grids on its
        /// own.
        /// </summary>
        private void CtlBOM_Enter(object sender, EventArgs e)
        {
            if (this.isFirstTimeLoaded)
            {
                this.isFirstTimeLoaded = false;
                BindRawMaterialGrid();
                BindByProductGrid();

            }
        }

        #endregion Constructor

        #region Methods

        #region Basic Form Events

        /// <summary>
        /// SetDefaultGodown
        /// </summary>
        private void SetDefaultGodown()
        {
            // When the BAL returns no default godown, the header godown box keeps whatever it
            // held.
            GodownEntity godown = this.godownOperationsBAL.GetDefaultGodown();
            if (godown != null)
            {
                this.txtGodownName.Text = godown.GodownName;
                this.txtGodownName.SelectedId = godown.GodownId;
            }
        }

        #endregion

        #region Finished Goods

        /// <summary>
        /// BindFinishedProduct
        /// </summary>
        private void BindFinishedProduct()
        {
            // Starts the base class's async load, which runs DoLoadSelectListAsyncRecords and then
            // LoadSelectListAsyncRecords_Completed.
            this.LoadSelectListAsync(null);
        }

        /// <summary>
        /// DoLoadSelectListAsyncRecords
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected override void DoLoadSelectListAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // This is the DoWork side of a BackgroundWorker, so it only fetches data into fields;
            // binding to the text boxes waits for the Completed override. The empty search string
            // asks for finished goods without a name prefix.
            this.lstFinishedProducts = this.productOperationsBAL.GetActiveFinishedGoodsList(string.Empty,
                                                                                          SettingVariables.Product.
                                                                                              SearchByProductCode);

            this.godownList = this.godownOperationsBAL.List();

            base.DoLoadSelectListAsyncRecords(sender, e);
        }

        /// <summary>
        /// LoadSelectListAsyncRecords_Completed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected override void LoadSelectListAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Binds the lists fetched on the worker; godownList also stays in the field for the
            // grid godown cells.
            this.txtFinishedProduct.BindProduct(this.lstFinishedProducts, false, false);
            this.txtGodownName.BindGodown(this.godownList, false);

            base.LoadSelectListAsyncRecords_Completed(sender, e);
        }

        #endregion

        #region List View

        /// <summary>
        /// Each list is 420 wide, sits 10 pixels from the right of the primary screen's working
        /// area, starts at the top and is 10 pixels shorter than it. For a 1920 by 1040 working
        /// area, Left is 1920 - 420 - 10 = 1490 and Height is 1030. The raw and by-product lists
        /// take Left from godownListView.Width, which is also 420.
        /// </summary>
        private void SetListViews()
        {
            this.godownListView.Width = 420;
            this.godownListView.Left = Screen.PrimaryScreen.WorkingArea.Width - this.godownListView.Width - 10;
            this.godownListView.Height = Screen.PrimaryScreen.WorkingArea.Height - 10;
            this.godownListView.Top = 0;
            this.godownListView.BringToFront();

            this.finishProductListView.Width = 420;
            this.finishProductListView.Left = Screen.PrimaryScreen.WorkingArea.Width - this.finishProductListView.Width - 10;
            this.finishProductListView.Top = 0;
            this.finishProductListView.Height = Screen.PrimaryScreen.WorkingArea.Height - 10;
            this.finishProductListView.BringToFront();

            this.rawProductListView.Width = 420;
            this.rawProductListView.Left = Screen.PrimaryScreen.WorkingArea.Width - this.godownListView.Width - 10;
            this.rawProductListView.Height = Screen.PrimaryScreen.WorkingArea.Height - 10;
            this.rawProductListView.Top = 0;
            this.rawProductListView.BringToFront();

            this.byProductListView.Width = 420;
            this.byProductListView.Left = Screen.PrimaryScreen.WorkingArea.Width - this.godownListView.Width - 10;
            this.byProductListView.Height = Screen.PrimaryScreen.WorkingArea.Height - 10;
            this.byProductListView.Top = 0;
            this.byProductListView.BringToFront();
        }

        #endregion

        #region Load


        /// <summary>
        /// Places the pop-up lists, fills the default godown and starts the async list load before
        /// sizing panels, so the lists and default are ready as the user starts typing.
        /// </summary>
        private void ctlBOM_Load(object sender, EventArgs e)
        {
            this.SetListViews();
            this.SetDefaultGodown();
            this.BindFinishedProduct();

            // Each panel gets half the control's width less 20; a 1146-wide control gives 1146 / 2
            // - 20 = 553.
            this.pnlRawMaterial.Width = this.Width / 2 - 20;
            this.pnlByProduct.Width = this.Width / 2 - 20;

            this.txtBOMName.SetFocus();
        }

        /// <summary>
        /// Keeps every field and grid line on screen but drops all ids: Id becomes null, so Save
        /// takes the Add branch, and each row's Tag and RowId are reset, so GetProducts carries no
        /// stored line ids.
        /// </summary>
        public void Cloning()
        {
            this.Id = null;

            foreach (GridRow row in byProductGrid.Rows)
            {
                row.Tag = null;
                row.RowId = Guid.Empty;
            }

            foreach (GridRow row in rawMaterialGrid.Rows)
            {
                row.Tag = null;
                row.RowId = Guid.Empty;
            }
        }

        /// <summary>
        /// Resets the header, then empties each grid and rebinds it; the Bind methods clear and
        /// recreate the columns and add one blank row. The header godown box is left as it is.
        /// </summary>
        public override void ClearInput()
        {
            Id = null;
            txtBOMName.Text = string.Empty;
            lblUnitName.Text = string.Empty;
            unitId = null;
            txtFinishedProduct.SelectedId = null;
            txtFinishedProduct.Text = string.Empty;
            txtIsActive.TextBoxBoolean = true;
            this.txtQuantity.Text = "1";
            lblBalanceStock.Text = string.Empty;
            lblUnitName.Text = string.Empty;
            lblTotalAmount.Text = "Total: 0.00";
            rawMaterialGrid.ClearRows();
            BindRawMaterialGrid();
            byProductGrid.ClearRows();
            BindByProductGrid();
            txtBOMName.SetFocus();

            base.ClearInput();
        }

        /// <summary>
        /// Does nothing when Get returns null. Otherwise ClearInput leaves one blank row per grid,
        /// and the extra ClearRows calls remove them so stored lines start at row zero.
        /// </summary>
        public void LoadBOM(Guid bomId)
        {
            bomOperationsBAL = new BOMOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            BOMMasterEntity bom = bomOperationsBAL.Get(bomId);
            if (bom != null)
            {
                ClearInput();
                byProductGrid.ClearRows();
                rawMaterialGrid.ClearRows();

                this.Id = bom.BOMId;
                this.txtBOMName.Text = bom.BOMName;
                this.txtFinishedProduct.Text = bom.FinishProductName;
                this.txtFinishedProduct.SelectedId = bom.FinishProductId;
                this.txtIsActive.TextBoxBoolean = bom.IsActive;
                this.txtQuantity.TextBoxDecimal = bom.Quantity;
                this.txtGodownName.Text = bom.GodownName;
                this.txtGodownName.SelectedId = bom.GodownId;
                this.lblUnitName.Text = bom.UnitName;
                this.unitId = bom.UnitId;

                // Each stored line goes to the by-product grid or the raw grid according to
                // IsByProduct, and its Id becomes the row's RowId so a later Save updates it.
                foreach (BOMProductEntity l in bom.BOMProducts)
                {
                    GridRow row;

                    // ByProduct
                    ctlGistTextBox ctlProductName;
                    ctlGistTextBox ctlGodown;
                    ctlGistTextBox ctlRate;
                    ctlGistTextBox ctlQuantity;
                    ctlGistTextBox ctlAmount;
                    if (l.IsByProduct)
                    {
                        // The casts rely on AddRow having placed a ctlGistTextBox in each cell,
                        // since the new row is made with CellObject null. The godown, rate,
                        // quantity and amount cells are read with the raw constants, which hold
                        // the same strings as the by-product ones.
                        row = AddByProductEmptyRow(l.Id);
                        ctlProductName = (ctlGistTextBox)row.Cells[ByProductNameColumn].CellObject;
                        ctlGodown = (ctlGistTextBox)row.Cells[RawGodownColumn].CellObject;
                        ctlRate = (ctlGistTextBox)row.Cells[RawRateColumn].CellObject;
                        ctlQuantity = (ctlGistTextBox)row.Cells[RawQuantityColumn].CellObject;
                        ctlAmount = (ctlGistTextBox)row.Cells[RawAmountColumn].CellObject;
                    }
                    // RawProduct
                    else
                    {
                        row = AddRawMaterialEmptyRow(l.Id);
                        ctlProductName = (ctlGistTextBox)row.Cells[RawProductNameColumn].CellObject;
                        ctlGodown = (ctlGistTextBox)row.Cells[RawGodownColumn].CellObject;
                        ctlRate = (ctlGistTextBox)row.Cells[RawRateColumn].CellObject;
                        ctlQuantity = (ctlGistTextBox)row.Cells[RawQuantityColumn].CellObject;
                        ctlAmount = (ctlGistTextBox)row.Cells[RawAmountColumn].CellObject;
                    }

                    // Product and godown get both text and SelectedId, because GetProducts and the
                    // total skip a row whose product SelectedId is null.
                    ctlProductName.Text = l.ProductName;
                    ctlProductName.SelectedId = l.ProductId;
                    ctlGodown.Text = l.GodownName;
                    ctlGodown.SelectedId = l.GodownId;
                    // Rate, quantity and amount use plain ToString instead of the amount format,
                    // and the stored amount is shown as it is rather than recomputed from rate
                    // times quantity.
                    ctlRate.Text = (l.Rate).ToString();
                    ctlQuantity.Text = (l.Quantity).ToString();
                    ctlAmount.Text = (l.Amount).ToString();
                }

                // Total Of Amount
                CalculateRawAmountTotal();
                CalculateByProductAmountTotal();

                // A trailing blank row in each grid lets the user add lines after the stored ones.
                AddByProductEmptyRow(Guid.Empty);
                AddRawMaterialEmptyRow(Guid.Empty);
            }
        }

        #endregion Load

        #region Finish Goods

        /// <summary>
        /// TxtFinishedProduct_AfterSelect
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void TxtFinishedProduct_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            // The id arrives as an object and is parsed through its string form; an empty or null
            // id leaves the unit unchanged.
            if (e.Id != null && !string.IsNullOrEmpty(e.Id.ToString()))
            {
                ProductEntity product = this.productOperationsBAL.GetProduct(Guid.Parse(e.Id.ToString()));

                if (product != null)
                {
                    // The finished product's sales unit becomes the BOM unit, and the label is
                    // made visible once it has text.
                    this.unitId = product.SalesUnitId;
                    this.lblUnitName.Text = product.SalesUnitName;
                    this.lblUnitName.Visible = true;
                }
            }
        }

        #endregion

        #region RawMaterial

        /// <summary>
        /// RawMaterialGrid_ListAfterShow
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void RawMaterialGrid_ListAfterShow(object sender, ListAfterShowEventArgs e)
        {
            // When the raw-product list opens on a cell that already has text, the list is rebound
            // with products starting with the first character and the matching item is located.
            // For "Sugar", products beginning with "S" are bound.
            if (e.TextBox.ColumnName == RawProductNameColumn && e.TextBox != null && !string.IsNullOrEmpty(e.TextBox.Text))
            {
                this.BindRawMaterialProductList(e.TextBox.Text.Substring(0, 1));

                e.TextBox.FindListItemByText();
            }
        }

        /// <summary>
        /// BindRawMaterialGrid
        /// </summary>
        private void BindRawMaterialGrid()
        {
            // create grid
            this.rawMaterialGrid.ClearColumns();

            // Called on first Enter and from ClearInput; ClearColumns first keeps repeated calls
            // from stacking columns. The column order here sets the cell order in each new row.
            List<GridColumn> columns = new List<GridColumn>();

            // The product column takes a third of the grid width by integer division, so a grid
            // 559 wide gives 186; the other columns are 100 each.
            GridColumn col1 = new GridColumn
            {
                ColumnWidth = this.rawMaterialGrid.Width / 3,
                RequiredField = true,
                ValueType = GridColumn.DataType.String,
                F2TypeEnum = ctlGistTextBoxEnums.F2TypeEnum.F2Product,
                IsFirstObject = true,
                HeaderName = RawProductNameColumn,
                ListDataHeaders = new List<ListDataSourceHeader>(),
                DoNotClearListItem = true
            };

            GridColumn gridGodownColumn = new GridColumn
            {
                ColumnWidth = 100,
                RequiredField = true,
                ValueType = GridColumn.DataType.String,
                F2TypeEnum = ctlGistTextBoxEnums.F2TypeEnum.F2Godown,
                HeaderName = RawGodownColumn
            };

            GridColumn col2 = new GridColumn
            {
                ColumnWidth = 100,
                RequiredField = true,
                ValueType = GridColumn.DataType.Decimal,
                HeaderName = RawQuantityColumn
            };

            GridColumn gridColumnRate = new GridColumn
            {
                ColumnWidth = 100,
                RequiredField = true,
                ValueType = GridColumn.DataType.Decimal,
                HeaderName = RawRateColumn,
                IsLastColumn = true
            };

            // Amount is disabled, so only RawMaterialGrid_AfterValueChanged writes it, from rate
            // times quantity.
            GridColumn gridColumnAmount = new GridColumn
            {
                ColumnWidth = 100,
                RequiredField = true,
                ValueType = GridColumn.DataType.Decimal,
                IsDisabled = true,
                HeaderName = RawAmountColumn,
                IsLastColumn = true
            };

            columns.Add(col1);
            columns.Add(gridGodownColumn);
            columns.Add(col2);
            columns.Add(gridColumnRate);
            columns.Add(gridColumnAmount);

            this.rawMaterialGrid.Columns = columns;

            // One blank row gives the user somewhere to start typing.
            this.AddRawMaterialEmptyRow(Guid.Empty);
        }

        /// <summary>
        /// AddRawMaterialEmptyRow
        /// </summary>
        /// <param name="rowId">rowId</param>
        /// <returns>Return GridRow</returns>
        private GridRow AddRawMaterialEmptyRow(Guid rowId)
        {
            // Builds one empty cell per current column, keyed by header name, with CellObject left
            // null for the grid's AddRow to supply. It must run after Columns is set, or the row
            // has no cells. The row is returned so LoadBOM can fill it.
            GridRow gridRow = new GridRow();
            gridRow.Cells = new Dictionary<string, GridCellValue>();
            foreach (GridColumn column in this.rawMaterialGrid.Columns)
            {
                gridRow.Cells.Add(column.HeaderName, new GridCellValue() { Text = string.Empty, Value = string.Empty, CellObject = null });
            }
            gridRow.RowId = rowId;
            this.rawMaterialGrid.AddRow(gridRow);

            return gridRow;
        }

        /// <summary>
        /// Sums the amount cell of every row that is not deleted, formatted with the business
        /// amount format. With rows 2 x 50 = 100 and 3 x 10 = 30 plus a trailing blank row, the
        /// label reads "Total: 130.00" under a two-decimal format. The label reflects raw-material
        /// lines only.
        /// </summary>
        private void CalculateRawAmountTotal()
        {
            decimal amount = 0;
            foreach (GridRow row in rawMaterialGrid.Rows)
            {
                if (!row.IsDeleted)
                {
                    if (row.Cells.ContainsKey(RawAmountColumn))
                    {
                        // A row counts toward the total only when its product cell has a
                        // SelectedId. A row with an amount but no product adds nothing.
                        if (((ctlGistTextBox)row.Cells[RawProductNameColumn].CellObject).SelectedId != null)
                        {
                            var ctlAmount = ((ctlGistTextBox)row.Cells[RawAmountColumn].CellObject);
                            amount = amount + ctlAmount.TextBoxDecimal;
                        }
                    }
                }
            }

            this.lblTotalAmount.Text = string.Format("Total: {0}", amount.ToString(SettingVariables.Business.AmountFormat));
        }

        /// <summary>
        /// RawMaterialGrid_AfterRowDelete
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void RawMaterialGrid_AfterRowDelete(object sender, GridAfterDeleteRowEventArgs e)
        {
            // Keeps at least one row in the grid after a delete, recalculates the total without
            // the deleted row, and sends focus to Save.
            if (this.rawMaterialGrid.Rows.Count == 0)
            {
                AddRawMaterialEmptyRow(Guid.Empty);
            }

            CalculateRawAmountTotal();

            this.btnSave.Focus();
        }

        /// <summary>
        /// RawMaterialGrid_GridOnKeyPreview
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void RawMaterialGrid_GridOnKeyPreview(object sender, GridOnKeyPreviewEventArgs e)
        {
            // For any key other than Return, Escape or Tab in a godown cell whose text is at most
            // 3 characters, the cell is pointed at the shared godown list and the full godownList
            // is rebound. Typing "Ma" rebinds it on each key; a fourth character stops the
            // rebinding.
            ctlGistTextBox ctl = e.Sender as ctlGistTextBox;

            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Escape && e.KeyCode != Keys.Tab &&
                ctl.ColumnName == RawGodownColumn && ctl.Text.Length >= 0 && ctl.Text.Length <= 3)
            {
                ctl.ListviewControl = this.godownListView;
                ctl.BindGodown(this.godownList, false);
            }
        }

        /// <summary>
        /// RawMaterialGrid_AfterSelect
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void RawMaterialGrid_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            // Only the product column is handled; selections in other columns fall through.
            ctlGistTextBox ctlRawProductName = (ctlGistTextBox)e.Control;

            if (ctlRawProductName.ColumnName == RawProductNameColumn)
            {
                // Clearing the remembered prefix lets the next typed prefix query the list again.
                this.oldRawProductName = string.Empty;

                if (!string.IsNullOrEmpty(ctlRawProductName.Text))
                {
                    if (ctlRawProductName.SelectedId == null || string.IsNullOrEmpty(Convert.ToString(ctlRawProductName.SelectedId)))
                    {
                        // Text longer than the OpenSearchListMinlength setting with no selected
                        // id, and not one of the list's end or new-record markers, counts as a
                        // name that was typed but not picked: the user is told, the cell is
                        // emptied and refocused. With a setting of 2, "abc" is cleared and "ab"
                        // passes.
                        if (ctlRawProductName.Text.Length > int.Parse(ConfigurationManager.AppSettings["OpenSearchListMinlength"]) &&
                            ctlRawProductName.Text != GistListViewWithActionBar.EndOfListItem &&
                            ctlRawProductName.Text != GistListViewWithActionBar.NewRecordListItem)
                        {
                            this.ShowMessage(ctlRawProductName, "Create Product Master (F2)",
                            string.Format("Select product from list or use F2 key to create new.",
                             ctlRawProductName.Text), MessageBoxIcon.Hand);

                            ctlRawProductName.Text = string.Empty;
                            ctlRawProductName.SetFocus();

                            return;
                        }
                    }
                }

                // Nothing is filled while no product is chosen in the cell.
                if (ctlRawProductName.SelectedId == null || string.IsNullOrEmpty(Convert.ToString(ctlRawProductName.SelectedId)))
                {
                    return;
                }

                // GetProduct
                ProductEntity product = this.productOperationsBAL.GetProduct(Guid.Parse(ctlRawProductName.SelectedId.ToString()));

                if (product != null)
                {
                    // The row is found through the cell's RowIndex, so the rate and godown set
                    // below land in the same row as the product.
                    GridRow gridRow = this.rawMaterialGrid.Rows[ctlRawProductName.RowIndex];

                    ctlGistTextBox ctlRate = (ctlGistTextBox)gridRow.Cells[RawRateColumn].CellObject;

                    // Rate comes from the purchase rate of the product's default batch, formatted
                    // with the product's QuantityFormat; without a batch or product options, the
                    // rate cell keeps its text.
                    ProductBatchEntity productBatch = this.productSqlHelperBAL.GetProductDefaultBatch(product.ProductId);

                    if (productBatch != null && product.ProductOption != null)
                    {
                        ctlRate.Text = productBatch.PurchaseRate.ToString(product.ProductOption.QuantityFormat);
                    }

                    ctlGistTextBox ctlGodown = (ctlGistTextBox)gridRow.Cells[RawGodownColumn].CellObject;
                    // The header godown is copied into the row, replacing any godown chosen there
                    // before.
                    ctlGodown.Text = this.txtGodownName.Text;
                    ctlGodown.SelectedId = this.txtGodownName.SelectedId;
                    // The amount is not recomputed here, so this total uses whatever the amount
                    // cells already show.
                    CalculateRawAmountTotal();
                }
            }
        }

        /// <summary>
        /// RawMaterialGrid_TextBoxValueChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void RawMaterialGrid_TextBoxValueChanged(object sender, TextValueChangedEventArgs e)
        {
            // Emptying the product cell forgets the old prefix, so typing the same prefix again
            // queries afresh.
            if (e.ColumnName == RawProductNameColumn)
            {
                if (string.IsNullOrEmpty(e.TextBoxControl.Text))
                {
                    this.oldRawProductName = string.Empty;
                }
            }

            // The list is queried only when the text length equals the OpenSearchListMinlength
            // setting exactly and differs from the last prefix, so each prefix is queried once.
            // With a setting of 3, typing "sug" binds the list and "suga" does not.
            if (e.ColumnName == RawProductNameColumn && (e.TextBoxControl).Text.Length == int.Parse(ConfigurationManager.AppSettings["OpenSearchListMinlength"]) && e.TextBoxControl.Text != this.oldRawProductName)
            {
                this.oldRawProductName = e.TextBoxControl.Text;
                e.TextBoxControl.ListviewControl = this.rawProductListView;

                this.BindRawMaterialProductList(e.TextBoxControl.Text);
            }
        }

        /// <summary>
        /// RawMaterialGrid_AfterValueChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void RawMaterialGrid_AfterValueChanged(object sender, TextValueAfterValidateEventArgs e)
        {
            // Any validated change in a row recomputes its amount as rate times quantity in the
            // amount format: a rate of 2.5 and a quantity of 40 give 100.
            GridRow gridRow = this.rawMaterialGrid.Rows[e.RowIndex];
            ctlGistTextBox ctlRate = (ctlGistTextBox)gridRow.Cells[RawRateColumn].CellObject;
            ctlGistTextBox ctlQuantity = (ctlGistTextBox)gridRow.Cells[RawQuantityColumn].CellObject;
            ctlGistTextBox ctlMainAmount = (ctlGistTextBox)gridRow.Cells[RawAmountColumn].CellObject;
            ctlMainAmount.Text = (ctlRate.TextBoxDecimal * ctlQuantity.TextBoxDecimal).ToString(SettingVariables.Business.AmountFormat);

            this.CalculateRawAmountTotal();

            // When the edited row is the last one, a blank row is appended so the grid always ends
            // with a row to type into.
            if (this.rawMaterialGrid.Rows.Count == e.RowIndex + 1)
            {
                this.AddRawMaterialEmptyRow(Guid.Empty);
            }
        }

        /// <summary>
        /// BindRawMaterialProductList
        /// </summary>
        /// <param name="startName">StartName</param>
        private void BindRawMaterialProductList(string startName)
        {
            // Clears columns and items before binding, so each call shows only the current
            // prefix's results in one column 20 narrower than the list.
            this.rawProductListView.Columns.Clear();
            this.rawProductListView.Items.Clear();

            this.rawProductListView.Columns.Add(RawProductNameColumn, this.rawProductListView.Width - 20);

            // Each item shows the product name and keeps the product id in Tag; the query uses
            // startName and the SearchByProductCode setting.
            foreach (ProductEntity l1 in this.productOperationsBAL.GetActiveRawMaterialList(startName, SettingVariables.Product.SearchByProductCode))
            {
                ListViewItem i = new ListViewItem()
                {
                    Text = l1.ProductName,
                    Tag = l1.ProductId
                };
                this.rawProductListView.Items.Add(i);
            }
        }

        #endregion RawMaterial


        #region ByProduct

        /// <summary>
        /// ByProductGrid_ListAfterShow
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ByProductGrid_ListAfterShow(object sender, ListAfterShowEventArgs e)
        {
            // Same as the raw handler but rebinds the by-product list from the first character of
            // the cell text.
            if (e.TextBox.ColumnName == ByProductNameColumn && e.TextBox != null && !string.IsNullOrEmpty(e.TextBox.Text))
            {
                this.BindByProductList(e.TextBox.Text.Substring(0, 1));
                e.TextBox.FindListItemByText();
            }
        }

        /// <summary>
        /// BindByProductGrid
        /// </summary>
        private void BindByProductGrid()
        {
            // create grid
            this.byProductGrid.ClearColumns();

            // Same five columns as the raw grid, under the by-product names, so cells are keyed
            // the same way apart from the product column.
            List<GridColumn> columns = new List<GridColumn>();

            GridColumn col1 = new GridColumn
            {
                ColumnWidth = this.byProductGrid.Width / 3,
                RequiredField = true,
                ValueType = GridColumn.DataType.String,
                F2TypeEnum = ctlGistTextBoxEnums.F2TypeEnum.F2Product,
                IsFirstObject = true,
                HeaderName = ByProductNameColumn,
                ListDataHeaders = new List<ListDataSourceHeader>(),
                DoNotClearListItem = true
            };

            GridColumn gridGodownColumn = new GridColumn
            {
                ColumnWidth = 100,
                RequiredField = true,
                ValueType = GridColumn.DataType.String,
                F2TypeEnum = ctlGistTextBoxEnums.F2TypeEnum.F2Godown,
                HeaderName = ByGodownColumn
            };

            GridColumn col2 = new GridColumn
            {
                ColumnWidth = 100,
                RequiredField = true,
                ValueType = GridColumn.DataType.Decimal,
                HeaderName = ByQuantityColumn
            };

            GridColumn gridColumnRate = new GridColumn
            {
                ColumnWidth = 100,
                RequiredField = true,
                ValueType = GridColumn.DataType.Decimal,
                HeaderName = ByRateColumn,
                IsLastColumn = true
            };

            GridColumn gridColumnAmount = new GridColumn
            {
                ColumnWidth = 100,
                RequiredField = true,
                ValueType = GridColumn.DataType.Decimal,
                IsDisabled = true,
                HeaderName = ByAmountColumn,
                IsLastColumn = true
            };

            columns.Add(col1);
            columns.Add(gridGodownColumn);
            columns.Add(col2);
            columns.Add(gridColumnRate);
            columns.Add(gridColumnAmount);

            this.byProductGrid.Columns = columns;

            // One blank row gives the user an entry point, as in the raw grid.
            this.AddByProductEmptyRow(Guid.Empty);

        }

        /// <summary>
        /// AddByProductEmptyRow
        /// </summary>
        /// <param name="rowId">rowId</param>
        /// <returns>Return GridRow</returns>
        private GridRow AddByProductEmptyRow(Guid rowId)
        {
            // Same as AddRawMaterialEmptyRow for the by-product grid; LoadBOM passes the stored
            // line id as rowId.
            GridRow gridRow = new GridRow();
            gridRow.Cells = new Dictionary<string, GridCellValue>();
            foreach (GridColumn column in this.byProductGrid.Columns)
            {
                gridRow.Cells.Add(column.HeaderName, new GridCellValue() { Text = string.Empty, Value = string.Empty, CellObject = null });
            }
            gridRow.RowId = rowId;
            this.byProductGrid.AddRow(gridRow);

            return gridRow;
        }

        private void CalculateByProductAmountTotal()
        {
            decimal amount = 0;

            foreach (GridRow row in byProductGrid.Rows)
            {
                if (!row.IsDeleted)
                {
                    if (row.Cells.ContainsKey(ByAmountColumn))
                    {
                        if (((ctlGistTextBox)row.Cells[ByAmountColumn].CellObject).SelectedId != null)
                        {
                            var ctlAmount = ((ctlGistTextBox)row.Cells[ByAmountColumn].CellObject);
                            amount = amount + ctlAmount.TextBoxDecimal;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ByProductGrid_AfterRowDelete
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ByProductGrid_AfterRowDelete(object sender, GridAfterDeleteRowEventArgs e)
        {
            // Keeps at least one row after a delete and moves focus to Save.
            if (this.byProductGrid.Rows.Count == 0)
            {
                AddByProductEmptyRow(Guid.Empty);
            }

            CalculateByProductAmountTotal();

            this.btnSave.Focus();
        }

        /// <summary>
        /// ByProductGrid_GridOnKeyPreview
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ByProductGrid_GridOnKeyPreview(object sender, GridOnKeyPreviewEventArgs e)
        {
            // Same godown-list rule as the raw grid: up to 3 characters in a godown cell rebinds
            // the shared godown list on each key.
            ctlGistTextBox ctl = e.Sender as ctlGistTextBox;

            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Escape && e.KeyCode != Keys.Tab &&
                  ctl.ColumnName == ByGodownColumn && ctl.Text.Length >= 0 && ctl.Text.Length <= 3)
            {
                ctl.ListviewControl = this.godownListView;
                ctl.BindGodown(this.godownList, false);
            }
        }

        /// <summary>
        /// ByProductGrid_AfterSelect
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ByProductGrid_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            // Mirrors RawMaterialGrid_AfterSelect: an unpicked name longer than the setting is
            // cleared, and a picked product fills the rate from its default batch's purchase rate
            // and the godown from the header.
            ctlGistTextBox ctlByProductName = (ctlGistTextBox)e.Control;

            if (ctlByProductName.ColumnName == ByProductNameColumn)
            {
                // Clearing the remembered prefix lets the next typed prefix query the by-product
                // list again.
                this.oldByProductName = string.Empty;

                if (!string.IsNullOrEmpty(ctlByProductName.Text))
                {
                    if (ctlByProductName.SelectedId == null || string.IsNullOrEmpty(Convert.ToString(ctlByProductName.SelectedId)))
                    {
                        if (ctlByProductName.Text.Length > int.Parse(ConfigurationManager.AppSettings["OpenSearchListMinlength"]) &&
                            ctlByProductName.Text != GistListViewWithActionBar.EndOfListItem &&
                            ctlByProductName.Text != GistListViewWithActionBar.NewRecordListItem)
                        {
                            this.ShowMessage(ctlByProductName, "Create Product Master (F2)",
                            string.Format("Select product from list or use F2 key to create new.",
                             ctlByProductName.Text), MessageBoxIcon.Hand);

                            ctlByProductName.Text = string.Empty;
                            ctlByProductName.SetFocus();

                            return;
                        }
                    }
                }

                // Nothing is filled while no product is chosen in the cell.
                if (ctlByProductName.SelectedId == null || string.IsNullOrEmpty(Convert.ToString(ctlByProductName.SelectedId)))
                {
                    return;
                }

                // GetProduct
                ProductEntity product = this.productOperationsBAL.GetProduct(Guid.Parse(ctlByProductName.SelectedId.ToString()));

                if (product != null)
                {
                    GridRow gridRow = this.byProductGrid.Rows[ctlByProductName.RowIndex];

                    ctlGistTextBox ctlRate = (ctlGistTextBox)gridRow.Cells[ByRateColumn].CellObject;

                    ProductBatchEntity productBatch = this.productSqlHelperBAL.GetProductDefaultBatch(product.ProductId);

                    if (productBatch != null && product.ProductOption != null)
                    {
                        // Uses the purchase rate and QuantityFormat exactly as the raw grid does.
                        ctlRate.Text = productBatch.PurchaseRate.ToString(product.ProductOption.QuantityFormat);
                    }

                    ctlGistTextBox ctlGodown = (ctlGistTextBox)gridRow.Cells[ByGodownColumn].CellObject;
                    ctlGodown.Text = this.txtGodownName.Text;
                    ctlGodown.SelectedId = this.txtGodownName.SelectedId;

                    CalculateByProductAmountTotal();
                }
            }
        }

        /// <summary>
        /// ByProductGrid_TextBoxValueChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ByProductGrid_TextBoxValueChanged(object sender, TextValueChangedEventArgs e)
        {
            // Emptying the cell forgets the last by-product prefix.
            if (e.ColumnName == ByProductNameColumn)
            {
                if (string.IsNullOrEmpty(e.TextBoxControl.Text))
                {
                    this.oldByProductName = string.Empty;
                }
            }

            // Queries the by-product list once per prefix whose length equals the
            // OpenSearchListMinlength setting, as in the raw grid.
            if (e.ColumnName == ByProductNameColumn && (e.TextBoxControl).Text.Length == int.Parse(ConfigurationManager.AppSettings["OpenSearchListMinlength"]) && e.TextBoxControl.Text != this.oldByProductName)
            {
                this.oldByProductName = e.TextBoxControl.Text;
                e.TextBoxControl.ListviewControl = this.byProductListView;

                this.BindByProductList(e.TextBoxControl.Text);
            }
        }

        /// <summary>
        /// ByProductGrid_AfterValueChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ByProductGrid_AfterValueChanged(object sender, TextValueAfterValidateEventArgs e)
        {
            // Recomputes the row amount as rate times quantity and appends a blank row when the
            // last row was edited, as in the raw grid.
            GridRow gridRow = this.byProductGrid.Rows[e.RowIndex];
            ctlGistTextBox ctlRate = (ctlGistTextBox)gridRow.Cells[ByRateColumn].CellObject;
            ctlGistTextBox ctlQuantity = (ctlGistTextBox)gridRow.Cells[ByQuantityColumn].CellObject;
            ctlGistTextBox ctlMainAmount = (ctlGistTextBox)gridRow.Cells[ByAmountColumn].CellObject;

            ctlMainAmount.Text = (ctlRate.TextBoxDecimal * ctlQuantity.TextBoxDecimal).ToString(SettingVariables.Business.AmountFormat);

            CalculateByProductAmountTotal();

            if (this.byProductGrid.Rows.Count == e.RowIndex + 1)
            {
                AddByProductEmptyRow(Guid.Empty);
            }
        }

        /// <summary>
        /// BindByProductList
        /// </summary>
        /// <param name="startName">startName</param>
        private void BindByProductList(string startName)
        {
            // Rebinds the by-product list with one name column and the product id in each item's
            // Tag.
            this.byProductListView.Columns.Clear();
            this.byProductListView.Items.Clear();

            this.byProductListView.Columns.Add(ByProductNameColumn, this.byProductListView.Width - 20);

            // Results come from GetActiveByProductList filtered by startName and the
            // SearchByProductCode setting.
            foreach (ProductEntity l1 in this.productOperationsBAL.GetActiveByProductList(startName, SettingVariables.Product.SearchByProductCode))
            {
                ListViewItem i = new ListViewItem()
                {
                    Text = l1.ProductName,
                    Tag = l1.ProductId
                };
                this.byProductListView.Items.Add(i);
            }
        }

        #endregion ByProduct

        #region Save

        /// <summary>
        /// btnSave_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The button only delegates; Save holds the validation and persistence.
            this.Save();
        }

        /// <summary>
        /// btnClose_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Raises ControlCloseEvent with Cancel and the button as sender; nothing is saved or
            // cleared, and with no subscriber nothing happens.
            if (this.ControlCloseEvent != null)
            {
                this.ControlCloseEvent.Invoke(sender, new WindowCloseEventArgs { Result = DialogResult.Cancel });
            }
        }

        /// <summary>
        /// GetProducts
        /// </summary>
        /// <returns>Return BOMProducts</returns>
        private List<BOMProductEntity> GetProducts()
        {
            // Every row that is not deleted and has a product becomes a line, so the trailing blank
            // rows are left out. Cells that are empty or missing leave the entity's defaults in
            // place. Raw lines come first, then by-product lines flagged IsByProduct.
            List<BOMProductEntity> boms = new List<BOMProductEntity>();
            BOMProductEntity bomProductEntity;
            foreach (GridRow dr in this.rawMaterialGrid.Rows)
            {
                if (!dr.IsDeleted && ((ctlGistTextBox)dr.Cells[RawProductNameColumn].CellObject).SelectedId != null)
                {
                    bomProductEntity = new BOMProductEntity();
                    // RowId is read back through its string form, so a line loaded by LoadBOM
                    // keeps its stored id.
                    object rowId = dr.RowId;
                    if (rowId != null && !string.IsNullOrEmpty(rowId.ToString()))
                    {
                        bomProductEntity.Id = Guid.Parse(rowId.ToString());
                    }

                    if (dr.Cells.ContainsKey(RawProductNameColumn))
                    {
                        if (((ctlGistTextBox)dr.Cells[RawProductNameColumn].CellObject).SelectedId != null)
                        {
                            string productId = Convert.ToString(((ctlGistTextBox)dr.Cells[RawProductNameColumn].CellObject).SelectedId);
                            if (!string.IsNullOrEmpty(productId))
                            {
                                bomProductEntity.ProductId = Guid.Parse(productId);
                            }
                        }
                    }

                    // Quantity and rate are read as decimals from their cells.
                    if (dr.Cells.ContainsKey(RawQuantityColumn))
                    {
                        var ctlQuantity = (ctlGistTextBox)dr.Cells[RawQuantityColumn].CellObject;
                        bomProductEntity.Quantity = ctlQuantity.TextBoxDecimal;
                    }

                    if (dr.Cells.ContainsKey(RawRateColumn))
                    {
                        var ctlRate = (ctlGistTextBox)dr.Cells[RawRateColumn].CellObject;
                        bomProductEntity.Rate = ctlRate.TextBoxDecimal;
                    }

                    if (dr.Cells.ContainsKey(RawGodownColumn))
                    {
                        if (((ctlGistTextBox)dr.Cells[RawGodownColumn].CellObject).SelectedId != null)
                        {
                            string godownId = Convert.ToString(((ctlGistTextBox)dr.Cells[RawGodownColumn].CellObject).SelectedId);
                            if (!string.IsNullOrEmpty(godownId))
                            {
                                bomProductEntity.GodownId = Guid.Parse(godownId);
                            }
                        }
                    }

                    // Amount is taken from the amount cell as shown rather than recomputed from
                    // rate and quantity.
                    if (dr.Cells.ContainsKey(RawAmountColumn))
                    {
                        var ctlRate = (ctlGistTextBox)dr.Cells[RawAmountColumn].CellObject;
                        bomProductEntity.Amount = ctlRate.TextBoxDecimal;
                    }

                    boms.Add(bomProductEntity);
                }
            }

            // By-product lines follow the raw lines in the list, flagged so the two kinds can be
            // told apart on load.
            foreach (GridRow dr in this.byProductGrid.Rows)
            {
                if (!dr.IsDeleted && ((ctlGistTextBox)dr.Cells[ByProductNameColumn].CellObject).SelectedId != null)
                {
                    bomProductEntity = new BOMProductEntity();
                    bomProductEntity.IsByProduct = true;
                    // By-product lines, like the raw lines, take their id from RowId, where LoadBOM
                    // stores it. Cloning clears it, so a cloned recipe carries no old ids.
                    object rowId = dr.RowId;
                    if (rowId != null && !string.IsNullOrEmpty(rowId.ToString()))
                    {
                        bomProductEntity.Id = Guid.Parse(rowId.ToString());
                    }

                    if (dr.Cells.ContainsKey(ByProductNameColumn))
                    {
                        if (((ctlGistTextBox)dr.Cells[ByProductNameColumn].CellObject).SelectedId != null)
                        {
                            string productId = Convert.ToString(((ctlGistTextBox)dr.Cells[ByProductNameColumn].CellObject).SelectedId);
                            if (!string.IsNullOrEmpty(productId))
                            {
                                bomProductEntity.ProductId = Guid.Parse(productId);
                            }
                        }
                    }

                    if (dr.Cells.ContainsKey(ByQuantityColumn))
                    {
                        var ctlQuantity = (ctlGistTextBox)dr.Cells[ByQuantityColumn].CellObject;
                        bomProductEntity.Quantity = ctlQuantity.TextBoxDecimal;
                    }

                    if (dr.Cells.ContainsKey(ByRateColumn))
                    {
                        var ctlRate = (ctlGistTextBox)dr.Cells[ByRateColumn].CellObject;
                        bomProductEntity.Rate = ctlRate.TextBoxDecimal;
                    }

                    if (dr.Cells.ContainsKey(ByGodownColumn))
                    {
                        if (((ctlGistTextBox)dr.Cells[ByGodownColumn].CellObject).SelectedId != null)
                        {
                            string godownId = Convert.ToString(((ctlGistTextBox)dr.Cells[ByGodownColumn].CellObject).SelectedId);
                            if (!string.IsNullOrEmpty(godownId))
                            {
                                bomProductEntity.GodownId = Guid.Parse(godownId);
                            }
                        }
                    }

                    if (dr.Cells.ContainsKey(ByAmountColumn))
                    {
                        var ctlRate = (ctlGistTextBox)dr.Cells[ByAmountColumn].CellObject;
                        bomProductEntity.Amount = ctlRate.TextBoxDecimal;
                    }

                    boms.Add(bomProductEntity);
                }
            }

            return boms;
        }

        /// <summary>
        /// Save
        /// </summary>
        public override void Save()
        {
            // Steps run in order: BeforeMasterSave, HideMessage, then three ValidateInput passes
            // over the whole control, the header panel and the footer panel; any failed pass ends
            // the save with nothing stored.
            this.BeforeMasterSave();

            this.HideMessage();

            if (!((RenneLia.BaseWindow)this.ParentForm).ValidateInput(this, false))
            {
                return;
            }

            if (!((RenneLia.BaseWindow)this.ParentForm).ValidateInput(this.pnlHeader, false))
            {
                return;
            }

            if (!((RenneLia.BaseWindow)this.ParentForm).ValidateInput(this.pnlFooter, false))
            {
                return;
            }

            // A production quantity of zero or below stops the save and refocuses the quantity box
            // with no message.
            if (this.txtQuantity.TextBoxDecimal <= 0)
            {
                this.txtQuantity.SetFocus();
            
                return;
            }

            BOMMasterEntity bom = new BOMMasterEntity();

            // A fresh BAL is built for each save, with the current global user, business and year
            // ids.
            this.bomOperationsBAL = new BOMOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId,
                                                         GlobalVariables.YearId);

            bom.BOMName = txtBOMName.Text;
            // Finished product and godown ids are parsed from the string form of their SelectedId
            // values.
            bom.FinishProductId = Guid.Parse(this.txtFinishedProduct.SelectedId.ToString());
            bom.GodownId = Guid.Parse(this.txtGodownName.SelectedId.ToString());
            bom.IsActive = txtIsActive.TextBoxBoolean;
            bom.Quantity = txtQuantity.TextBoxDecimal;

            // Without a unit, UnitId keeps the entity's default value.
            if (this.unitId.HasValue && this.unitId.HasValue)
            {
                bom.UnitId = this.unitId.Value;
            }

            bom.BOMProducts = this.GetProducts();

            // Id decides between update and add; Add's return value becomes Id, so a second Save
            // on the same form updates the BOM just added.
            if (this.Id != null)
            {
                bom.BOMId = Guid.Parse(this.Id.ToString());

                bomOperationsBAL.Update(bom);
            }
            else
            {
                this.Id = bomOperationsBAL.Add(bom);
            }

            // Subscribers get the saved id, OK and the BOM name; base.Save runs after the event.
            if (this.SaveEvent != null)
            {
                this.SaveEvent.Invoke(this, new SaveEventArgs
                {
                    Id = this.Id,
                    DialogAnswer = DialogResult.OK,
                    Text = this.txtBOMName.Text
                });
            }

            base.Save();
        }

        #endregion

        /// <summary>
        /// Disposes the designer components container, if any, before the base class disposes the
        /// control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
        if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
