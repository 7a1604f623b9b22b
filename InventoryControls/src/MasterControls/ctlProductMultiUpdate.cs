#region Namespaces

using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.SqlHelper;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia.Master.InventoryMasterEntities;

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections.ObjectModel;

using SourceGrid;
using DevAge.ComponentModel;
#endregion
namespace InventoryControls.MasterControls
{
    public partial class ctlProductMultiUpdate : InventoryControlBase
    {

        #region Variables

        /// <summary>
        /// Created in the constructor rather than in the designer file, and docked to fill pnlBody.
        /// </summary>
        SourceGrid.DataGrid gridProducts;
        ProductSqlHelperBAL productSqlHelperBAL;
        /// <summary>
        /// Stays null until LoadProducts runs, and each bulk handler checks it for null before
        /// doing anything.
        /// </summary>
        List<ProductMultipleUpdateEntity> lstProducts = null;
        /// <summary>
        /// Wraps lstProducts for grid binding and is rebuilt each time the grid is rebound.
        /// </summary>
        BoundList<ProductMultipleUpdateEntity> mBoundList;
        /// <summary>
        /// The product groups offered by the group text box's F2 list, filled by BindGroups.
        /// </summary>
        ReadOnlyCollection<ProductGroupEntity> lstProductGroup = null;
        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent must run first, because the lines after it use designer-created
        /// controls such as pnlBody and normalPanelFooter.
        /// </summary>
        public ctlProductMultiUpdate()
        {
            InitializeComponent();

            // Business and year ids are read from GlobalVariables once, when the control is
            // constructed.
            productSqlHelperBAL = new ProductSqlHelperBAL(RenneLia.Common.GlobalVariables.BusinessId, RenneLia.Common.GlobalVariables.YearId);
            txtGroupName.F2TypeEnum = ctlGistTextBoxEnums.F2TypeEnum.PRODUCT_GROUP_F2;
            // Keeps the bulk controls hidden until a group has been loaded.
            normalPanelFooter.Visible = false;

            gridProducts = new SourceGrid.DataGrid();
            pnlBody.Controls.Add(gridProducts);
            gridProducts.Dock = DockStyle.Fill;
            // Turns Enter into Tab inside the grid; see gridAccounts_PreviewKeyDown.
            gridProducts.PreviewKeyDown += new PreviewKeyDownEventHandler(gridAccounts_PreviewKeyDown);

        }
        
        #endregion

        #region Methods

        #region GridOperations

