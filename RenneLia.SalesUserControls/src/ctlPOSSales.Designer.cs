namespace RenneLia.SalesUserControls
{
    partial class ctlPOSSales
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
            this.normalPanel1 = new RenneLia.CustomControls.NormalPanel();
            this.pnlSelectedProducts = new RenneLia.CustomControls.NormalPanel();
            this.pnlProducts = new RenneLia.CustomControls.NormalPanel();
            this.gistListViewSelectedProducts = new RenneLia.CustomControls.GistListView();
            this.clmProduct = new System.Windows.Forms.ColumnHeader();
            this.clmQuantity = new System.Windows.Forms.ColumnHeader();
            this.clmPrice = new System.Windows.Forms.ColumnHeader();
            this.clmDisc = new System.Windows.Forms.ColumnHeader();
            this.clmAmount = new System.Windows.Forms.ColumnHeader();
            this.normalPanel4 = new RenneLia.CustomControls.NormalPanel();
            this.pnlSelectedProductDetail = new RenneLia.CustomControls.NormalPanel();
            this.lblTaxPercentage = new RenneLia.CustomControls.BoldLabel();
            this.lblDiscPercentage = new RenneLia.CustomControls.BoldLabel();
            this.lblExpDate = new RenneLia.CustomControls.BoldLabel();
            this.lblBatchNumber = new RenneLia.CustomControls.BoldLabel();
            this.pnlProductAction = new RenneLia.CustomControls.NormalPanel();
            this.lblItemTotalDiscount = new RenneLia.CustomControls.BoldLabel();
            this.lblItemTotalDiscountLabel = new RenneLia.CustomControls.BoldLabel();
            this.lblTotalQuantity = new RenneLia.CustomControls.BoldLabel();
            this.boldLabel10 = new RenneLia.CustomControls.BoldLabel();
            this.btnNextItem = new RenneLia.CustomControls.BigBoldLabel();
            this.btnPreviousItem = new RenneLia.CustomControls.BigBoldLabel();
            this.lblDeleteItem = new RenneLia.CustomControls.BigBoldLabel();
            this.lblEditItem = new RenneLia.CustomControls.BigBoldLabel();
            this.lblItemCount = new RenneLia.CustomControls.BoldLabel();
            this.boldLabel2 = new RenneLia.CustomControls.BoldLabel();
            this.pnlHeader = new RenneLia.CustomControls.NormalPanel();
            this.lblItemAmount = new RenneLia.CustomControls.BigBoldLabel();
            this.lblDiscount = new RenneLia.CustomControls.BoldLabel();
            this.txtItemDiscount = new RenneLia.CustomControls.CustomTextBox();
            this.lblDiscSign = new RenneLia.CustomControls.BigBoldLabel();
            this.boldLabel4 = new RenneLia.CustomControls.BoldLabel();
            this.boldLabel3 = new RenneLia.CustomControls.BoldLabel();
            this.lblCloseProductSelection = new RenneLia.CustomControls.BigBoldLabel();
            this.txtRate = new RenneLia.CustomControls.CustomTextBox();
            this.txtQuantity = new RenneLia.CustomControls.CustomTextBox();
            this.boldLabel1 = new RenneLia.CustomControls.BoldLabel();
            this.txtProductCode = new RenneLia.CustomControls.CustomTextBox();
            this.pnlBillDetails = new RenneLia.CustomControls.NormalPanel();
            this.pnlProductSearch = new RenneLia.CustomControls.NormalPanel();
            this.gistListViewBatch = new RenneLia.CustomControls.GistListView();
            this.clmBatchNumber = new System.Windows.Forms.ColumnHeader();
            this.clmProductPrice = new System.Windows.Forms.ColumnHeader();
            this.normalPanel3 = new RenneLia.CustomControls.NormalPanel();
            this.pnlBuyer = new RenneLia.CustomControls.NormalPanel();
            this.txtMobileNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtAddress = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtCustomerName = new RenneLia.CustomControls.ctlGistTextBox();
            this.pnlPaymentMode = new RenneLia.CustomControls.NormalPanel();
            this.txtPayRefNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.boldLabel6 = new RenneLia.CustomControls.BoldLabel();
            this.rbWallet = new System.Windows.Forms.RadioButton();
            this.rbCard = new System.Windows.Forms.RadioButton();
            this.rbCash = new System.Windows.Forms.RadioButton();
            this.txtTenderAmount = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtBillDiscount = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblBalance = new RenneLia.CustomControls.BigBoldLabel();
            this.bigBoldLabel7 = new RenneLia.CustomControls.BigBoldLabel();
            this.normalPanel5 = new RenneLia.CustomControls.NormalPanel();
            this.txtRefNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblCounterName = new RenneLia.CustomControls.BoldLabel();
            this.lblNetAmount = new RenneLia.CustomControls.BigBoldLabel();
            this.bigBoldLabel1 = new RenneLia.CustomControls.BigBoldLabel();
            this.boldLabel5 = new RenneLia.CustomControls.BoldLabel();
            this.lblTaxAmount = new RenneLia.CustomControls.BoldLabel();
            this.boldLabel7 = new RenneLia.CustomControls.BoldLabel();
            this.lblBasicAmount = new RenneLia.CustomControls.BoldLabel();
            this.normalPanel2 = new RenneLia.CustomControls.NormalPanel();
            this.lblDate = new RenneLia.CustomControls.BigBoldLabel();
            this.btnClose = new RenneLia.CustomControls.BigBoldLabel();
            this.btnSaveOnly = new RenneLia.CustomControls.BigBoldLabel();
            this.lblSavePrint = new RenneLia.CustomControls.BigBoldLabel();
            this.backgroundWorkerDefaultValues = new System.ComponentModel.BackgroundWorker();
            this.normalPanel1.SuspendLayout();
            this.pnlSelectedProducts.SuspendLayout();
            this.pnlProducts.SuspendLayout();
            this.normalPanel4.SuspendLayout();
            this.pnlSelectedProductDetail.SuspendLayout();
            this.pnlProductAction.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlBillDetails.SuspendLayout();
            this.pnlProductSearch.SuspendLayout();
            this.normalPanel3.SuspendLayout();
            this.pnlBuyer.SuspendLayout();
            this.pnlPaymentMode.SuspendLayout();
            this.normalPanel5.SuspendLayout();
            this.normalPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListViewCtl.Location = new System.Drawing.Point(2964, 654);
            this.ListViewCtl.Margin = new System.Windows.Forms.Padding(9, 9, 9, 9);
            this.ListViewCtl.Size = new System.Drawing.Size(1008, 596);
            // 
            // normalPanel1
            // 
            this.normalPanel1.Controls.Add(this.pnlSelectedProducts);
            this.normalPanel1.Controls.Add(this.pnlHeader);
            this.normalPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.normalPanel1.Location = new System.Drawing.Point(0, 0);
            this.normalPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.normalPanel1.Name = "normalPanel1";
            this.normalPanel1.Size = new System.Drawing.Size(952, 882);
            this.normalPanel1.TabIndex = 0;
            // 
            // pnlSelectedProducts
            // 
            this.pnlSelectedProducts.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pnlSelectedProducts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSelectedProducts.Controls.Add(this.pnlProducts);
            this.pnlSelectedProducts.Controls.Add(this.normalPanel4);
            this.pnlSelectedProducts.Controls.Add(this.pnlProductAction);
            this.pnlSelectedProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelectedProducts.Location = new System.Drawing.Point(0, 82);
            this.pnlSelectedProducts.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlSelectedProducts.Name = "pnlSelectedProducts";
            this.pnlSelectedProducts.Size = new System.Drawing.Size(952, 800);
            this.pnlSelectedProducts.TabIndex = 4;
            // 
            // pnlProducts
            // 
            this.pnlProducts.Controls.Add(this.gistListViewSelectedProducts);
            this.pnlProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProducts.Location = new System.Drawing.Point(0, 0);
            this.pnlProducts.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlProducts.Name = "pnlProducts";
            this.pnlProducts.Size = new System.Drawing.Size(950, 668);
            this.pnlProducts.TabIndex = 4;
            // 
            // gistListViewSelectedProducts
            // 
            this.gistListViewSelectedProducts.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.gistListViewSelectedProducts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gistListViewSelectedProducts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmProduct,
            this.clmQuantity,
            this.clmPrice,
            this.clmDisc,
            this.clmAmount});
            this.gistListViewSelectedProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gistListViewSelectedProducts.DontHighlightList = false;
            this.gistListViewSelectedProducts.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gistListViewSelectedProducts.ForeColor = System.Drawing.Color.Black;
            this.gistListViewSelectedProducts.FullRowSelect = true;
            this.gistListViewSelectedProducts.GridLines = true;
            this.gistListViewSelectedProducts.HideSelection = false;
            this.gistListViewSelectedProducts.LabelWrap = false;
            this.gistListViewSelectedProducts.Location = new System.Drawing.Point(0, 0);
            this.gistListViewSelectedProducts.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gistListViewSelectedProducts.MultiSelect = false;
            this.gistListViewSelectedProducts.Name = "gistListViewSelectedProducts";
            this.gistListViewSelectedProducts.Size = new System.Drawing.Size(950, 668);
            this.gistListViewSelectedProducts.TabIndex = 4;
            this.gistListViewSelectedProducts.UseCompatibleStateImageBehavior = false;
            this.gistListViewSelectedProducts.View = System.Windows.Forms.View.Details;
            this.gistListViewSelectedProducts.SelectedIndexChanged += new System.EventHandler(this.gistListViewSelectedProducts_SelectedIndexChanged);
            this.gistListViewSelectedProducts.DoubleClick += new System.EventHandler(this.GistListViewSelectedProducts_DoubleClick);
            this.gistListViewSelectedProducts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GistListViewSelectedProducts_KeyDown);
            // 
            // clmProduct
            // 
            this.clmProduct.Text = "Product";
            this.clmProduct.Width = 270;
            // 
            // clmQuantity
            // 
            this.clmQuantity.Text = "Qty";
            // 
            // clmPrice
            // 
            this.clmPrice.Text = "Price";
            this.clmPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clmPrice.Width = 95;
            // 
            // clmDisc
            // 
            this.clmDisc.Text = "Disc";
            this.clmDisc.Width = 80;
            // 
            // clmAmount
            // 
            this.clmAmount.Text = "Amount";
            this.clmAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clmAmount.Width = 100;
            // 
            // normalPanel4
            // 
            this.normalPanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel4.Controls.Add(this.pnlSelectedProductDetail);
            this.normalPanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanel4.Location = new System.Drawing.Point(0, 668);
            this.normalPanel4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.normalPanel4.Name = "normalPanel4";
            this.normalPanel4.Size = new System.Drawing.Size(950, 60);
            this.normalPanel4.TabIndex = 7;
            // 
            // pnlSelectedProductDetail
            // 
            this.pnlSelectedProductDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSelectedProductDetail.Controls.Add(this.lblTaxPercentage);
            this.pnlSelectedProductDetail.Controls.Add(this.lblDiscPercentage);
            this.pnlSelectedProductDetail.Controls.Add(this.lblExpDate);
            this.pnlSelectedProductDetail.Controls.Add(this.lblBatchNumber);
            this.pnlSelectedProductDetail.Location = new System.Drawing.Point(3, 8);
            this.pnlSelectedProductDetail.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlSelectedProductDetail.Name = "pnlSelectedProductDetail";
            this.pnlSelectedProductDetail.Size = new System.Drawing.Size(936, 44);
            this.pnlSelectedProductDetail.TabIndex = 37;
            this.pnlSelectedProductDetail.Visible = false;
            // 
            // lblTaxPercentage
            // 
            this.lblTaxPercentage.AutoSize = true;
            this.lblTaxPercentage.Location = new System.Drawing.Point(747, 12);
            this.lblTaxPercentage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTaxPercentage.Name = "lblTaxPercentage";
            this.lblTaxPercentage.Size = new System.Drawing.Size(58, 20);
            this.lblTaxPercentage.TabIndex = 16;
            this.lblTaxPercentage.Text = "Tax(%)";
            // 
            // lblDiscPercentage
            // 
            this.lblDiscPercentage.AutoSize = true;
            this.lblDiscPercentage.Location = new System.Drawing.Point(554, 12);
            this.lblDiscPercentage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDiscPercentage.Name = "lblDiscPercentage";
            this.lblDiscPercentage.Size = new System.Drawing.Size(64, 20);
            this.lblDiscPercentage.TabIndex = 15;
            this.lblDiscPercentage.Text = "Disc(%)";
            // 
            // lblExpDate
            // 
            this.lblExpDate.AutoSize = true;
            this.lblExpDate.Location = new System.Drawing.Point(282, 12);
            this.lblExpDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(61, 20);
            this.lblExpDate.TabIndex = 14;
            this.lblExpDate.Text = "Exp.Dt.";
            this.lblExpDate.Visible = false;
            // 
            // lblBatchNumber
            // 
            this.lblBatchNumber.AutoSize = true;
            this.lblBatchNumber.Location = new System.Drawing.Point(8, 12);
            this.lblBatchNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBatchNumber.Name = "lblBatchNumber";
            this.lblBatchNumber.Size = new System.Drawing.Size(51, 20);
            this.lblBatchNumber.TabIndex = 13;
            this.lblBatchNumber.Text = "Batch";
            this.lblBatchNumber.Visible = false;
            // 
            // pnlProductAction
            // 
            this.pnlProductAction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlProductAction.Controls.Add(this.lblItemTotalDiscount);
            this.pnlProductAction.Controls.Add(this.lblItemTotalDiscountLabel);
            this.pnlProductAction.Controls.Add(this.lblTotalQuantity);
            this.pnlProductAction.Controls.Add(this.boldLabel10);
            this.pnlProductAction.Controls.Add(this.btnNextItem);
            this.pnlProductAction.Controls.Add(this.btnPreviousItem);
            this.pnlProductAction.Controls.Add(this.lblDeleteItem);
            this.pnlProductAction.Controls.Add(this.lblEditItem);
            this.pnlProductAction.Controls.Add(this.lblItemCount);
            this.pnlProductAction.Controls.Add(this.boldLabel2);
            this.pnlProductAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlProductAction.Location = new System.Drawing.Point(0, 728);
            this.pnlProductAction.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlProductAction.Name = "pnlProductAction";
            this.pnlProductAction.Size = new System.Drawing.Size(950, 70);
            this.pnlProductAction.TabIndex = 1;
            // 
            // lblItemTotalDiscount
            // 
            this.lblItemTotalDiscount.AutoSize = true;
            this.lblItemTotalDiscount.Location = new System.Drawing.Point(388, 38);
            this.lblItemTotalDiscount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblItemTotalDiscount.Name = "lblItemTotalDiscount";
            this.lblItemTotalDiscount.Size = new System.Drawing.Size(25, 20);
            this.lblItemTotalDiscount.TabIndex = 15;
            this.lblItemTotalDiscount.Text = "....";
            // 
            // lblItemTotalDiscountLabel
            // 
            this.lblItemTotalDiscountLabel.AutoSize = true;
            this.lblItemTotalDiscountLabel.Location = new System.Drawing.Point(282, 40);
            this.lblItemTotalDiscountLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblItemTotalDiscountLabel.Name = "lblItemTotalDiscountLabel";
            this.lblItemTotalDiscountLabel.Size = new System.Drawing.Size(72, 20);
            this.lblItemTotalDiscountLabel.TabIndex = 14;
            this.lblItemTotalDiscountLabel.Text = "Discount";
            // 
            // lblTotalQuantity
            // 
            this.lblTotalQuantity.AutoSize = true;
            this.lblTotalQuantity.Location = new System.Drawing.Point(388, 6);
            this.lblTotalQuantity.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTotalQuantity.Name = "lblTotalQuantity";
            this.lblTotalQuantity.Size = new System.Drawing.Size(25, 20);
            this.lblTotalQuantity.TabIndex = 13;
            this.lblTotalQuantity.Text = "....";
            // 
            // boldLabel10
            // 
            this.boldLabel10.AutoSize = true;
            this.boldLabel10.Location = new System.Drawing.Point(282, 6);
            this.boldLabel10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.boldLabel10.Name = "boldLabel10";
            this.boldLabel10.Size = new System.Drawing.Size(72, 20);
            this.boldLabel10.TabIndex = 12;
            this.boldLabel10.Text = "Total Qty";
            // 
            // btnNextItem
            // 
            this.btnNextItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnNextItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNextItem.Location = new System.Drawing.Point(644, 3);
            this.btnNextItem.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnNextItem.Name = "btnNextItem";
            this.btnNextItem.Size = new System.Drawing.Size(84, 59);
            this.btnNextItem.TabIndex = 11;
            this.btnNextItem.Text = ">";
            this.btnNextItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNextItem.Click += new System.EventHandler(this.BtnNextItem_Click);
            // 
            // btnPreviousItem
            // 
            this.btnPreviousItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnPreviousItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreviousItem.Location = new System.Drawing.Point(552, 3);
            this.btnPreviousItem.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnPreviousItem.Name = "btnPreviousItem";
            this.btnPreviousItem.Size = new System.Drawing.Size(84, 59);
            this.btnPreviousItem.TabIndex = 10;
            this.btnPreviousItem.Text = "<";
            this.btnPreviousItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPreviousItem.Click += new System.EventHandler(this.BtnPreviousItem_Click);
            // 
            // lblDeleteItem
            // 
            this.lblDeleteItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDeleteItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeleteItem.Location = new System.Drawing.Point(842, 3);
            this.lblDeleteItem.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDeleteItem.Name = "lblDeleteItem";
            this.lblDeleteItem.Size = new System.Drawing.Size(98, 59);
            this.lblDeleteItem.TabIndex = 9;
            this.lblDeleteItem.Text = "Delete";
            this.lblDeleteItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDeleteItem.Click += new System.EventHandler(this.LblDeleteItem_Click);
            // 
            // lblEditItem
            // 
            this.lblEditItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEditItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEditItem.Location = new System.Drawing.Point(740, 3);
            this.lblEditItem.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEditItem.Name = "lblEditItem";
            this.lblEditItem.Size = new System.Drawing.Size(98, 59);
            this.lblEditItem.TabIndex = 8;
            this.lblEditItem.Text = "Edit";
            this.lblEditItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEditItem.Click += new System.EventHandler(this.LblEditItem_Click);
            // 
            // lblItemCount
            // 
            this.lblItemCount.AutoSize = true;
            this.lblItemCount.Location = new System.Drawing.Point(150, 6);
            this.lblItemCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblItemCount.Name = "lblItemCount";
            this.lblItemCount.Size = new System.Drawing.Size(25, 20);
            this.lblItemCount.TabIndex = 7;
            this.lblItemCount.Text = "....";
            // 
            // boldLabel2
            // 
            this.boldLabel2.AutoSize = true;
            this.boldLabel2.Location = new System.Drawing.Point(4, 6);
            this.boldLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.boldLabel2.Name = "boldLabel2";
            this.boldLabel2.Size = new System.Drawing.Size(88, 20);
            this.boldLabel2.TabIndex = 6;
            this.boldLabel2.Text = "Item Count";
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.SystemColors.Window;
            this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeader.Controls.Add(this.lblItemAmount);
            this.pnlHeader.Controls.Add(this.lblDiscount);
            this.pnlHeader.Controls.Add(this.txtItemDiscount);
            this.pnlHeader.Controls.Add(this.lblDiscSign);
            this.pnlHeader.Controls.Add(this.boldLabel4);
            this.pnlHeader.Controls.Add(this.boldLabel3);
            this.pnlHeader.Controls.Add(this.lblCloseProductSelection);
            this.pnlHeader.Controls.Add(this.txtRate);
            this.pnlHeader.Controls.Add(this.txtQuantity);
            this.pnlHeader.Controls.Add(this.boldLabel1);
            this.pnlHeader.Controls.Add(this.txtProductCode);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(952, 82);
            this.pnlHeader.TabIndex = 0;
            // 
            // lblItemAmount
            // 
            this.lblItemAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemAmount.Location = new System.Drawing.Point(766, 40);
            this.lblItemAmount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblItemAmount.Name = "lblItemAmount";
            this.lblItemAmount.Size = new System.Drawing.Size(165, 31);
            this.lblItemAmount.TabIndex = 16;
            this.lblItemAmount.Text = "0.00";
            this.lblItemAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDiscount
            // 
            this.lblDiscount.AutoSize = true;
            this.lblDiscount.Location = new System.Drawing.Point(688, 5);
            this.lblDiscount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(64, 20);
            this.lblDiscount.TabIndex = 14;
            this.lblDiscount.Text = "Disc(%)";
            this.lblDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtItemDiscount
            // 
            this.txtItemDiscount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtItemDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtItemDiscount.Location = new System.Drawing.Point(676, 31);
            this.txtItemDiscount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtItemDiscount.MaxLength = 10;
            this.txtItemDiscount.Name = "txtItemDiscount";
            this.txtItemDiscount.Size = new System.Drawing.Size(82, 41);
            this.txtItemDiscount.TabIndex = 4;
            this.txtItemDiscount.Text = "0.00";
            this.txtItemDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtItemDiscount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemDiscount_KeyDown);
            // 
            // lblDiscSign
            // 
            this.lblDiscSign.AutoSize = true;
            this.lblDiscSign.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiscSign.Location = new System.Drawing.Point(652, 40);
            this.lblDiscSign.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDiscSign.Name = "lblDiscSign";
            this.lblDiscSign.Size = new System.Drawing.Size(22, 29);
            this.lblDiscSign.TabIndex = 12;
            this.lblDiscSign.Text = "-";
            // 
            // boldLabel4
            // 
            this.boldLabel4.AutoSize = true;
            this.boldLabel4.Location = new System.Drawing.Point(562, 5);
            this.boldLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.boldLabel4.Name = "boldLabel4";
            this.boldLabel4.Size = new System.Drawing.Size(44, 20);
            this.boldLabel4.TabIndex = 10;
            this.boldLabel4.Text = "Price";
            this.boldLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // boldLabel3
            // 
            this.boldLabel3.AutoSize = true;
            this.boldLabel3.Location = new System.Drawing.Point(418, 5);
            this.boldLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.boldLabel3.Name = "boldLabel3";
            this.boldLabel3.Size = new System.Drawing.Size(68, 20);
            this.boldLabel3.TabIndex = 9;
            this.boldLabel3.Text = "Quantity";
            // 
            // lblCloseProductSelection
            // 
            this.lblCloseProductSelection.AutoSize = true;
            this.lblCloseProductSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCloseProductSelection.Location = new System.Drawing.Point(496, 40);
            this.lblCloseProductSelection.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCloseProductSelection.Name = "lblCloseProductSelection";
            this.lblCloseProductSelection.Size = new System.Drawing.Size(31, 29);
            this.lblCloseProductSelection.TabIndex = 8;
            this.lblCloseProductSelection.Text = "X";
            this.lblCloseProductSelection.Click += new System.EventHandler(this.lblCloseProductSelection_Click);
            // 
            // txtRate
            // 
            this.txtRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRate.Location = new System.Drawing.Point(531, 31);
            this.txtRate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtRate.MaxLength = 10;
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(116, 41);
            this.txtRate.TabIndex = 3;
            this.txtRate.Text = "0.00";
            this.txtRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtRate_KeyDown);
            this.txtRate.Leave += new System.EventHandler(this.TxtRate_Leave);
            // 
            // txtQuantity
            // 
            this.txtQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQuantity.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQuantity.Location = new System.Drawing.Point(410, 31);
            this.txtQuantity.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtQuantity.MaxLength = 10;
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(82, 41);
            this.txtQuantity.TabIndex = 2;
            this.txtQuantity.Text = "1";
            this.txtQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtQuantity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtQuantity_KeyDown);
            this.txtQuantity.Leave += new System.EventHandler(this.TxtQuantity_Leave);
            // 
            // boldLabel1
            // 
            this.boldLabel1.AutoSize = true;
            this.boldLabel1.Location = new System.Drawing.Point(3, 5);
            this.boldLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.boldLabel1.Name = "boldLabel1";
            this.boldLabel1.Size = new System.Drawing.Size(334, 20);
            this.boldLabel1.TabIndex = 1;
            this.boldLabel1.Text = "Product Code/Barcode/Serial/Batch/%Name%";
            // 
            // txtProductCode
            // 
            this.txtProductCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProductCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProductCode.Location = new System.Drawing.Point(4, 31);
            this.txtProductCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtProductCode.MaxLength = 100;
            this.txtProductCode.Name = "txtProductCode";
            this.txtProductCode.Size = new System.Drawing.Size(400, 41);
            this.txtProductCode.TabIndex = 1;
            this.txtProductCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtProductCode_KeyDown);
            // 
            // pnlBillDetails
            // 
            this.pnlBillDetails.BackColor = System.Drawing.Color.Silver;
            this.pnlBillDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBillDetails.Controls.Add(this.pnlProductSearch);
            this.pnlBillDetails.Controls.Add(this.normalPanel3);
            this.pnlBillDetails.Controls.Add(this.normalPanel2);
            this.pnlBillDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBillDetails.Location = new System.Drawing.Point(952, 0);
            this.pnlBillDetails.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlBillDetails.Name = "pnlBillDetails";
            this.pnlBillDetails.Size = new System.Drawing.Size(954, 882);
            this.pnlBillDetails.TabIndex = 1;
            // 
            // pnlProductSearch
            // 
            this.pnlProductSearch.Controls.Add(this.gistListViewBatch);
            this.pnlProductSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProductSearch.Location = new System.Drawing.Point(0, 430);
            this.pnlProductSearch.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlProductSearch.Name = "pnlProductSearch";
            this.pnlProductSearch.Size = new System.Drawing.Size(952, 450);
            this.pnlProductSearch.TabIndex = 18;
            // 
            // gistListViewBatch
            // 
            this.gistListViewBatch.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.gistListViewBatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gistListViewBatch.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmBatchNumber,
            this.clmProductPrice});
            this.gistListViewBatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gistListViewBatch.DontHighlightList = false;
            this.gistListViewBatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gistListViewBatch.ForeColor = System.Drawing.Color.Black;
            this.gistListViewBatch.FullRowSelect = true;
            this.gistListViewBatch.GridLines = true;
            this.gistListViewBatch.HideSelection = false;
            this.gistListViewBatch.LabelWrap = false;
            this.gistListViewBatch.Location = new System.Drawing.Point(0, 0);
            this.gistListViewBatch.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gistListViewBatch.MultiSelect = false;
            this.gistListViewBatch.Name = "gistListViewBatch";
            this.gistListViewBatch.Size = new System.Drawing.Size(952, 450);
            this.gistListViewBatch.TabIndex = 5;
            this.gistListViewBatch.UseCompatibleStateImageBehavior = false;
            this.gistListViewBatch.View = System.Windows.Forms.View.Details;
            this.gistListViewBatch.Visible = false;
            this.gistListViewBatch.DoubleClick += new System.EventHandler(this.GistListViewBatch_DoubleClick);
            this.gistListViewBatch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GistListViewBatch_KeyDown);
            // 
            // clmBatchNumber
            // 
            this.clmBatchNumber.Text = "Batch";
            this.clmBatchNumber.Width = 280;
            // 
            // clmProductPrice
            // 
            this.clmProductPrice.Text = "Price";
            this.clmProductPrice.Width = 90;
            // 
            // normalPanel3
            // 
            this.normalPanel3.Controls.Add(this.pnlBuyer);
            this.normalPanel3.Controls.Add(this.normalPanel5);
            this.normalPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanel3.Location = new System.Drawing.Point(0, 79);
            this.normalPanel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.normalPanel3.Name = "normalPanel3";
            this.normalPanel3.Size = new System.Drawing.Size(952, 351);
            this.normalPanel3.TabIndex = 1;
            // 
            // pnlBuyer
            // 
            this.pnlBuyer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBuyer.Controls.Add(this.txtMobileNumber);
            this.pnlBuyer.Controls.Add(this.txtAddress);
            this.pnlBuyer.Controls.Add(this.txtCustomerName);
            this.pnlBuyer.Controls.Add(this.pnlPaymentMode);
            this.pnlBuyer.Controls.Add(this.txtTenderAmount);
            this.pnlBuyer.Controls.Add(this.txtBillDiscount);
            this.pnlBuyer.Controls.Add(this.lblBalance);
            this.pnlBuyer.Controls.Add(this.bigBoldLabel7);
            this.pnlBuyer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBuyer.Location = new System.Drawing.Point(389, 0);
            this.pnlBuyer.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlBuyer.Name = "pnlBuyer";
            this.pnlBuyer.Size = new System.Drawing.Size(563, 351);
            this.pnlBuyer.TabIndex = 2;
            // 
            // txtMobileNumber
            // 
            this.txtMobileNumber.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMobileNumber.AddEndOfList = false;
            this.txtMobileNumber.ColumnIndex = 0;
            this.txtMobileNumber.ColumnName = null;
            this.txtMobileNumber.ControlInGrid = false;
            this.txtMobileNumber.DoNotClearListViewItems = false;
            this.txtMobileNumber.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtMobileNumber.HideSelection = true;
            this.txtMobileNumber.IsAllowNegativeValue = false;
            this.txtMobileNumber.IsBooleanValue = false;
            this.txtMobileNumber.IsDate = false;
            this.txtMobileNumber.IsDeal = false;
            this.txtMobileNumber.IsDrCr = false;
            this.txtMobileNumber.IsEmailField = false;
            this.txtMobileNumber.IsExpDate = false;
            this.txtMobileNumber.IsFirstObject = false;
            this.txtMobileNumber.IsNotValidateFinancialYear = false;
            this.txtMobileNumber.IsNumericOnlyField = false;
            this.txtMobileNumber.IsSpecialCharsNotAllowed = false;
            this.txtMobileNumber.IsURLField = false;
            this.txtMobileNumber.IsValidControl = false;
            this.txtMobileNumber.KeepListVisible = false;
            this.txtMobileNumber.Label = "Mobile Number";
            this.txtMobileNumber.ListDataHeaders = null;
            this.txtMobileNumber.ListDataIdField = null;
            this.txtMobileNumber.ListDataRows = null;
            this.txtMobileNumber.ListviewControl = null;
            this.txtMobileNumber.ListviewControlHeight = 0;
            this.txtMobileNumber.ListviewControlWidth = 0;
            this.txtMobileNumber.ListviewOnFocus = false;
            this.txtMobileNumber.Location = new System.Drawing.Point(9, 229);
            this.txtMobileNumber.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtMobileNumber.MaxLength = 15;
            this.txtMobileNumber.Name = "txtMobileNumber";
            this.txtMobileNumber.NextFocusControl = null;
            this.txtMobileNumber.NoProperCasing = false;
            this.txtMobileNumber.ParentGrid = null;
            this.txtMobileNumber.PasswordChar = '\0';
            this.txtMobileNumber.PutCursorToEndOnfocus = false;
            this.txtMobileNumber.ReadOnly = false;
            this.txtMobileNumber.ReplacementValueOfSpaceKey = null;
            this.txtMobileNumber.RequiredField = false;
            this.txtMobileNumber.SearchByCode = false;
            this.txtMobileNumber.SearchCode = null;
            this.txtMobileNumber.SelectedId = null;
            this.txtMobileNumber.SelectionLength = 0;
            this.txtMobileNumber.SelectionStart = 0;
            this.txtMobileNumber.ShowLabel = true;
            this.txtMobileNumber.ShowListviewActualSize = false;
            this.txtMobileNumber.Size = new System.Drawing.Size(387, 28);
            this.txtMobileNumber.StopEnterKey = false;
            this.txtMobileNumber.SupressValidation = false;
            this.txtMobileNumber.TabIndex = 7;
            this.txtMobileNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMobileNumber.TextBoxBoolean = false;
            this.txtMobileNumber.TextBoxDate = null;
            this.txtMobileNumber.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMobileNumber.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtMobileNumber.TextBoxExpDateFormat = null;
            this.txtMobileNumber.ToolTipOnFocus = null;
            this.txtMobileNumber.ValidValue = null;
            this.txtMobileNumber.WordWrap = true;
            // 
            // txtAddress
            // 
            this.txtAddress.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAddress.AddEndOfList = false;
            this.txtAddress.ColumnIndex = 0;
            this.txtAddress.ColumnName = null;
            this.txtAddress.ControlInGrid = false;
            this.txtAddress.DoNotClearListViewItems = false;
            this.txtAddress.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtAddress.HideSelection = true;
            this.txtAddress.IsAllowNegativeValue = false;
            this.txtAddress.IsBooleanValue = false;
            this.txtAddress.IsDate = false;
            this.txtAddress.IsDeal = false;
            this.txtAddress.IsDrCr = false;
            this.txtAddress.IsEmailField = false;
            this.txtAddress.IsExpDate = false;
            this.txtAddress.IsFirstObject = false;
            this.txtAddress.IsNotValidateFinancialYear = false;
            this.txtAddress.IsNumericOnlyField = false;
            this.txtAddress.IsSpecialCharsNotAllowed = false;
            this.txtAddress.IsURLField = false;
            this.txtAddress.IsValidControl = false;
            this.txtAddress.KeepListVisible = false;
            this.txtAddress.Label = "Address";
            this.txtAddress.ListDataHeaders = null;
            this.txtAddress.ListDataIdField = null;
            this.txtAddress.ListDataRows = null;
            this.txtAddress.ListviewControl = null;
            this.txtAddress.ListviewControlHeight = 0;
            this.txtAddress.ListviewControlWidth = 0;
            this.txtAddress.ListviewOnFocus = false;
            this.txtAddress.Location = new System.Drawing.Point(9, 306);
            this.txtAddress.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtAddress.MaxLength = 100;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.NextFocusControl = null;
            this.txtAddress.NoProperCasing = false;
            this.txtAddress.ParentGrid = null;
            this.txtAddress.PasswordChar = '\0';
            this.txtAddress.PutCursorToEndOnfocus = false;
            this.txtAddress.ReadOnly = false;
            this.txtAddress.ReplacementValueOfSpaceKey = null;
            this.txtAddress.RequiredField = false;
            this.txtAddress.SearchByCode = false;
            this.txtAddress.SearchCode = null;
            this.txtAddress.SelectedId = null;
            this.txtAddress.SelectionLength = 0;
            this.txtAddress.SelectionStart = 0;
            this.txtAddress.ShowLabel = true;
            this.txtAddress.ShowListviewActualSize = false;
            this.txtAddress.Size = new System.Drawing.Size(538, 28);
            this.txtAddress.StopEnterKey = false;
            this.txtAddress.SupressValidation = false;
            this.txtAddress.TabIndex = 9;
            this.txtAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtAddress.TextBoxBoolean = false;
            this.txtAddress.TextBoxDate = null;
            this.txtAddress.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAddress.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtAddress.TextBoxExpDateFormat = null;
            this.txtAddress.ToolTipOnFocus = null;
            this.txtAddress.ValidValue = null;
            this.txtAddress.WordWrap = true;
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCustomerName.AddEndOfList = false;
            this.txtCustomerName.ColumnIndex = 0;
            this.txtCustomerName.ColumnName = null;
            this.txtCustomerName.ControlInGrid = false;
            this.txtCustomerName.DoNotClearListViewItems = false;
            this.txtCustomerName.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtCustomerName.HideSelection = true;
            this.txtCustomerName.IsAllowNegativeValue = false;
            this.txtCustomerName.IsBooleanValue = false;
            this.txtCustomerName.IsDate = false;
            this.txtCustomerName.IsDeal = false;
            this.txtCustomerName.IsDrCr = false;
            this.txtCustomerName.IsEmailField = false;
            this.txtCustomerName.IsExpDate = false;
            this.txtCustomerName.IsFirstObject = false;
            this.txtCustomerName.IsNotValidateFinancialYear = false;
            this.txtCustomerName.IsNumericOnlyField = false;
            this.txtCustomerName.IsSpecialCharsNotAllowed = false;
            this.txtCustomerName.IsURLField = false;
            this.txtCustomerName.IsValidControl = false;
            this.txtCustomerName.KeepListVisible = false;
            this.txtCustomerName.Label = "Customer Name";
            this.txtCustomerName.ListDataHeaders = null;
            this.txtCustomerName.ListDataIdField = null;
            this.txtCustomerName.ListDataRows = null;
            this.txtCustomerName.ListviewControl = null;
            this.txtCustomerName.ListviewControlHeight = 0;
            this.txtCustomerName.ListviewControlWidth = 0;
            this.txtCustomerName.ListviewOnFocus = false;
            this.txtCustomerName.Location = new System.Drawing.Point(9, 269);
            this.txtCustomerName.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtCustomerName.MaxLength = 50;
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.NextFocusControl = null;
            this.txtCustomerName.NoProperCasing = false;
            this.txtCustomerName.ParentGrid = null;
            this.txtCustomerName.PasswordChar = '\0';
            this.txtCustomerName.PutCursorToEndOnfocus = false;
            this.txtCustomerName.ReadOnly = false;
            this.txtCustomerName.ReplacementValueOfSpaceKey = null;
            this.txtCustomerName.RequiredField = false;
            this.txtCustomerName.SearchByCode = false;
            this.txtCustomerName.SearchCode = null;
            this.txtCustomerName.SelectedId = null;
            this.txtCustomerName.SelectionLength = 0;
            this.txtCustomerName.SelectionStart = 0;
            this.txtCustomerName.ShowLabel = true;
            this.txtCustomerName.ShowListviewActualSize = false;
            this.txtCustomerName.Size = new System.Drawing.Size(538, 28);
            this.txtCustomerName.StopEnterKey = false;
            this.txtCustomerName.SupressValidation = false;
            this.txtCustomerName.TabIndex = 8;
            this.txtCustomerName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCustomerName.TextBoxBoolean = false;
            this.txtCustomerName.TextBoxDate = null;
            this.txtCustomerName.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCustomerName.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtCustomerName.TextBoxExpDateFormat = null;
            this.txtCustomerName.ToolTipOnFocus = null;
            this.txtCustomerName.ValidValue = null;
            this.txtCustomerName.WordWrap = true;
            // 
            // pnlPaymentMode
            // 
            this.pnlPaymentMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPaymentMode.Controls.Add(this.txtPayRefNumber);
            this.pnlPaymentMode.Controls.Add(this.boldLabel6);
            this.pnlPaymentMode.Controls.Add(this.rbWallet);
            this.pnlPaymentMode.Controls.Add(this.rbCard);
            this.pnlPaymentMode.Controls.Add(this.rbCash);
            this.pnlPaymentMode.Location = new System.Drawing.Point(4, 134);
            this.pnlPaymentMode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlPaymentMode.Name = "pnlPaymentMode";
            this.pnlPaymentMode.Size = new System.Drawing.Size(548, 87);
            this.pnlPaymentMode.TabIndex = 3;
            // 
            // txtPayRefNumber
            // 
            this.txtPayRefNumber.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPayRefNumber.AddEndOfList = false;
            this.txtPayRefNumber.ColumnIndex = 0;
            this.txtPayRefNumber.ColumnName = null;
            this.txtPayRefNumber.ControlInGrid = false;
            this.txtPayRefNumber.DoNotClearListViewItems = false;
            this.txtPayRefNumber.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtPayRefNumber.HideSelection = true;
            this.txtPayRefNumber.IsAllowNegativeValue = false;
            this.txtPayRefNumber.IsBooleanValue = false;
            this.txtPayRefNumber.IsDate = false;
            this.txtPayRefNumber.IsDeal = false;
            this.txtPayRefNumber.IsDrCr = false;
            this.txtPayRefNumber.IsEmailField = false;
            this.txtPayRefNumber.IsExpDate = false;
            this.txtPayRefNumber.IsFirstObject = false;
            this.txtPayRefNumber.IsNotValidateFinancialYear = false;
            this.txtPayRefNumber.IsNumericOnlyField = false;
            this.txtPayRefNumber.IsSpecialCharsNotAllowed = false;
            this.txtPayRefNumber.IsURLField = false;
            this.txtPayRefNumber.IsValidControl = false;
            this.txtPayRefNumber.KeepListVisible = false;
            this.txtPayRefNumber.Label = "Ref. Number";
            this.txtPayRefNumber.ListDataHeaders = null;
            this.txtPayRefNumber.ListDataIdField = null;
            this.txtPayRefNumber.ListDataRows = null;
            this.txtPayRefNumber.ListviewControl = null;
            this.txtPayRefNumber.ListviewControlHeight = 0;
            this.txtPayRefNumber.ListviewControlWidth = 0;
            this.txtPayRefNumber.ListviewOnFocus = false;
            this.txtPayRefNumber.Location = new System.Drawing.Point(3, 51);
            this.txtPayRefNumber.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtPayRefNumber.MaxLength = 50;
            this.txtPayRefNumber.Name = "txtPayRefNumber";
            this.txtPayRefNumber.NextFocusControl = null;
            this.txtPayRefNumber.NoProperCasing = false;
            this.txtPayRefNumber.ParentGrid = null;
            this.txtPayRefNumber.PasswordChar = '\0';
            this.txtPayRefNumber.PutCursorToEndOnfocus = false;
            this.txtPayRefNumber.ReadOnly = false;
            this.txtPayRefNumber.ReplacementValueOfSpaceKey = null;
            this.txtPayRefNumber.RequiredField = false;
            this.txtPayRefNumber.SearchByCode = false;
            this.txtPayRefNumber.SearchCode = null;
            this.txtPayRefNumber.SelectedId = null;
            this.txtPayRefNumber.SelectionLength = 0;
            this.txtPayRefNumber.SelectionStart = 0;
            this.txtPayRefNumber.ShowLabel = true;
            this.txtPayRefNumber.ShowListviewActualSize = false;
            this.txtPayRefNumber.Size = new System.Drawing.Size(538, 28);
            this.txtPayRefNumber.StopEnterKey = false;
            this.txtPayRefNumber.SupressValidation = false;
            this.txtPayRefNumber.TabIndex = 6;
            this.txtPayRefNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPayRefNumber.TextBoxBoolean = false;
            this.txtPayRefNumber.TextBoxDate = null;
            this.txtPayRefNumber.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPayRefNumber.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtPayRefNumber.TextBoxExpDateFormat = null;
            this.txtPayRefNumber.ToolTipOnFocus = null;
            this.txtPayRefNumber.ValidValue = null;
            this.txtPayRefNumber.WordWrap = true;
            // 
            // boldLabel6
            // 
            this.boldLabel6.AutoSize = true;
            this.boldLabel6.Location = new System.Drawing.Point(6, 11);
            this.boldLabel6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.boldLabel6.Name = "boldLabel6";
            this.boldLabel6.Size = new System.Drawing.Size(83, 20);
            this.boldLabel6.TabIndex = 26;
            this.boldLabel6.Text = "Pay. Mode";
            // 
            // rbWallet
            // 
            this.rbWallet.AutoSize = true;
            this.rbWallet.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbWallet.Location = new System.Drawing.Point(346, 5);
            this.rbWallet.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rbWallet.Name = "rbWallet";
            this.rbWallet.Size = new System.Drawing.Size(98, 29);
            this.rbWallet.TabIndex = 5;
            this.rbWallet.Text = "Wallet";
            this.rbWallet.UseVisualStyleBackColor = true;
            this.rbWallet.CheckedChanged += new System.EventHandler(this.rbWallet_CheckedChanged);
            // 
            // rbCard
            // 
            this.rbCard.AutoSize = true;
            this.rbCard.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCard.Location = new System.Drawing.Point(243, 5);
            this.rbCard.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rbCard.Name = "rbCard";
            this.rbCard.Size = new System.Drawing.Size(84, 29);
            this.rbCard.TabIndex = 4;
            this.rbCard.Text = "Card";
            this.rbCard.UseVisualStyleBackColor = true;
            this.rbCard.CheckedChanged += new System.EventHandler(this.rbCard_CheckedChanged);
            // 
            // rbCash
            // 
            this.rbCash.AutoSize = true;
            this.rbCash.Checked = true;
            this.rbCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCash.Location = new System.Drawing.Point(130, 5);
            this.rbCash.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rbCash.Name = "rbCash";
            this.rbCash.Size = new System.Drawing.Size(88, 29);
            this.rbCash.TabIndex = 3;
            this.rbCash.TabStop = true;
            this.rbCash.Text = "Cash";
            this.rbCash.UseVisualStyleBackColor = true;
            this.rbCash.CheckedChanged += new System.EventHandler(this.rbCash_CheckedChanged);
            this.rbCash.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbCash_KeyDown);
            // 
            // txtTenderAmount
            // 
            this.txtTenderAmount.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTenderAmount.AddEndOfList = false;
            this.txtTenderAmount.ColumnIndex = 0;
            this.txtTenderAmount.ColumnName = null;
            this.txtTenderAmount.ControlInGrid = false;
            this.txtTenderAmount.DoNotClearListViewItems = false;
            this.txtTenderAmount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtTenderAmount.HideSelection = true;
            this.txtTenderAmount.IsAllowNegativeValue = false;
            this.txtTenderAmount.IsBooleanValue = false;
            this.txtTenderAmount.IsDate = false;
            this.txtTenderAmount.IsDeal = false;
            this.txtTenderAmount.IsDrCr = false;
            this.txtTenderAmount.IsEmailField = false;
            this.txtTenderAmount.IsExpDate = false;
            this.txtTenderAmount.IsFirstObject = false;
            this.txtTenderAmount.IsNotValidateFinancialYear = false;
            this.txtTenderAmount.IsNumericOnlyField = true;
            this.txtTenderAmount.IsSpecialCharsNotAllowed = false;
            this.txtTenderAmount.IsURLField = false;
            this.txtTenderAmount.IsValidControl = false;
            this.txtTenderAmount.KeepListVisible = false;
            this.txtTenderAmount.Label = "Tender Amount";
            this.txtTenderAmount.ListDataHeaders = null;
            this.txtTenderAmount.ListDataIdField = null;
            this.txtTenderAmount.ListDataRows = null;
            this.txtTenderAmount.ListviewControl = null;
            this.txtTenderAmount.ListviewControlHeight = 0;
            this.txtTenderAmount.ListviewControlWidth = 0;
            this.txtTenderAmount.ListviewOnFocus = false;
            this.txtTenderAmount.Location = new System.Drawing.Point(9, 46);
            this.txtTenderAmount.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtTenderAmount.MaxLength = 14;
            this.txtTenderAmount.Name = "txtTenderAmount";
            this.txtTenderAmount.NextFocusControl = null;
            this.txtTenderAmount.NoProperCasing = false;
            this.txtTenderAmount.ParentGrid = null;
            this.txtTenderAmount.PasswordChar = '\0';
            this.txtTenderAmount.PutCursorToEndOnfocus = false;
            this.txtTenderAmount.ReadOnly = false;
            this.txtTenderAmount.ReplacementValueOfSpaceKey = null;
            this.txtTenderAmount.RequiredField = false;
            this.txtTenderAmount.SearchByCode = false;
            this.txtTenderAmount.SearchCode = null;
            this.txtTenderAmount.SelectedId = null;
            this.txtTenderAmount.SelectionLength = 0;
            this.txtTenderAmount.SelectionStart = 0;
            this.txtTenderAmount.ShowLabel = true;
            this.txtTenderAmount.ShowListviewActualSize = false;
            this.txtTenderAmount.Size = new System.Drawing.Size(404, 28);
            this.txtTenderAmount.StopEnterKey = false;
            this.txtTenderAmount.SupressValidation = false;
            this.txtTenderAmount.TabIndex = 2;
            this.txtTenderAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTenderAmount.TextBoxBoolean = false;
            this.txtTenderAmount.TextBoxDate = null;
            this.txtTenderAmount.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTenderAmount.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtTenderAmount.TextBoxExpDateFormat = null;
            this.txtTenderAmount.ToolTipOnFocus = null;
            this.txtTenderAmount.ValidValue = null;
            this.txtTenderAmount.WordWrap = true;
            // 
            // txtBillDiscount
            // 
            this.txtBillDiscount.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtBillDiscount.AddEndOfList = false;
            this.txtBillDiscount.ColumnIndex = 0;
            this.txtBillDiscount.ColumnName = null;
            this.txtBillDiscount.ControlInGrid = false;
            this.txtBillDiscount.DoNotClearListViewItems = false;
            this.txtBillDiscount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtBillDiscount.HideSelection = true;
            this.txtBillDiscount.IsAllowNegativeValue = false;
            this.txtBillDiscount.IsBooleanValue = false;
            this.txtBillDiscount.IsDate = false;
            this.txtBillDiscount.IsDeal = false;
            this.txtBillDiscount.IsDrCr = false;
            this.txtBillDiscount.IsEmailField = false;
            this.txtBillDiscount.IsExpDate = false;
            this.txtBillDiscount.IsFirstObject = false;
            this.txtBillDiscount.IsNotValidateFinancialYear = false;
            this.txtBillDiscount.IsNumericOnlyField = true;
            this.txtBillDiscount.IsSpecialCharsNotAllowed = false;
            this.txtBillDiscount.IsURLField = false;
            this.txtBillDiscount.IsValidControl = false;
            this.txtBillDiscount.KeepListVisible = false;
            this.txtBillDiscount.Label = "Discount Amount";
            this.txtBillDiscount.ListDataHeaders = null;
            this.txtBillDiscount.ListDataIdField = null;
            this.txtBillDiscount.ListDataRows = null;
            this.txtBillDiscount.ListviewControl = null;
            this.txtBillDiscount.ListviewControlHeight = 0;
            this.txtBillDiscount.ListviewControlWidth = 0;
            this.txtBillDiscount.ListviewOnFocus = false;
            this.txtBillDiscount.Location = new System.Drawing.Point(9, 8);
            this.txtBillDiscount.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtBillDiscount.MaxLength = 14;
            this.txtBillDiscount.Name = "txtBillDiscount";
            this.txtBillDiscount.NextFocusControl = null;
            this.txtBillDiscount.NoProperCasing = false;
            this.txtBillDiscount.ParentGrid = null;
            this.txtBillDiscount.PasswordChar = '\0';
            this.txtBillDiscount.PutCursorToEndOnfocus = false;
            this.txtBillDiscount.ReadOnly = false;
            this.txtBillDiscount.ReplacementValueOfSpaceKey = null;
            this.txtBillDiscount.RequiredField = false;
            this.txtBillDiscount.SearchByCode = false;
            this.txtBillDiscount.SearchCode = null;
            this.txtBillDiscount.SelectedId = null;
            this.txtBillDiscount.SelectionLength = 0;
            this.txtBillDiscount.SelectionStart = 0;
            this.txtBillDiscount.ShowLabel = true;
            this.txtBillDiscount.ShowListviewActualSize = false;
            this.txtBillDiscount.Size = new System.Drawing.Size(404, 28);
            this.txtBillDiscount.StopEnterKey = false;
            this.txtBillDiscount.SupressValidation = false;
            this.txtBillDiscount.TabIndex = 1;
            this.txtBillDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBillDiscount.TextBoxBoolean = false;
            this.txtBillDiscount.TextBoxDate = null;
            this.txtBillDiscount.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtBillDiscount.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtBillDiscount.TextBoxExpDateFormat = null;
            this.txtBillDiscount.ToolTipOnFocus = null;
            this.txtBillDiscount.ValidValue = null;
            this.txtBillDiscount.WordWrap = true;
            // 
            // lblBalance
            // 
            this.lblBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalance.Location = new System.Drawing.Point(242, 83);
            this.lblBalance.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(171, 31);
            this.lblBalance.TabIndex = 34;
            this.lblBalance.Text = "0.00";
            this.lblBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bigBoldLabel7
            // 
            this.bigBoldLabel7.AutoSize = true;
            this.bigBoldLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bigBoldLabel7.Location = new System.Drawing.Point(9, 83);
            this.bigBoldLabel7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bigBoldLabel7.Name = "bigBoldLabel7";
            this.bigBoldLabel7.Size = new System.Drawing.Size(107, 29);
            this.bigBoldLabel7.TabIndex = 33;
            this.bigBoldLabel7.Text = "Balance";
            // 
            // normalPanel5
            // 
            this.normalPanel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel5.Controls.Add(this.txtRefNumber);
            this.normalPanel5.Controls.Add(this.lblCounterName);
            this.normalPanel5.Controls.Add(this.lblNetAmount);
            this.normalPanel5.Controls.Add(this.bigBoldLabel1);
            this.normalPanel5.Controls.Add(this.boldLabel5);
            this.normalPanel5.Controls.Add(this.lblTaxAmount);
            this.normalPanel5.Controls.Add(this.boldLabel7);
            this.normalPanel5.Controls.Add(this.lblBasicAmount);
            this.normalPanel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.normalPanel5.Location = new System.Drawing.Point(0, 0);
            this.normalPanel5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.normalPanel5.Name = "normalPanel5";
            this.normalPanel5.Size = new System.Drawing.Size(389, 351);
            this.normalPanel5.TabIndex = 1;
            // 
            // txtRefNumber
            // 
            this.txtRefNumber.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtRefNumber.AddEndOfList = false;
            this.txtRefNumber.ColumnIndex = 0;
            this.txtRefNumber.ColumnName = null;
            this.txtRefNumber.ControlInGrid = false;
            this.txtRefNumber.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtRefNumber.DoNotClearListViewItems = false;
            this.txtRefNumber.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtRefNumber.HideSelection = true;
            this.txtRefNumber.IsAllowNegativeValue = false;
            this.txtRefNumber.IsBooleanValue = false;
            this.txtRefNumber.IsDate = false;
            this.txtRefNumber.IsDeal = false;
            this.txtRefNumber.IsDrCr = false;
            this.txtRefNumber.IsEmailField = false;
            this.txtRefNumber.IsExpDate = false;
            this.txtRefNumber.IsFirstObject = false;
            this.txtRefNumber.IsNotValidateFinancialYear = false;
            this.txtRefNumber.IsNumericOnlyField = false;
            this.txtRefNumber.IsSpecialCharsNotAllowed = false;
            this.txtRefNumber.IsURLField = false;
            this.txtRefNumber.IsValidControl = false;
            this.txtRefNumber.KeepListVisible = false;
            this.txtRefNumber.Label = "Ref. Number";
            this.txtRefNumber.ListDataHeaders = null;
            this.txtRefNumber.ListDataIdField = null;
            this.txtRefNumber.ListDataRows = null;
            this.txtRefNumber.ListviewControl = null;
            this.txtRefNumber.ListviewControlHeight = 0;
            this.txtRefNumber.ListviewControlWidth = 0;
            this.txtRefNumber.ListviewOnFocus = false;
            this.txtRefNumber.Location = new System.Drawing.Point(0, 321);
            this.txtRefNumber.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtRefNumber.MaxLength = 25;
            this.txtRefNumber.Name = "txtRefNumber";
            this.txtRefNumber.NextFocusControl = null;
            this.txtRefNumber.NoProperCasing = false;
            this.txtRefNumber.ParentGrid = null;
            this.txtRefNumber.PasswordChar = '\0';
            this.txtRefNumber.PutCursorToEndOnfocus = false;
            this.txtRefNumber.ReadOnly = false;
            this.txtRefNumber.ReplacementValueOfSpaceKey = null;
            this.txtRefNumber.RequiredField = false;
            this.txtRefNumber.SearchByCode = false;
            this.txtRefNumber.SearchCode = null;
            this.txtRefNumber.SelectedId = null;
            this.txtRefNumber.SelectionLength = 0;
            this.txtRefNumber.SelectionStart = 0;
            this.txtRefNumber.ShowLabel = true;
            this.txtRefNumber.ShowListviewActualSize = false;
            this.txtRefNumber.Size = new System.Drawing.Size(387, 28);
            this.txtRefNumber.StopEnterKey = false;
            this.txtRefNumber.SupressValidation = false;
            this.txtRefNumber.TabIndex = 36;
            this.txtRefNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtRefNumber.TextBoxBoolean = false;
            this.txtRefNumber.TextBoxDate = null;
            this.txtRefNumber.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtRefNumber.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtRefNumber.TextBoxExpDateFormat = null;
            this.txtRefNumber.ToolTipOnFocus = null;
            this.txtRefNumber.ValidValue = null;
            this.txtRefNumber.Visible = false;
            this.txtRefNumber.WordWrap = true;
            // 
            // lblCounterName
            // 
            this.lblCounterName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCounterName.Location = new System.Drawing.Point(8, 132);
            this.lblCounterName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCounterName.Name = "lblCounterName";
            this.lblCounterName.Size = new System.Drawing.Size(341, 45);
            this.lblCounterName.TabIndex = 35;
            this.lblCounterName.Text = "counter name [click to change]";
            this.lblCounterName.Visible = false;
            this.lblCounterName.Click += new System.EventHandler(this.LblCounterName_Click);
            // 
            // lblNetAmount
            // 
            this.lblNetAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNetAmount.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblNetAmount.Location = new System.Drawing.Point(171, 86);
            this.lblNetAmount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNetAmount.Name = "lblNetAmount";
            this.lblNetAmount.Size = new System.Drawing.Size(171, 31);
            this.lblNetAmount.TabIndex = 24;
            this.lblNetAmount.Text = "0.00";
            this.lblNetAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bigBoldLabel1
            // 
            this.bigBoldLabel1.AutoSize = true;
            this.bigBoldLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bigBoldLabel1.ForeColor = System.Drawing.Color.DarkGreen;
            this.bigBoldLabel1.Location = new System.Drawing.Point(9, 86);
            this.bigBoldLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bigBoldLabel1.Name = "bigBoldLabel1";
            this.bigBoldLabel1.Size = new System.Drawing.Size(148, 29);
            this.bigBoldLabel1.TabIndex = 23;
            this.bigBoldLabel1.Text = "Net Amount";
            // 
            // boldLabel5
            // 
            this.boldLabel5.AutoSize = true;
            this.boldLabel5.Location = new System.Drawing.Point(10, 49);
            this.boldLabel5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.boldLabel5.Name = "boldLabel5";
            this.boldLabel5.Size = new System.Drawing.Size(94, 20);
            this.boldLabel5.TabIndex = 25;
            this.boldLabel5.Text = "Tax Amount";
            // 
            // lblTaxAmount
            // 
            this.lblTaxAmount.Location = new System.Drawing.Point(172, 49);
            this.lblTaxAmount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTaxAmount.Name = "lblTaxAmount";
            this.lblTaxAmount.Size = new System.Drawing.Size(171, 20);
            this.lblTaxAmount.TabIndex = 26;
            this.lblTaxAmount.Text = "0.00";
            this.lblTaxAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // boldLabel7
            // 
            this.boldLabel7.AutoSize = true;
            this.boldLabel7.Location = new System.Drawing.Point(9, 11);
            this.boldLabel7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.boldLabel7.Name = "boldLabel7";
            this.boldLabel7.Size = new System.Drawing.Size(108, 20);
            this.boldLabel7.TabIndex = 27;
            this.boldLabel7.Text = "Basic Amount";
            // 
            // lblBasicAmount
            // 
            this.lblBasicAmount.Location = new System.Drawing.Point(171, 11);
            this.lblBasicAmount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBasicAmount.Name = "lblBasicAmount";
            this.lblBasicAmount.Size = new System.Drawing.Size(171, 20);
            this.lblBasicAmount.TabIndex = 28;
            this.lblBasicAmount.Text = "0.00";
            this.lblBasicAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // normalPanel2
            // 
            this.normalPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel2.Controls.Add(this.lblDate);
            this.normalPanel2.Controls.Add(this.btnClose);
            this.normalPanel2.Controls.Add(this.btnSaveOnly);
            this.normalPanel2.Controls.Add(this.lblSavePrint);
            this.normalPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanel2.Location = new System.Drawing.Point(0, 0);
            this.normalPanel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.normalPanel2.Name = "normalPanel2";
            this.normalPanel2.Size = new System.Drawing.Size(952, 79);
            this.normalPanel2.TabIndex = 16;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblDate.Location = new System.Drawing.Point(728, 0);
            this.lblDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(58, 26);
            this.lblDate.TabIndex = 24;
            this.lblDate.Text = "date";
            this.lblDate.Click += new System.EventHandler(this.LblDate_Click);
            // 
            // btnClose
            // 
            this.btnClose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(786, 0);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(164, 77);
            this.btnClose.TabIndex = 25;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSaveOnly
            // 
            this.btnSaveOnly.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnSaveOnly.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSaveOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveOnly.Location = new System.Drawing.Point(164, 0);
            this.btnSaveOnly.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnSaveOnly.Name = "btnSaveOnly";
            this.btnSaveOnly.Size = new System.Drawing.Size(164, 77);
            this.btnSaveOnly.TabIndex = 5;
            this.btnSaveOnly.Text = "Save Only";
            this.btnSaveOnly.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSaveOnly.Click += new System.EventHandler(this.lblSaveOnly_Click);
            // 
            // lblSavePrint
            // 
            this.lblSavePrint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSavePrint.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSavePrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSavePrint.Location = new System.Drawing.Point(0, 0);
            this.lblSavePrint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSavePrint.Name = "lblSavePrint";
            this.lblSavePrint.Size = new System.Drawing.Size(164, 77);
            this.lblSavePrint.TabIndex = 4;
            this.lblSavePrint.Text = "Save && Print";
            this.lblSavePrint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSavePrint.Click += new System.EventHandler(this.lblSavePrint_Click);
            // 
            // backgroundWorkerDefaultValues
            // 
            this.backgroundWorkerDefaultValues.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerDefaultValues_DoWork);
            this.backgroundWorkerDefaultValues.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerDefaultValues_RunWorkerCompleted);
            // 
            // ctlPOSSales
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlBillDetails);
            this.Controls.Add(this.normalPanel1);
            this.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.Name = "ctlPOSSales";
            this.Size = new System.Drawing.Size(1906, 882);
            this.Load += new System.EventHandler(this.ctlPOSSales_Load);
            this.Enter += new System.EventHandler(this.CtlPOSSales_Enter);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.Controls.SetChildIndex(this.normalPanel1, 0);
            this.Controls.SetChildIndex(this.pnlBillDetails, 0);
            this.normalPanel1.ResumeLayout(false);
            this.pnlSelectedProducts.ResumeLayout(false);
            this.pnlProducts.ResumeLayout(false);
            this.normalPanel4.ResumeLayout(false);
            this.pnlSelectedProductDetail.ResumeLayout(false);
            this.pnlSelectedProductDetail.PerformLayout();
            this.pnlProductAction.ResumeLayout(false);
            this.pnlProductAction.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlBillDetails.ResumeLayout(false);
            this.pnlProductSearch.ResumeLayout(false);
            this.normalPanel3.ResumeLayout(false);
            this.pnlBuyer.ResumeLayout(false);
            this.pnlBuyer.PerformLayout();
            this.pnlPaymentMode.ResumeLayout(false);
            this.pnlPaymentMode.PerformLayout();
            this.normalPanel5.ResumeLayout(false);
            this.normalPanel5.PerformLayout();
            this.normalPanel2.ResumeLayout(false);
            this.normalPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private RenneLia.CustomControls.NormalPanel normalPanel1;
        private RenneLia.CustomControls.NormalPanel pnlHeader;
        private RenneLia.CustomControls.NormalPanel pnlSelectedProducts;
        private RenneLia.CustomControls.CustomTextBox txtProductCode;
        private RenneLia.CustomControls.BoldLabel boldLabel1;
        private RenneLia.CustomControls.BoldLabel boldLabel2;
        private RenneLia.CustomControls.BoldLabel lblItemCount;
        private RenneLia.CustomControls.NormalPanel pnlProductAction;
        private RenneLia.CustomControls.NormalPanel pnlProducts;
        private RenneLia.CustomControls.BigBoldLabel lblEditItem;
        private RenneLia.CustomControls.BigBoldLabel lblDeleteItem;
        private RenneLia.CustomControls.CustomTextBox txtRate;
        private RenneLia.CustomControls.CustomTextBox txtQuantity;
        private RenneLia.CustomControls.BoldLabel boldLabel4;
        private RenneLia.CustomControls.BoldLabel boldLabel3;
        private RenneLia.CustomControls.BigBoldLabel lblCloseProductSelection;
        private RenneLia.CustomControls.GistListView gistListViewSelectedProducts;
        private System.Windows.Forms.ColumnHeader clmProduct;
        private System.Windows.Forms.ColumnHeader clmQuantity;
        private System.Windows.Forms.ColumnHeader clmPrice;
        private RenneLia.CustomControls.BigBoldLabel btnNextItem;
        private RenneLia.CustomControls.BigBoldLabel btnPreviousItem;
        private System.Windows.Forms.ColumnHeader clmAmount;
        private RenneLia.CustomControls.NormalPanel pnlBillDetails;
        private RenneLia.CustomControls.NormalPanel pnlProductSearch;
        private RenneLia.CustomControls.GistListView gistListViewBatch;
        private System.Windows.Forms.ColumnHeader clmBatchNumber;
        private System.Windows.Forms.ColumnHeader clmProductPrice;
        private RenneLia.CustomControls.NormalPanel normalPanel3;
        private RenneLia.CustomControls.BigBoldLabel bigBoldLabel7;
        private RenneLia.CustomControls.BigBoldLabel lblBalance;
        private RenneLia.CustomControls.BoldLabel lblBasicAmount;
        private RenneLia.CustomControls.BoldLabel boldLabel7;
        private RenneLia.CustomControls.BoldLabel lblTaxAmount;
        private RenneLia.CustomControls.BoldLabel boldLabel5;
        private RenneLia.CustomControls.BigBoldLabel bigBoldLabel1;
        private RenneLia.CustomControls.BigBoldLabel lblNetAmount;
        private RenneLia.CustomControls.NormalPanel normalPanel2;
        private RenneLia.CustomControls.BigBoldLabel lblSavePrint;
        private RenneLia.CustomControls.BigBoldLabel btnSaveOnly;
        private RenneLia.CustomControls.BoldLabel lblTotalQuantity;
        private RenneLia.CustomControls.BoldLabel boldLabel10;
        private RenneLia.CustomControls.BigBoldLabel lblDate;
        private System.ComponentModel.BackgroundWorker backgroundWorkerDefaultValues;
        private RenneLia.CustomControls.BoldLabel lblCounterName;
        private System.Windows.Forms.ColumnHeader clmDisc;
        private RenneLia.CustomControls.CustomTextBox txtItemDiscount;
        private RenneLia.CustomControls.BigBoldLabel lblDiscSign;
        private RenneLia.CustomControls.BoldLabel lblDiscount;
        private RenneLia.CustomControls.BoldLabel lblItemTotalDiscount;
        private RenneLia.CustomControls.BoldLabel lblItemTotalDiscountLabel;
        private RenneLia.CustomControls.BigBoldLabel lblItemAmount;
        private RenneLia.CustomControls.BigBoldLabel btnClose;
        private RenneLia.CustomControls.NormalPanel pnlBuyer;
        private RenneLia.CustomControls.NormalPanel normalPanel5;
        private RenneLia.CustomControls.NormalPanel normalPanel4;
        private RenneLia.CustomControls.NormalPanel pnlSelectedProductDetail;
        private RenneLia.CustomControls.BoldLabel lblTaxPercentage;
        private RenneLia.CustomControls.BoldLabel lblDiscPercentage;
        private RenneLia.CustomControls.BoldLabel lblExpDate;
        private RenneLia.CustomControls.BoldLabel lblBatchNumber;
        private RenneLia.CustomControls.ctlGistTextBox txtBillDiscount;
        private RenneLia.CustomControls.ctlGistTextBox txtTenderAmount;
        private RenneLia.CustomControls.NormalPanel pnlPaymentMode;
        private System.Windows.Forms.RadioButton rbCash;
        private System.Windows.Forms.RadioButton rbWallet;
        private System.Windows.Forms.RadioButton rbCard;
        private RenneLia.CustomControls.BoldLabel boldLabel6;
        private RenneLia.CustomControls.ctlGistTextBox txtPayRefNumber;
        private RenneLia.CustomControls.ctlGistTextBox txtMobileNumber;
        private RenneLia.CustomControls.ctlGistTextBox txtAddress;
        private RenneLia.CustomControls.ctlGistTextBox txtCustomerName;
        private RenneLia.CustomControls.ctlGistTextBox txtRefNumber;
    }
}
