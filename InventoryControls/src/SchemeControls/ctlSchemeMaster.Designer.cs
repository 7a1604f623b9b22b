namespace InventoryControls.SchemeControls
{
    partial class ctlSchemeMaster
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTitle = new RenneLia.CustomControls.BoldLabel();
            this.lblSchemeName = new RenneLia.CustomControls.NormalLabel();
            this.txtSchemeName = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblSchemeType = new RenneLia.CustomControls.NormalLabel();
            this.cmbSchemeType = new System.Windows.Forms.ComboBox();
            this.lblStartDate = new RenneLia.CustomControls.NormalLabel();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.lblEndDate = new RenneLia.CustomControls.NormalLabel();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.chkIsActive = new System.Windows.Forms.CheckBox();
            this.chkApplicableOnTotalBill = new System.Windows.Forms.CheckBox();
            this.lblFlatDiscountPercent = new RenneLia.CustomControls.NormalLabel();
            this.nudFlatDiscountPercent = new System.Windows.Forms.NumericUpDown();
            this.lblFlatDiscountAmount = new RenneLia.CustomControls.NormalLabel();
            this.nudFlatDiscountAmount = new System.Windows.Forms.NumericUpDown();
            this.lblOnAmount = new RenneLia.CustomControls.NormalLabel();
            this.nudOnAmount = new System.Windows.Forms.NumericUpDown();
            this.lblBuyQuantity = new RenneLia.CustomControls.NormalLabel();
            this.nudBuyQuantity = new System.Windows.Forms.NumericUpDown();
            this.lblGetQuantity = new RenneLia.CustomControls.NormalLabel();
            this.nudGetQuantity = new System.Windows.Forms.NumericUpDown();
            this.lblGetDiscount = new RenneLia.CustomControls.NormalLabel();
            this.nudGetDiscount = new System.Windows.Forms.NumericUpDown();
            this.lblGetProduct = new RenneLia.CustomControls.NormalLabel();
            this.cmbGetProduct = new System.Windows.Forms.ComboBox();
            this.lblGetProductQuantity = new RenneLia.CustomControls.NormalLabel();
            this.nudGetProductQuantity = new System.Windows.Forms.NumericUpDown();
            this.lblGroup = new RenneLia.CustomControls.NormalLabel();
            this.txtGroup = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblCategory = new RenneLia.CustomControls.NormalLabel();
            this.txtCategory = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblManufacturer = new RenneLia.CustomControls.NormalLabel();
            this.txtManufacturer = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnTickMatching = new RenneLia.CustomControls.NormalButton();
            this.clbProducts = new System.Windows.Forms.CheckedListBox();
            this.lblSlabFrom = new RenneLia.CustomControls.NormalLabel();
            this.nudSlabFrom = new System.Windows.Forms.NumericUpDown();
            this.lblSlabTo = new RenneLia.CustomControls.NormalLabel();
            this.nudSlabTo = new System.Windows.Forms.NumericUpDown();
            this.lblSlabDiscount = new RenneLia.CustomControls.NormalLabel();
            this.nudSlabDiscount = new System.Windows.Forms.NumericUpDown();
            this.btnAddSlab = new RenneLia.CustomControls.NormalButton();
            this.btnRemoveSlab = new RenneLia.CustomControls.NormalButton();
            this.colFrom = new System.Windows.Forms.ColumnHeader();
            this.colTo = new System.Windows.Forms.ColumnHeader();
            this.colDiscount = new System.Windows.Forms.ColumnHeader();
            this.lvSlabs = new System.Windows.Forms.ListView();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(900, 24);
            this.lblTitle.Text = "Scheme";
            // 
            // lblSchemeName
            // 
            this.lblSchemeName.Location = new System.Drawing.Point(8, 35);
            this.lblSchemeName.Name = "lblSchemeName";
            this.lblSchemeName.Size = new System.Drawing.Size(120, 20);
            this.lblSchemeName.Text = "Scheme Name";
            // 
            // txtSchemeName
            // 
            this.txtSchemeName.Location = new System.Drawing.Point(130, 32);
            this.txtSchemeName.Name = "txtSchemeName";
            this.txtSchemeName.Size = new System.Drawing.Size(360, 24);
            this.txtSchemeName.RequiredField = true;
            this.txtSchemeName.TabIndex = 0;
            // 
            // lblSchemeType
            // 
            this.lblSchemeType.Location = new System.Drawing.Point(8, 65);
            this.lblSchemeType.Name = "lblSchemeType";
            this.lblSchemeType.Size = new System.Drawing.Size(120, 20);
            this.lblSchemeType.Text = "Scheme Type";
            // 
            // cmbSchemeType
            // 
            this.cmbSchemeType.Location = new System.Drawing.Point(130, 62);
            this.cmbSchemeType.Name = "cmbSchemeType";
            this.cmbSchemeType.Size = new System.Drawing.Size(360, 24);
            this.cmbSchemeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSchemeType.TabIndex = 1;
            // 
            // lblStartDate
            // 
            this.lblStartDate.Location = new System.Drawing.Point(8, 95);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(120, 20);
            this.lblStartDate.Text = "Starts On";
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Location = new System.Drawing.Point(130, 92);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(140, 24);
            this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStartDate.TabIndex = 2;
            // 
            // lblEndDate
            // 
            this.lblEndDate.Location = new System.Drawing.Point(8, 125);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(120, 20);
            this.lblEndDate.Text = "Ends On";
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Location = new System.Drawing.Point(130, 122);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(140, 24);
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEndDate.TabIndex = 3;
            // 
            // chkIsActive
            // 
            this.chkIsActive.Location = new System.Drawing.Point(130, 152);
            this.chkIsActive.Name = "chkIsActive";
            this.chkIsActive.Size = new System.Drawing.Size(250, 22);
            this.chkIsActive.TabIndex = 4;
            this.chkIsActive.Text = "Active";
            // 
            // chkApplicableOnTotalBill
            // 
            this.chkApplicableOnTotalBill.Location = new System.Drawing.Point(130, 178);
            this.chkApplicableOnTotalBill.Name = "chkApplicableOnTotalBill";
            this.chkApplicableOnTotalBill.Size = new System.Drawing.Size(250, 22);
            this.chkApplicableOnTotalBill.TabIndex = 5;
            this.chkApplicableOnTotalBill.Text = "On the whole bill (slabs)";
            // 
            // lblFlatDiscountPercent
            // 
            this.lblFlatDiscountPercent.Location = new System.Drawing.Point(8, 207);
            this.lblFlatDiscountPercent.Name = "lblFlatDiscountPercent";
            this.lblFlatDiscountPercent.Size = new System.Drawing.Size(120, 20);
            this.lblFlatDiscountPercent.Text = "Flat Discount %";
            // 
            // nudFlatDiscountPercent
            // 
            this.nudFlatDiscountPercent.Location = new System.Drawing.Point(130, 204);
            this.nudFlatDiscountPercent.Name = "nudFlatDiscountPercent";
            this.nudFlatDiscountPercent.Size = new System.Drawing.Size(140, 24);
            this.nudFlatDiscountPercent.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudFlatDiscountPercent.DecimalPlaces = 2;
            this.nudFlatDiscountPercent.TabIndex = 6;
            // 
            // lblFlatDiscountAmount
            // 
            this.lblFlatDiscountAmount.Location = new System.Drawing.Point(8, 237);
            this.lblFlatDiscountAmount.Name = "lblFlatDiscountAmount";
            this.lblFlatDiscountAmount.Size = new System.Drawing.Size(120, 20);
            this.lblFlatDiscountAmount.Text = "Flat Discount Amt";
            // 
            // nudFlatDiscountAmount
            // 
            this.nudFlatDiscountAmount.Location = new System.Drawing.Point(130, 234);
            this.nudFlatDiscountAmount.Name = "nudFlatDiscountAmount";
            this.nudFlatDiscountAmount.Size = new System.Drawing.Size(140, 24);
            this.nudFlatDiscountAmount.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudFlatDiscountAmount.DecimalPlaces = 2;
            this.nudFlatDiscountAmount.TabIndex = 7;
            // 
            // lblOnAmount
            // 
            this.lblOnAmount.Location = new System.Drawing.Point(8, 267);
            this.lblOnAmount.Name = "lblOnAmount";
            this.lblOnAmount.Size = new System.Drawing.Size(120, 20);
            this.lblOnAmount.Text = "On Amount From";
            // 
            // nudOnAmount
            // 
            this.nudOnAmount.Location = new System.Drawing.Point(130, 264);
            this.nudOnAmount.Name = "nudOnAmount";
            this.nudOnAmount.Size = new System.Drawing.Size(140, 24);
            this.nudOnAmount.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudOnAmount.DecimalPlaces = 2;
            this.nudOnAmount.TabIndex = 8;
            // 
            // lblBuyQuantity
            // 
            this.lblBuyQuantity.Location = new System.Drawing.Point(8, 297);
            this.lblBuyQuantity.Name = "lblBuyQuantity";
            this.lblBuyQuantity.Size = new System.Drawing.Size(120, 20);
            this.lblBuyQuantity.Text = "Buy Quantity";
            // 
            // nudBuyQuantity
            // 
            this.nudBuyQuantity.Location = new System.Drawing.Point(130, 294);
            this.nudBuyQuantity.Name = "nudBuyQuantity";
            this.nudBuyQuantity.Size = new System.Drawing.Size(140, 24);
            this.nudBuyQuantity.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudBuyQuantity.DecimalPlaces = 3;
            this.nudBuyQuantity.TabIndex = 9;
            // 
            // lblGetQuantity
            // 
            this.lblGetQuantity.Location = new System.Drawing.Point(8, 327);
            this.lblGetQuantity.Name = "lblGetQuantity";
            this.lblGetQuantity.Size = new System.Drawing.Size(120, 20);
            this.lblGetQuantity.Text = "Free Quantity";
            // 
            // nudGetQuantity
            // 
            this.nudGetQuantity.Location = new System.Drawing.Point(130, 324);
            this.nudGetQuantity.Name = "nudGetQuantity";
            this.nudGetQuantity.Size = new System.Drawing.Size(140, 24);
            this.nudGetQuantity.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudGetQuantity.DecimalPlaces = 3;
            this.nudGetQuantity.TabIndex = 10;
            // 
            // lblGetDiscount
            // 
            this.lblGetDiscount.Location = new System.Drawing.Point(8, 357);
            this.lblGetDiscount.Name = "lblGetDiscount";
            this.lblGetDiscount.Size = new System.Drawing.Size(120, 20);
            this.lblGetDiscount.Text = "Discount %";
            // 
            // nudGetDiscount
            // 
            this.nudGetDiscount.Location = new System.Drawing.Point(130, 354);
            this.nudGetDiscount.Name = "nudGetDiscount";
            this.nudGetDiscount.Size = new System.Drawing.Size(140, 24);
            this.nudGetDiscount.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudGetDiscount.DecimalPlaces = 2;
            this.nudGetDiscount.TabIndex = 11;
            // 
            // lblGetProduct
            // 
            this.lblGetProduct.Location = new System.Drawing.Point(8, 387);
            this.lblGetProduct.Name = "lblGetProduct";
            this.lblGetProduct.Size = new System.Drawing.Size(120, 20);
            this.lblGetProduct.Text = "Free Product";
            // 
            // cmbGetProduct
            // 
            this.cmbGetProduct.Location = new System.Drawing.Point(130, 384);
            this.cmbGetProduct.Name = "cmbGetProduct";
            this.cmbGetProduct.Size = new System.Drawing.Size(360, 24);
            this.cmbGetProduct.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbGetProduct.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbGetProduct.TabIndex = 12;
            // 
            // lblGetProductQuantity
            // 
            this.lblGetProductQuantity.Location = new System.Drawing.Point(8, 417);
            this.lblGetProductQuantity.Name = "lblGetProductQuantity";
            this.lblGetProductQuantity.Size = new System.Drawing.Size(120, 20);
            this.lblGetProductQuantity.Text = "Free Product Qty";
            // 
            // nudGetProductQuantity
            // 
            this.nudGetProductQuantity.Location = new System.Drawing.Point(130, 414);
            this.nudGetProductQuantity.Name = "nudGetProductQuantity";
            this.nudGetProductQuantity.Size = new System.Drawing.Size(140, 24);
            this.nudGetProductQuantity.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudGetProductQuantity.DecimalPlaces = 3;
            this.nudGetProductQuantity.TabIndex = 13;
            // 
            // lblGroup
            // 
            this.lblGroup.Location = new System.Drawing.Point(500, 35);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(110, 20);
            this.lblGroup.Text = "Group";
            // 
            // txtGroup
            // 
            this.txtGroup.Location = new System.Drawing.Point(612, 32);
            this.txtGroup.Name = "txtGroup";
            this.txtGroup.Size = new System.Drawing.Size(260, 24);
            this.txtGroup.TabIndex = 14;
            // 
            // lblCategory
            // 
            this.lblCategory.Location = new System.Drawing.Point(500, 65);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(110, 20);
            this.lblCategory.Text = "Category";
            // 
            // txtCategory
            // 
            this.txtCategory.Location = new System.Drawing.Point(612, 62);
            this.txtCategory.Name = "txtCategory";
            this.txtCategory.Size = new System.Drawing.Size(260, 24);
            this.txtCategory.TabIndex = 15;
            // 
            // lblManufacturer
            // 
            this.lblManufacturer.Location = new System.Drawing.Point(500, 95);
            this.lblManufacturer.Name = "lblManufacturer";
            this.lblManufacturer.Size = new System.Drawing.Size(110, 20);
            this.lblManufacturer.Text = "Manufacturer";
            // 
            // txtManufacturer
            // 
            this.txtManufacturer.Location = new System.Drawing.Point(612, 92);
            this.txtManufacturer.Name = "txtManufacturer";
            this.txtManufacturer.Size = new System.Drawing.Size(260, 24);
            this.txtManufacturer.TabIndex = 16;
            // 
            // btnTickMatching
            // 
            this.btnTickMatching.Location = new System.Drawing.Point(612, 122);
            this.btnTickMatching.Name = "btnTickMatching";
            this.btnTickMatching.Size = new System.Drawing.Size(160, 26);
            this.btnTickMatching.TabIndex = 17;
            this.btnTickMatching.Text = "Tick These Products";
            this.btnTickMatching.Click += new System.EventHandler(this.btnTickMatching_Click);
            // 
            // clbProducts
            // 
            this.clbProducts.CheckOnClick = true;
            this.clbProducts.Location = new System.Drawing.Point(500, 154);
            this.clbProducts.Name = "clbProducts";
            this.clbProducts.Size = new System.Drawing.Size(390, 200);
            this.clbProducts.TabIndex = 18;
            // 
            // lblSlabFrom
            // 
            this.lblSlabFrom.Location = new System.Drawing.Point(500, 363);
            this.lblSlabFrom.Name = "lblSlabFrom";
            this.lblSlabFrom.Size = new System.Drawing.Size(110, 20);
            this.lblSlabFrom.Text = "Bill From";
            // 
            // nudSlabFrom
            // 
            this.nudSlabFrom.Location = new System.Drawing.Point(612, 360);
            this.nudSlabFrom.Name = "nudSlabFrom";
            this.nudSlabFrom.Size = new System.Drawing.Size(120, 24);
            this.nudSlabFrom.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudSlabFrom.DecimalPlaces = 2;
            this.nudSlabFrom.TabIndex = 19;
            // 
            // lblSlabTo
            // 
            this.lblSlabTo.Location = new System.Drawing.Point(500, 393);
            this.lblSlabTo.Name = "lblSlabTo";
            this.lblSlabTo.Size = new System.Drawing.Size(110, 20);
            this.lblSlabTo.Text = "Bill To";
            // 
            // nudSlabTo
            // 
            this.nudSlabTo.Location = new System.Drawing.Point(612, 390);
            this.nudSlabTo.Name = "nudSlabTo";
            this.nudSlabTo.Size = new System.Drawing.Size(120, 24);
            this.nudSlabTo.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudSlabTo.DecimalPlaces = 2;
            this.nudSlabTo.TabIndex = 20;
            // 
            // lblSlabDiscount
            // 
            this.lblSlabDiscount.Location = new System.Drawing.Point(500, 423);
            this.lblSlabDiscount.Name = "lblSlabDiscount";
            this.lblSlabDiscount.Size = new System.Drawing.Size(110, 20);
            this.lblSlabDiscount.Text = "Discount %";
            // 
            // nudSlabDiscount
            // 
            this.nudSlabDiscount.Location = new System.Drawing.Point(612, 420);
            this.nudSlabDiscount.Name = "nudSlabDiscount";
            this.nudSlabDiscount.Size = new System.Drawing.Size(120, 24);
            this.nudSlabDiscount.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudSlabDiscount.DecimalPlaces = 2;
            this.nudSlabDiscount.TabIndex = 21;
            // 
            // btnAddSlab
            // 
            this.btnAddSlab.Location = new System.Drawing.Point(612, 450);
            this.btnAddSlab.Name = "btnAddSlab";
            this.btnAddSlab.Size = new System.Drawing.Size(80, 26);
            this.btnAddSlab.TabIndex = 22;
            this.btnAddSlab.Text = "Add";
            this.btnAddSlab.Click += new System.EventHandler(this.btnAddSlab_Click);
            // 
            // btnRemoveSlab
            // 
            this.btnRemoveSlab.Location = new System.Drawing.Point(700, 450);
            this.btnRemoveSlab.Name = "btnRemoveSlab";
            this.btnRemoveSlab.Size = new System.Drawing.Size(80, 26);
            this.btnRemoveSlab.TabIndex = 23;
            this.btnRemoveSlab.Text = "Remove";
            this.btnRemoveSlab.Click += new System.EventHandler(this.btnRemoveSlab_Click);
            // 
            // colFrom
            // 
            this.colFrom.Text = "Bill From";
            this.colFrom.Width = 120;
            // 
            // colTo
            // 
            this.colTo.Text = "Bill To";
            this.colTo.Width = 120;
            // 
            // colDiscount
            // 
            this.colDiscount.Text = "Discount %";
            this.colDiscount.Width = 100;
            // 
            // lvSlabs
            // 
            this.lvSlabs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colFrom, this.colTo, this.colDiscount });
            this.lvSlabs.FullRowSelect = true;
            this.lvSlabs.View = System.Windows.Forms.View.Details;
            this.lvSlabs.Location = new System.Drawing.Point(500, 482);
            this.lvSlabs.Name = "lvSlabs";
            this.lvSlabs.Size = new System.Drawing.Size(390, 110);
            this.lvSlabs.TabIndex = 24;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(690, 604);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(790, 604);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlSchemeMaster
            // 
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lvSlabs);
            this.Controls.Add(this.btnRemoveSlab);
            this.Controls.Add(this.btnAddSlab);
            this.Controls.Add(this.nudSlabDiscount);
            this.Controls.Add(this.lblSlabDiscount);
            this.Controls.Add(this.nudSlabTo);
            this.Controls.Add(this.lblSlabTo);
            this.Controls.Add(this.nudSlabFrom);
            this.Controls.Add(this.lblSlabFrom);
            this.Controls.Add(this.clbProducts);
            this.Controls.Add(this.btnTickMatching);
            this.Controls.Add(this.txtManufacturer);
            this.Controls.Add(this.lblManufacturer);
            this.Controls.Add(this.txtCategory);
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.txtGroup);
            this.Controls.Add(this.lblGroup);
            this.Controls.Add(this.nudGetProductQuantity);
            this.Controls.Add(this.lblGetProductQuantity);
            this.Controls.Add(this.cmbGetProduct);
            this.Controls.Add(this.lblGetProduct);
            this.Controls.Add(this.nudGetDiscount);
            this.Controls.Add(this.lblGetDiscount);
            this.Controls.Add(this.nudGetQuantity);
            this.Controls.Add(this.lblGetQuantity);
            this.Controls.Add(this.nudBuyQuantity);
            this.Controls.Add(this.lblBuyQuantity);
            this.Controls.Add(this.nudOnAmount);
            this.Controls.Add(this.lblOnAmount);
            this.Controls.Add(this.nudFlatDiscountAmount);
            this.Controls.Add(this.lblFlatDiscountAmount);
            this.Controls.Add(this.nudFlatDiscountPercent);
            this.Controls.Add(this.lblFlatDiscountPercent);
            this.Controls.Add(this.chkApplicableOnTotalBill);
            this.Controls.Add(this.chkIsActive);
            this.Controls.Add(this.dtpEndDate);
            this.Controls.Add(this.lblEndDate);
            this.Controls.Add(this.dtpStartDate);
            this.Controls.Add(this.lblStartDate);
            this.Controls.Add(this.cmbSchemeType);
            this.Controls.Add(this.lblSchemeType);
            this.Controls.Add(this.txtSchemeName);
            this.Controls.Add(this.lblSchemeName);
            this.Controls.Add(this.lblTitle);
            this.Name = "ctlSchemeMaster";
            this.Size = new System.Drawing.Size(900, 642);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.NormalLabel lblSchemeName;
        private RenneLia.CustomControls.ctlGistTextBox txtSchemeName;
        private RenneLia.CustomControls.NormalLabel lblSchemeType;
        private System.Windows.Forms.ComboBox cmbSchemeType;
        private RenneLia.CustomControls.NormalLabel lblStartDate;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private RenneLia.CustomControls.NormalLabel lblEndDate;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.CheckBox chkIsActive;
        private System.Windows.Forms.CheckBox chkApplicableOnTotalBill;
        private RenneLia.CustomControls.NormalLabel lblFlatDiscountPercent;
        private System.Windows.Forms.NumericUpDown nudFlatDiscountPercent;
        private RenneLia.CustomControls.NormalLabel lblFlatDiscountAmount;
        private System.Windows.Forms.NumericUpDown nudFlatDiscountAmount;
        private RenneLia.CustomControls.NormalLabel lblOnAmount;
        private System.Windows.Forms.NumericUpDown nudOnAmount;
        private RenneLia.CustomControls.NormalLabel lblBuyQuantity;
        private System.Windows.Forms.NumericUpDown nudBuyQuantity;
        private RenneLia.CustomControls.NormalLabel lblGetQuantity;
        private System.Windows.Forms.NumericUpDown nudGetQuantity;
        private RenneLia.CustomControls.NormalLabel lblGetDiscount;
        private System.Windows.Forms.NumericUpDown nudGetDiscount;
        private RenneLia.CustomControls.NormalLabel lblGetProduct;
        private System.Windows.Forms.ComboBox cmbGetProduct;
        private RenneLia.CustomControls.NormalLabel lblGetProductQuantity;
        private System.Windows.Forms.NumericUpDown nudGetProductQuantity;
        private RenneLia.CustomControls.NormalLabel lblGroup;
        private RenneLia.CustomControls.ctlGistTextBox txtGroup;
        private RenneLia.CustomControls.NormalLabel lblCategory;
        private RenneLia.CustomControls.ctlGistTextBox txtCategory;
        private RenneLia.CustomControls.NormalLabel lblManufacturer;
        private RenneLia.CustomControls.ctlGistTextBox txtManufacturer;
        private RenneLia.CustomControls.NormalButton btnTickMatching;
        private System.Windows.Forms.CheckedListBox clbProducts;
        private RenneLia.CustomControls.NormalLabel lblSlabFrom;
        private System.Windows.Forms.NumericUpDown nudSlabFrom;
        private RenneLia.CustomControls.NormalLabel lblSlabTo;
        private System.Windows.Forms.NumericUpDown nudSlabTo;
        private RenneLia.CustomControls.NormalLabel lblSlabDiscount;
        private System.Windows.Forms.NumericUpDown nudSlabDiscount;
        private RenneLia.CustomControls.NormalButton btnAddSlab;
        private RenneLia.CustomControls.NormalButton btnRemoveSlab;
        private System.Windows.Forms.ColumnHeader colFrom;
        private System.Windows.Forms.ColumnHeader colTo;
        private System.Windows.Forms.ColumnHeader colDiscount;
        private System.Windows.Forms.ListView lvSlabs;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