        /// <summary>
        /// Builds a new BoundList over the current lstProducts and binds it. Setting AllowNew to
        /// false stops the grid from adding rows that have no product behind them. Row selection,
        /// and Arrows and Tab as special keys, are applied on every rebind.
        /// </summary>
        private void RefreshGridRecords()
        {
            mBoundList = new BoundList<ProductMultipleUpdateEntity>(lstProducts);

            gridProducts.DataSource = mBoundList;
            mBoundList.AllowNew = false;
            
            gridProducts.DataSource = mBoundList;
            gridProducts.SelectionMode = GridSelectionMode.Row;
            gridProducts.SpecialKeys = GridSpecialKeys.Arrows | GridSpecialKeys.Tab;
            gridProducts.Selection.FocusStyle = FocusStyle.RemoveSelectionOnLeave;
            gridProducts.Refresh();

        }
        #endregion
        /// <summary>
        /// Attaches the shared ListViewCtl to txtGroupName as its lookup list, fills it with the
        /// business's product groups, then places the list along the control's right edge.
        /// </summary>
        void BindGroups()
        {
            txtGroupName.ListviewControl = this.ListViewCtl;

            txtGroupName.ShowListviewActualSize = false;

            lstProductGroup = new ProductGroupOperationsBAL(RenneLia.Common.GlobalVariables.UserId, RenneLia.Common.GlobalVariables.BusinessId, RenneLia.Common.GlobalVariables.YearId).List();

            txtGroupName.BindProductGroup(lstProductGroup, false);
            // Example: for a 1146-pixel-wide control and a 449-pixel-wide text box, the list is
            // 449 wide, its Left is 1146 - 449 = 697, and its height is the control height minus
            // 10. It stays hidden until the text box shows it.
            this.ListViewCtl.Visible = false;
            this.ListViewCtl.Top = 0;
            this.ListViewCtl.Height = this.Height - 10;
            this.ListViewCtl.Width = this.txtGroupName.Width;
            this.ListViewCtl.Left = this.Width - this.ListViewCtl.Width;
            this.ListViewCtl.BringToFront();
        }
        #endregion
        /// <summary>
        /// Treats the input as a percentage. A sales rate of 200 with input 10 becomes 200 + 200 *
        /// 10 / 100 = 220, and with -10 it becomes 180. An input of 0 does nothing.
        /// </summary>
        private void btnApplyIncreaseDecreasePrice_Click(object sender, EventArgs e)
        {
            if (txtDecreaseIncreasePrice.TextBoxDecimal != 0 && lstProducts != null)
            {
                int count = 0;
                List<ProductMultipleUpdateEntity> lstPriceUpdate = new List<ProductMultipleUpdateEntity>();

                foreach (ProductMultipleUpdateEntity product in lstProducts)
                {
                    product.SalesRate = product.SalesRate + (product.SalesRate * txtDecreaseIncreasePrice.TextBoxDecimal / 100);
                    // Every loaded product is changed in memory, but only those whose new rate is
                    // above zero are sent for update. An input of -100 gives a rate of 0, which is
                    // left out.
                    if (product.SalesRate > 0)
                    {
                        count++;
                        lstPriceUpdate.Add(product);
                    }
                }
                productSqlHelperBAL.UpdateSalesPrice(lstPriceUpdate);
                // Clears the input, then LoadProducts replaces lstProducts with freshly fetched
                // entities, dropping the in-memory changes to products that were not sent.
                txtDecreaseIncreasePrice.Text = string.Empty;
                LoadProducts();

                ShowMessage($"New pricing applied for {count}");
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Hides the footer first, so the bulk controls stay hidden when the validation below
            // fails.
            normalPanelFooter.Visible = false;
            Guid groupId;
            // Needs non-empty group text and a SelectedId whose string form parses as a Guid,
            // which is what LoadProducts requires.
            if (string.IsNullOrEmpty(txtGroupName.Text) || !Guid.TryParse(Convert.ToString(txtGroupName.SelectedId), out groupId))
            {
                txtGroupName.SetFocus();
                return;
            }
            LoadProducts();
        }

        void LoadProducts()
        {
            // SelectedId must hold text that Guid.Parse accepts, otherwise this throws.
            // btnLoad_Click checks that the group text is non-empty and that SelectedId parses
            // before calling this.
            lstProducts = productSqlHelperBAL.GetProductMultipleUpdateEntity(Guid.Parse(txtGroupName.SelectedId.ToString()));
            // Rebinding rebuilds every column, so changes to the settings checked in BindGrid take
            // effect on the next load.
            BindGrid(ParentForm);

            if (lstProducts != null)
            {
                normalPanelFooter.Visible = true;
            }
        }

        /// <summary>
        /// Runs once when the control loads. It fills the group list and adds the grid controllers,
        /// both of which receive the same helper the buttons use.
        /// </summary>
        private void ctlProductMultiUpdate_Load(object sender, EventArgs e)
        {
            BindGroups();

            // Add a KeyEvent to the grid
            gridProducts.Controller.AddController(new KeyEvent(ParentForm, productSqlHelperBAL));

            gridProducts.Controller.AddController(new ValueChangedEvent(productSqlHelperBAL));
            txtGroupName.SetFocus();
        }

        /// <summary>
        /// Gives each product with a null or empty Barcode a code of the form B&lt;number&gt;C. The
        /// numbers run on from a random start.
        /// </summary>
        private void normalButtonGenerateBarcode_Click(object sender, EventArgs e)
        {
            HideMessage();
            if (lstProducts != null)
            {
                int count = 0;
                List<ProductMultipleUpdateEntity> lstBarcodeUpdate = new List<ProductMultipleUpdateEntity>();
                Random random = new Random();
                // Random.Next excludes its upper bound, so the start is between 10000 and 99999.
                // It is incremented before each use, so a start of 45000 yields B45001C, then
                // B45002C, and so on.
                int idx = random.Next(10000, 100000);
                foreach (ProductMultipleUpdateEntity product in lstProducts)
                {
                    if (string.IsNullOrEmpty(product.Barcode))
                    {
                        count++;
                        idx = idx + 1;
                        product.Barcode = $"B{idx}C";
                        lstBarcodeUpdate.Add(product);
                    }                    
                }
                // Called even when no product lacked a barcode, in which case the list is empty
                // and the message reports 0.
                productSqlHelperBAL.UpdateBarcode(lstBarcodeUpdate);
                LoadProducts();

                ShowMessage($"Barcode generated for {count}");
            }
        }

        /// <summary>
        /// Reapplies the barcode setting every time the control gains focus, so the button follows
        /// the current business setting.
        /// </summary>
        private void ctlProductMultiUpdate_Enter(object sender, EventArgs e)
        {
            normalButtonGenerateBarcode.Visible = SettingVariables.Business.BarcodeAllowed;
        }


        /// <summary>
        /// SendKeys turns Enter into Tab, so pressing Enter in the grid moves to the next cell.
        /// </summary>
        private void gridAccounts_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) System.Windows.Forms.SendKeys.Send("{Tab}");
        }

