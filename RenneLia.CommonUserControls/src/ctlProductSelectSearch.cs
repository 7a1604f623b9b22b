/*
 * Provides a search panel for picking a product batch. The user types text and chooses a search
 * mode with the radio buttons. BindListView then queries ProductOperationsBAL and fills the list
 * view with one row per match, storing the batch id in each row's Tag. Choosing a row (Select
 * button, double-click, Enter, or a search that returns exactly one row) raises SelectBatchEvent
 * with that id. Close raises ControlCloseEvent with Cancel. The business object is created in the
 * Load handler, so any search with non-empty text needs Load to have run first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CustomControls;
using RenneLia.Enums;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia;

namespace RenneLia.CommonUserControls
{
    public class ctlProductSelectSearch : UserControlBase
    {
        /// <summary>
        /// Raised only from the Close button, always with DialogResult.Cancel; nothing is raised
        /// when there are no subscribers.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;
        /// <summary>
        /// Carries the chosen batch as a Guid parsed from the row's Tag, the text of the row's
        /// first column, and the parent form.
        /// </summary>
        public event EventHandler<SaveEventArgs> SelectBatchEvent;
        private ProductOperationsBAL productOperationsBAL;
        /// <summary>
        /// Holds the latest result of a product-name or product-code search; it is replaced on each
        /// such search and read only inside BindListView.
        /// </summary>
        private ReadOnlyCollection<ProductWithBatchEntity> lstProduct;
        public int RowIndex { get; set; }

        private IContainer components;
        private NormalPanel pnlSearchMain;
        private NormalPanel pnlSearchOption;
        private ctlGistTextBox txtSearchText;
        private NormalButton btnSearch;
        private GistListView listViewProductList;
        private NormalButton btnSelect;
        private CloseButton btnClose;
        private NormalLabel normalLabel1;
        private RadioButton rbProductName;
        private RadioButton rbBarCode;
        private RadioButton rbProductCode;
        private HintLabel hintLabel1;
        private RadioButton rbBatchNumber;
        private NormalPanel pnlFooter;
        private HintLabel hintLabel2;
        private RadioButton rbSerialNumber;

        public ctlProductSelectSearch()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which sets F2TypeEnum to Account; reversing the
            // order would leave the designer value in place.
            this.txtSearchText.F2TypeEnum = CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.ProductProduct;
        }

        /// <summary>
        /// Called by the host to start a search from outside. It picks Bar Code mode when barcodes
        /// are allowed, otherwise Product Name, and searches immediately with the given text.
        /// </summary>
        public void SetSearchText(string searchText)
        {
            txtSearchText.Text = searchText;
            if (SettingVariables.Business.BarcodeAllowed)
            {
                rbBarCode.Checked = true;
                BindListView();
            }
            else
            {
                rbProductName.Checked = true;
                BindListView();
            }

            // An empty barcode result switches the radio to Product Name without searching again,
            // so the list stays empty until the user presses Search.
            if (listViewProductList.Items.Count <= 0 && rbBarCode.Checked)
            {
                rbProductName.Checked = true;
            }

            txtSearchText.SetFocus();
        }

        public void ClearListItems()
        {
            listViewProductList.Items.Clear();
        }

        /// <summary>
        /// Rebuilds both the columns and the rows on every call, so switching modes never leaves
        /// stale headers; empty text leaves the list blank and issues no query. Only the first
        /// checked radio in the chain below is used.
        /// </summary>
        private void BindListView()
        {
            listViewProductList.Items.Clear();
            listViewProductList.Columns.Clear();
            if (string.IsNullOrEmpty(txtSearchText.Text))
            {
                return;
            }

            ListViewItem item;
            if (rbProductName.Checked)
            {
                listViewProductList.Columns.Add("Product Name", 300);
                listViewProductList.Columns.Add("Product Code", 100);
                // Columns here are added under the same settings checks as the sub-items below, so
                // cells line up with headers. For example, with batches allowed and barcodes off,
                // a row has three cells: name, code and batch number.
                if (SettingVariables.Product.IsBatchAllowed)
                {
                    listViewProductList.Columns.Add(SettingVariables.Product.BatchCaption, 120);
                }

                if (SettingVariables.Business.BarcodeAllowed)
                {
                    listViewProductList.Columns.Add("Bar Code", 120);
                }

                lstProduct = productOperationsBAL.GetActiveProductBatchNameStartWith(txtSearchText.Text);
                // One row per batch: a product with three batches gives three rows sharing name
                // and code, and a product with no batches gives no row.
                foreach (ProductWithBatchEntity product in lstProduct)
                {
                    foreach (ProductBatchEntity batch in product.ProductBatches)
                    {
                        item = new ListViewItem();
                        item.Text = product.ProductName;
                        item.SubItems.Add(product.Alias);
                        if (SettingVariables.Product.IsBatchAllowed)
                        {
                            item.SubItems.Add(batch.BatchNumber);
                        }

                        if (SettingVariables.Business.BarcodeAllowed)
                        {
                            item.SubItems.Add(batch.BarCode);
                        }

                        // The BatchId stored here is what btnSelect_Click later parses back into a
                        // Guid.
                        item.Tag = batch.BatchId;
                        listViewProductList.Items.Add(item);
                    }
                }
            }
            else if (rbBarCode.Checked)
            {
                listViewProductList.Columns.Add("Bar Code", 120);
                listViewProductList.Columns.Add("Product Name", 300);
                listViewProductList.Columns.Add("Product Code", 100);
                // Barcode matches come back as batch entities directly, so there is no inner loop;
                // the barcode is the first column.
                foreach (ProductBatchEntity product in productOperationsBAL.GetProductBatchByBarCodeStartsWith(txtSearchText.Text))
                {
                    item = new ListViewItem();
                    item.Text = product.BarCode;
                    item.SubItems.Add(product.ProductName);
                    item.SubItems.Add(product.Alias);
                    item.Tag = product.BatchId;
                    listViewProductList.Items.Add(item);
                }
            }
            else if (rbBatchNumber.Checked)
            {
                listViewProductList.Columns.Add(SettingVariables.Product.BatchCaption, 120);
                listViewProductList.Columns.Add("Product Name", 300);
                listViewProductList.Columns.Add("Product Code", 100);
                foreach (ProductBatchEntity product in productOperationsBAL.GetBatchStartsWith(txtSearchText.Text))
                {
                    item = new ListViewItem();
                    item.Text = product.BatchNumber;
                    item.SubItems.Add(product.ProductName);
                    item.SubItems.Add(product.Alias);
                    item.Tag = product.BatchId;
                    listViewProductList.Items.Add(item);
                }
            }
            else if (rbSerialNumber.Checked)
            {
                // Serial-number mode uses a fixed three-column layout that ignores the batch and
                // barcode settings.
                listViewProductList.Columns.Add("Serial Number", 150);
                listViewProductList.Columns.Add("Product Name", 300);
                listViewProductList.Columns.Add(SettingVariables.Product.BatchCaption, 120);
                foreach (SerialNumberSearchEntity searchEntity in productOperationsBAL.GetSerialNumberStartsWith(txtSearchText.Text))
                {
                    item = new ListViewItem();
                    item.Text = searchEntity.SerialNumber;
                    item.SubItems.Add(searchEntity.ProductName);
                    item.SubItems.Add(searchEntity.BatchNumber);
                    item.Tag = searchEntity.BatchId;
                    listViewProductList.Items.Add(item);
                }
            }
            else if (rbProductCode.Checked)
            {
                listViewProductList.Columns.Add("Product Code", 100);
                listViewProductList.Columns.Add("Product Name", 300);
                if (SettingVariables.Product.IsBatchAllowed)
                {
                    listViewProductList.Columns.Add(SettingVariables.Product.BatchCaption, 120);
                }

                if (SettingVariables.Business.BarcodeAllowed)
                {
                    listViewProductList.Columns.Add("Bar Code", 120);
                }

                lstProduct = productOperationsBAL.GetProductBatchByProductCodeStartsWith(txtSearchText.Text);
                foreach (ProductWithBatchEntity product in lstProduct)
                {
                    foreach (ProductBatchEntity batch in product.ProductBatches)
                    {
                        item = new ListViewItem();
                        item.Text = product.Alias;
                        item.SubItems.Add(product.ProductName);
                        if (SettingVariables.Product.IsBatchAllowed)
                        {
                            item.SubItems.Add(batch.BatchNumber);
                        }

                        if (SettingVariables.Business.BarcodeAllowed)
                        {
                            item.SubItems.Add(batch.BarCode);
                        }

                        item.Tag = batch.BatchId;
                        listViewProductList.Items.Add(item);
                    }
                }

                // With multiple aliases enabled, alias matches are appended after the product-code
                // matches, using the same conditional column layout; a null result adds nothing.
                if (SettingVariables.Product.AllowMultipleAlias)
                {
                    List<ProductAliasSearchEntity> lstAliasBatches = productOperationsBAL.GetProductAliasStartWith(txtSearchText.Text);
                    if (lstAliasBatches != null)
                    {
                        foreach (ProductAliasSearchEntity batch in lstAliasBatches)
                        {
                            item = new ListViewItem();
                            item.Text = batch.Alias;
                            item.SubItems.Add(batch.ProductName);
                            if (SettingVariables.Product.IsBatchAllowed)
                            {
                                item.SubItems.Add(batch.BatchNumber);
                            }

                            if (SettingVariables.Business.BarcodeAllowed)
                            {
                                item.SubItems.Add(batch.BarCode);
                            }

                            item.Tag = batch.BatchId;
                            listViewProductList.Items.Add(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing unless a row is selected and SelectBatchEvent has a subscriber. MultiSelect
        /// is off, so the first selected item is the only one.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (listViewProductList.SelectedItems != null && listViewProductList.SelectedItems.Count > 0 && this.SelectBatchEvent != null)
            {
                Guid batchId = Guid.Parse(this.listViewProductList.SelectedItems[0].Tag.ToString());
                // The Form property is filled by casting ParentForm to BaseWindow, so the hosting
                // form has to be a BaseWindow.
                this.SelectBatchEvent.Invoke(sender, new SaveEventArgs { DialogAnswer = DialogResult.OK, Id = batchId, Text = this.listViewProductList.SelectedItems[0].Text, Form = (BaseWindow)this.ParentForm });
            }
        }

        /// <summary>
        /// Builds the business object from the global user, business and year ids. Disables the
        /// barcode and batch modes according to settings and labels the batch radio with the
        /// configured caption. Checking Product Name here overrides the designer default of Bar
        /// Code.
        /// </summary>
        private void ctlProductSelectSearch_Load(object sender, EventArgs e)
        {
            productOperationsBAL = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            rbBarCode.Enabled = SettingVariables.Business.BarcodeAllowed;
            rbBatchNumber.Text = SettingVariables.Product.BatchCaption;
            rbBatchNumber.Enabled = SettingVariables.Product.IsBatchAllowed;
            rbProductName.Checked = true;
        }

        /// <summary>
        /// Searches, then with exactly one row selects it and raises the selection at once. With
        /// several rows it selects the first and moves focus to the list, so Enter picks it. With
        /// none it does nothing more.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.BindListView();
            if (this.listViewProductList.Items.Count == 1)
            {
                this.listViewProductList.Items[0].Selected = true;
                this.btnSelect_Click(sender, e);
            }
            else if (this.listViewProductList.Items.Count > 1)
            {
                this.listViewProductList.Items[0].Selected = true;
                listViewProductList.Focus();
            }
        }

        /// <summary>
        /// Enter is routed through the double-click handler so both paths share the same selection
        /// check before selecting.
        /// </summary>
        private void listViewProductList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.listViewProductList_DoubleClick(sender, e);
            }
        }

        private void listViewProductList_DoubleClick(object sender, EventArgs e)
        {
            if (this.listViewProductList.SelectedItems != null && this.listViewProductList.SelectedItems.Count > 0)
            {
                this.btnSelect_Click(sender, e);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (this.ControlCloseEvent != null)
            {
                this.ControlCloseEvent.Invoke(sender, new WindowCloseEventArgs { Result = DialogResult.Cancel });
            }
        }

        /// <summary>
        /// Each mode radio returns focus to the search box, so the user can type straight after
        /// switching mode; the handlers below do the same.
        /// </summary>
        private void rbProductName_CheckedChanged(object sender, EventArgs e)
        {
            this.txtSearchText.SetFocus();
        }

        private void rbProductCode_CheckedChanged(object sender, EventArgs e)
        {
            this.txtSearchText.SetFocus();
        }

        private void rbBarCode_CheckedChanged(object sender, EventArgs e)
        {
            this.txtSearchText.SetFocus();
        }

        private void rbBatchNumber_CheckedChanged(object sender, EventArgs e)
        {
            this.txtSearchText.SetFocus();
        }

        private void ctlProductSelectSearch_Enter(object sender, EventArgs e)
        {
        }

        private void rbSerialNumber_CheckedChanged(object sender, EventArgs e)
        {
            this.txtSearchText.SetFocus();
        }

        /// <summary>
        /// Disposes the designer component container, then lets the base class dispose the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the main panel fills the control, with the list view docked above the
        /// bottom footer. The Bar Code default and the Account F2 type set here are overridden by
        /// Load and the constructor. ListViewCtl comes from UserControlBase and is brought to the
        /// front by the final SetChildIndex call.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ctlProductSelectSearch));
            this.pnlSearchMain = new NormalPanel();
            this.pnlFooter = new NormalPanel();
            this.hintLabel2 = new HintLabel();
            this.btnSelect = new NormalButton();
            this.btnClose = new CloseButton();
            this.hintLabel1 = new HintLabel();
            this.listViewProductList = new GistListView();
            this.btnSearch = new NormalButton();
            this.txtSearchText = new ctlGistTextBox();
            this.pnlSearchOption = new NormalPanel();
            this.rbBatchNumber = new RadioButton();
            this.rbProductCode = new RadioButton();
            this.rbBarCode = new RadioButton();
            this.normalLabel1 = new NormalLabel();
            this.rbProductName = new RadioButton();
            this.rbSerialNumber = new RadioButton();
            this.pnlSearchMain.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlSearchOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new Point(711, 0);
            this.ListViewCtl.Size = new Size(10, 423);
            // 
            // pnlSearchMain
            // 
            this.pnlSearchMain.Controls.Add(this.hintLabel1);
            this.pnlSearchMain.Controls.Add(this.listViewProductList);
            this.pnlSearchMain.Controls.Add(this.btnSearch);
            this.pnlSearchMain.Controls.Add(this.txtSearchText);
            this.pnlSearchMain.Controls.Add(this.pnlSearchOption);
            this.pnlSearchMain.Controls.Add(this.pnlFooter);
            this.pnlSearchMain.Dock = DockStyle.Fill;
            this.pnlSearchMain.Location = new Point(0, 0);
            this.pnlSearchMain.Name = "pnlSearchMain";
            this.pnlSearchMain.Size = new Size(721, 433);
            this.pnlSearchMain.TabIndex = 0;
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.hintLabel2);
            this.pnlFooter.Controls.Add(this.btnSelect);
            this.pnlFooter.Controls.Add(this.btnClose);
            this.pnlFooter.Dock = DockStyle.Bottom;
            this.pnlFooter.Location = new Point(0, 390);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(721, 43);
            this.pnlFooter.TabIndex = 4;
            // 
            // hintLabel2
            // 
            this.hintLabel2.AutoSize = true;
            this.hintLabel2.ForeColor = SystemColors.ControlDarkDark;
            this.hintLabel2.Location = new Point(4, 11);
            this.hintLabel2.Name = "hintLabel2";
            this.hintLabel2.Size = new Size(117, 13);
            this.hintLabel2.TabIndex = 0;
            this.hintLabel2.Text = "press escape to cancel";
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSelect.FlatStyle = FlatStyle.Flat;
            this.btnSelect.Location = new Point(516, 4);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(72, 35);
            this.btnSelect.TabIndex = 4;
            this.btnSelect.Text = "&Select";
            this.btnSelect.TextAlign = ContentAlignment.MiddleRight;
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Image = (Image)resources.GetObject("btnClose.Image");
            this.btnClose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnClose.Location = new Point(608, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(97, 35);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // hintLabel1
            // 
            this.hintLabel1.AutoSize = true;
            this.hintLabel1.ForeColor = SystemColors.ControlDarkDark;
            this.hintLabel1.Location = new Point(384, 58);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new Size(285, 13);
            this.hintLabel1.TabIndex = 7;
            this.hintLabel1.Text = "enter text and click search button || F2- create new product";
            // 
            // listViewProductList
            // 
            this.listViewProductList.BackColor = Color.Snow;
            this.listViewProductList.BorderStyle = BorderStyle.FixedSingle;
            this.listViewProductList.Dock = DockStyle.Bottom;
            this.listViewProductList.DontHighlightList = false;
            this.listViewProductList.Font = new Font("Arial Narrow", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.listViewProductList.ForeColor = Color.Black;
            this.listViewProductList.FullRowSelect = true;
            this.listViewProductList.HideSelection = false;
            this.listViewProductList.LabelWrap = false;
            this.listViewProductList.Location = new Point(0, 151);
            this.listViewProductList.MultiSelect = false;
            this.listViewProductList.Name = "listViewProductList";
            this.listViewProductList.Size = new Size(721, 239);
            this.listViewProductList.TabIndex = 3;
            this.listViewProductList.UseCompatibleStateImageBehavior = false;
            this.listViewProductList.View = View.Details;
            this.listViewProductList.DoubleClick += new EventHandler(this.listViewProductList_DoubleClick);
            this.listViewProductList.KeyDown += new KeyEventHandler(this.listViewProductList_KeyDown);
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = FlatStyle.Flat;
            this.btnSearch.Location = new Point(384, 85);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(73, 35);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "&Search";
            this.btnSearch.TextAlign = ContentAlignment.MiddleRight;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // txtSearchText
            // 
            this.txtSearchText.AddEndOfList = false;
            this.txtSearchText.ColumnIndex = 0;
            this.txtSearchText.ColumnName = null;
            this.txtSearchText.ControlInGrid = false;
            this.txtSearchText.DoNotClearListViewItems = false;
            this.txtSearchText.F2TypeEnum = CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Account;
            this.txtSearchText.HideSelection = true;
            this.txtSearchText.IsAllowNegativeValue = false;
            this.txtSearchText.IsBooleanValue = false;
            this.txtSearchText.IsDate = false;
            this.txtSearchText.IsDeal = false;
            this.txtSearchText.IsDrCr = false;
            this.txtSearchText.IsEmailField = false;
            this.txtSearchText.IsExpDate = false;
            this.txtSearchText.IsFirstObject = false;
            this.txtSearchText.IsNotValidateFinancialYear = false;
            this.txtSearchText.IsNumericOnlyField = false;
            this.txtSearchText.IsSpecialCharsNotAllowed = false;
            this.txtSearchText.IsURLField = false;
            this.txtSearchText.IsValidControl = false;
            this.txtSearchText.KeepListVisible = false;
            this.txtSearchText.Label = "Search Text";
            this.txtSearchText.ListDataHeaders = null;
            this.txtSearchText.ListDataIdField = null;
            this.txtSearchText.ListDataRows = null;
            this.txtSearchText.ListviewControl = null;
            this.txtSearchText.ListviewControlHeight = 0;
            this.txtSearchText.ListviewControlWidth = 0;
            this.txtSearchText.ListviewOnFocus = false;
            this.txtSearchText.Location = new Point(216, 35);
            this.txtSearchText.MaxLength = 32767;
            this.txtSearchText.Name = "txtSearchText";
            this.txtSearchText.NextFocusControl = null;
            this.txtSearchText.NoProperCasing = false;
            this.txtSearchText.ParentGrid = null;
            this.txtSearchText.PasswordChar = '\0';
            this.txtSearchText.PutCursorToEndOnfocus = false;
            this.txtSearchText.ReadOnly = false;
            this.txtSearchText.ReplacementValueOfSpaceKey = null;
            this.txtSearchText.RequiredField = false;
            this.txtSearchText.SearchByCode = false;
            this.txtSearchText.SearchCode = null;
            this.txtSearchText.SelectedId = null;
            this.txtSearchText.SelectionLength = 0;
            this.txtSearchText.SelectionStart = 0;
            this.txtSearchText.ShowLabel = true;
            this.txtSearchText.ShowListviewActualSize = false;
            this.txtSearchText.Size = new Size(449, 18);
            this.txtSearchText.StopEnterKey = false;
            this.txtSearchText.SupressValidation = false;
            this.txtSearchText.TabIndex = 1;
            this.txtSearchText.TextAlign = HorizontalAlignment.Left;
            this.txtSearchText.TextBoxBoolean = false;
            this.txtSearchText.TextBoxDate = null;
            this.txtSearchText.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtSearchText.TextBoxDrCr = AmountTypeEnum.Dr;
            this.txtSearchText.TextBoxExpDateFormat = null;
            this.txtSearchText.ToolTipOnFocus = null;
            this.txtSearchText.ValidValue = null;
            this.txtSearchText.WordWrap = true;
            // 
            // pnlSearchOption
            // 
            this.pnlSearchOption.BorderStyle = BorderStyle.FixedSingle;
            this.pnlSearchOption.Controls.Add(this.rbSerialNumber);
            this.pnlSearchOption.Controls.Add(this.rbBatchNumber);
            this.pnlSearchOption.Controls.Add(this.rbProductCode);
            this.pnlSearchOption.Controls.Add(this.rbBarCode);
            this.pnlSearchOption.Controls.Add(this.normalLabel1);
            this.pnlSearchOption.Controls.Add(this.rbProductName);
            this.pnlSearchOption.Location = new Point(10, 2);
            this.pnlSearchOption.Name = "pnlSearchOption";
            this.pnlSearchOption.Size = new Size(200, 143);
            this.pnlSearchOption.TabIndex = 0;
            // 
            // rbBatchNumber
            // 
            this.rbBatchNumber.AutoSize = true;
            this.rbBatchNumber.Location = new Point(3, 119);
            this.rbBatchNumber.Name = "rbBatchNumber";
            this.rbBatchNumber.Size = new Size(93, 17);
            this.rbBatchNumber.TabIndex = 5;
            this.rbBatchNumber.Text = "Batch Number";
            this.rbBatchNumber.UseVisualStyleBackColor = true;
            this.rbBatchNumber.CheckedChanged += new EventHandler(this.rbBatchNumber_CheckedChanged);
            // 
            // rbProductCode
            // 
            this.rbProductCode.AutoSize = true;
            this.rbProductCode.Location = new Point(3, 47);
            this.rbProductCode.Name = "rbProductCode";
            this.rbProductCode.Size = new Size(117, 17);
            this.rbProductCode.TabIndex = 2;
            this.rbProductCode.Text = "Product Code/Alias";
            this.rbProductCode.UseVisualStyleBackColor = true;
            this.rbProductCode.CheckedChanged += new EventHandler(this.rbProductCode_CheckedChanged);
            // 
            // rbBarCode
            // 
            this.rbBarCode.AutoSize = true;
            this.rbBarCode.Checked = true;
            this.rbBarCode.Location = new Point(3, 71);
            this.rbBarCode.Name = "rbBarCode";
            this.rbBarCode.Size = new Size(69, 17);
            this.rbBarCode.TabIndex = 3;
            this.rbBarCode.Text = "Bar Code";
            this.rbBarCode.UseVisualStyleBackColor = true;
            this.rbBarCode.CheckedChanged += new EventHandler(this.rbBarCode_CheckedChanged);
            // 
            // normalLabel1
            // 
            this.normalLabel1.AutoSize = true;
            this.normalLabel1.Location = new Point(3, 1);
            this.normalLabel1.Name = "normalLabel1";
            this.normalLabel1.Size = new Size(120, 13);
            this.normalLabel1.TabIndex = 1;
            this.normalLabel1.Text = "Product Search Options";
            // 
            // rbProductName
            // 
            this.rbProductName.AutoSize = true;
            this.rbProductName.Location = new Point(3, 23);
            this.rbProductName.Name = "rbProductName";
            this.rbProductName.Size = new Size(93, 17);
            this.rbProductName.TabIndex = 1;
            this.rbProductName.Text = "Product Name";
            this.rbProductName.UseVisualStyleBackColor = true;
            this.rbProductName.CheckedChanged += new EventHandler(this.rbProductName_CheckedChanged);
            // 
            // rbSerialNumber
            // 
            this.rbSerialNumber.AutoSize = true;
            this.rbSerialNumber.Location = new Point(3, 95);
            this.rbSerialNumber.Name = "rbSerialNumber";
            this.rbSerialNumber.Size = new Size(91, 17);
            this.rbSerialNumber.TabIndex = 4;
            this.rbSerialNumber.Text = "Serial Number";
            this.rbSerialNumber.UseVisualStyleBackColor = true;
            this.rbSerialNumber.CheckedChanged += new EventHandler(this.rbSerialNumber_CheckedChanged);
            // 
            // ctlProductSelectSearch
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Snow;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlSearchMain);
            this.Name = "ctlProductSelectSearch";
            this.Size = new Size(721, 433);
            this.Load += new EventHandler(this.ctlProductSelectSearch_Load);
            this.Enter += new EventHandler(this.ctlProductSelectSearch_Enter);
            this.Controls.SetChildIndex(this.pnlSearchMain, 0);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.pnlSearchMain.ResumeLayout(false);
            this.pnlSearchMain.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.pnlSearchOption.ResumeLayout(false);
            this.pnlSearchOption.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