        /// <summary>
        /// Clears the columns and adds new ones, each bound by name to a property of
        /// ProductMultipleUpdateEntity. Text editors open on F2, any key or a single click, and the
        /// numeric columns also open on Focus.
        /// </summary>
        public void BindGrid(Form parentForm)
        {
            // Remove all existing columns, if there is.
            gridProducts.Columns.Clear();

            // Add columns
            EditableMode editableMode = EditableMode.F2Key | EditableMode.AnyKey | EditableMode.SingleClick;
            SourceGrid.Cells.Editors.EditorBase editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            editor.EditableMode = editableMode;
            gridProducts.Columns.Add("ProductName", "Product Name", editor).Width = 300;

            SourceGrid.Cells.Editors.EditorBase tbPurchaseRate = new SourceGrid.Cells.Editors.TextBox(typeof(Decimal));
            tbPurchaseRate.EditableMode = editableMode | EditableMode.Focus;
            gridProducts.Columns.Add("PurchaseRate", "Pur. Rate", tbPurchaseRate).Width = 100;

            SourceGrid.Cells.Editors.EditorBase tbOpeningStock = new SourceGrid.Cells.Editors.TextBox(typeof(Decimal));
            tbOpeningStock.EditableMode = editableMode | EditableMode.Focus;
            gridProducts.Columns.Add("OpeningStock", "Opening Stock", tbOpeningStock).Width = 100;

            SourceGrid.Cells.Editors.EditorBase tbSalesRate = new SourceGrid.Cells.Editors.TextBox(typeof(Decimal));
            tbSalesRate.EditableMode = editableMode | EditableMode.Focus;
            gridProducts.Columns.Add("SalesRate", "Sales Rate", tbSalesRate).Width = 100;

            SourceGrid.Cells.Editors.EditorBase tbOpeningValue = new SourceGrid.Cells.Editors.TextBox(typeof(Decimal));
            tbOpeningValue.EditableMode = editableMode | EditableMode.Focus;
            gridProducts.Columns.Add("OpeningValue", "Opening Value", tbOpeningValue).Width = 100;
            
            SourceGrid.Cells.Editors.EditorBase tbTaxPercentage = new SourceGrid.Cells.Editors.TextBox(typeof(Decimal));
            tbTaxPercentage.EditableMode = editableMode | EditableMode.Focus;
            gridProducts.Columns.Add("SalesTaxPercentage", "Sales Tax", tbTaxPercentage).Width = 100;

            SourceGrid.Cells.Editors.EditorBase tbPurchaseTaxPercentage = new SourceGrid.Cells.Editors.TextBox(typeof(Decimal));
            tbPurchaseTaxPercentage.EditableMode = editableMode | EditableMode.Focus;
            gridProducts.Columns.Add("PurchaseTaxPercentage", "Pur. Tax", tbPurchaseTaxPercentage).Width = 100;

            //Extra Columns
            if (SettingVariables.Business.ShowMRP)
            {
                SourceGrid.Cells.Editors.EditorBase tbMRP = new SourceGrid.Cells.Editors.TextBox(typeof(Decimal));
                tbMRP.EditableMode = editableMode | EditableMode.Focus;
                gridProducts.Columns.Add("MRP", "MRP", tbMRP).Width = 100;
            }
            if (SettingVariables.Product.IsBatchAllowed)
            {
                SourceGrid.Cells.Editors.EditorBase tbBatchNumber = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                tbBatchNumber.EditableMode = editableMode | EditableMode.Focus;
                gridProducts.Columns.Add("BatchNumber", SettingVariables.Product.BatchCaption, tbBatchNumber).Width = 100;
                // The expiry column is added only when batches are allowed too, and its editor is
                // set to None so it cannot be edited.
                if (SettingVariables.Product.IsExpiryDateAllowed)
                {
                    SourceGrid.Cells.Editors.EditorBase tbExpDate = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                    tbExpDate.EditableMode = EditableMode.None;
                    gridProducts.Columns.Add("ExpDate", "Exp Dt", tbExpDate).Width = 80;
                }
            }
            if (SettingVariables.Business.BarcodeAllowed)
            {
                SourceGrid.Cells.Editors.EditorBase tbBarcode = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                tbBarcode.EditableMode = editableMode | EditableMode.Focus;
                gridProducts.Columns.Add("Barcode", "Barcode", tbBarcode).Width = 100;
            }

            SourceGrid.Cells.Editors.EditorBase tbProductId = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            tbProductId.EditableMode = EditableMode.None;
            SourceGrid.Cells.Editors.EditorBase tbUnitId = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            tbUnitId.EditableMode = EditableMode.None;
            // ProductId and UnitId must be the last two columns added, because the next two lines
            // hide them by position (Count-1 and Count-2).
            gridProducts.Columns.Add("ProductId", "ProductId", tbProductId).Width = 0;
            gridProducts.Columns.Add("UnitId", "UnitId", tbUnitId).Width = 0;
            gridProducts.Columns[gridProducts.Columns.Count-1].Visible = false;
            gridProducts.Columns[gridProducts.Columns.Count - 2].Visible = false;

            mBoundList = new BoundList<ProductMultipleUpdateEntity>(lstProducts);

            RefreshGridRecords();
        }

        /// <summary>
        /// Closes the whole hosting form, not just this control.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            ParentForm.Close();
        }

        /// <summary>
        /// Sets every loaded product's SalesTaxPercentage to the entered value, so count always
        /// equals the list size. An input of 0 does nothing, so this path cannot set a rate of
        /// zero.
        /// </summary>
        private void btnUpdateSalesTax_Click(object sender, EventArgs e)
        {
            if (txtTaxPercentage.TextBoxDecimal != 0 && lstProducts != null)
            {
                int count = 0;
                List<ProductMultipleUpdateEntity> lstUpdateTax = new List<ProductMultipleUpdateEntity>();

                foreach (ProductMultipleUpdateEntity product in lstProducts)
                {
                    product.SalesTaxPercentage = txtTaxPercentage.TextBoxDecimal;
                    count++;
                    lstUpdateTax.Add(product);    
                }
                productSqlHelperBAL.UpdateSalesTax(lstUpdateTax);
                // txtTaxPercentage is also the input for the purchase tax button, so clearing it
                // here means the value must be typed again to set the purchase tax.
                txtTaxPercentage.Text = string.Empty;
                LoadProducts();

                ShowMessage($"New sales tax applied for {count}");
            }
        }

        /// <summary>
        /// Same as btnUpdateSalesTax_Click, but it sets PurchaseTaxPercentage and calls
        /// UpdatePurchaseTax. A zero input is likewise ignored.
        /// </summary>
        private void btnUpdatePurchaseTax_Click(object sender, EventArgs e)
        {
            if (txtTaxPercentage.TextBoxDecimal != 0 && lstProducts != null)
            {
                int count = 0;
                List<ProductMultipleUpdateEntity> lstUpdateTax = new List<ProductMultipleUpdateEntity>();

                foreach (ProductMultipleUpdateEntity product in lstProducts)
                {
                    product.PurchaseTaxPercentage = txtTaxPercentage.TextBoxDecimal;
                    count++;
                    lstUpdateTax.Add(product);
                }
                productSqlHelperBAL.UpdatePurchaseTax(lstUpdateTax);
                txtTaxPercentage.Text = string.Empty;
                LoadProducts();

                ShowMessage($"New Pur. tax applied for {count}");
            }
        }
    }
}
