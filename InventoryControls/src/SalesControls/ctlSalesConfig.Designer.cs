namespace InventoryControls.SalesControls
{
    partial class ctlSalesConfig
    {
        private void InitializeComponent()
        {
            this.txtDefaultRoundOffAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtDefaultDiscountAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtDefaultSalesAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtEnableSalesAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.listviewRoundOff = new RenneLia.CoreControls.UserControls.GistListViewWithActionBar();
            this.listViewDiscount = new RenneLia.CoreControls.UserControls.GistListViewWithActionBar();
            this.listViewSales = new RenneLia.CoreControls.UserControls.GistListViewWithActionBar();
            this.closeButton1 = new RenneLia.CustomControls.CloseButton();
            this.saveButton1 = new RenneLia.CustomControls.SaveButton();
            this.txtEnabledCounterSales = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtShowTaxColumn = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtShowDiscountColumn = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtShowDoctor = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtInvoiceRdlcName = new RenneLia.CustomControls.ctlGistTextBox();
            this.listviewInvoiceRdlcName = new RenneLia.CoreControls.UserControls.GistListViewWithActionBar();
            this.txtAdditionalProductDescription = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel1 = new RenneLia.CustomControls.HintLabel();
            this.txtShowTax2Column = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtDefaultTax2Account = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel2 = new RenneLia.CustomControls.HintLabel();
            this.hintLabel3 = new RenneLia.CustomControls.HintLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listviewTax2Account = new RenneLia.CoreControls.UserControls.GistListViewWithActionBar();
            this.txtBackCalculation = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel4 = new RenneLia.CustomControls.HintLabel();
            this.hintLabel5 = new RenneLia.CustomControls.HintLabel();
            this.txtShowAddress = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtSkipDateInput = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel6 = new RenneLia.CustomControls.HintLabel();
            this.hintLabel7 = new RenneLia.CustomControls.HintLabel();
            this.txtCantChangeSalesPrice = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtShowTax3Column = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtDefaultTax3Account = new RenneLia.CustomControls.ctlGistTextBox();
            this.boldLabel1 = new RenneLia.CustomControls.BoldLabel();
            this.boldLabel2 = new RenneLia.CustomControls.BoldLabel();
            this.listviewTax3Account = new RenneLia.CoreControls.UserControls.GistListViewWithActionBar();
            this.txtFormulaType = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel9 = new RenneLia.CustomControls.HintLabel();
            this.txtWeeklyOffDay1 = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtWeeklyOffDay2 = new RenneLia.CustomControls.ctlGistTextBox();
            this.listviewWeeklyOffDay = new RenneLia.CoreControls.UserControls.GistListViewWithActionBar();
            this.hintLabel8 = new RenneLia.CustomControls.HintLabel();
            this.txtAutoRoundOff = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtFastProductSelection = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtPrintBalanceOnInvoice = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel10 = new RenneLia.CustomControls.HintLabel();
            this.hintLabel11 = new RenneLia.CustomControls.HintLabel();
            this.hintLabel12 = new RenneLia.CustomControls.HintLabel();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.hintLabel13 = new RenneLia.CustomControls.HintLabel();
            this.hintLabel14 = new RenneLia.CustomControls.HintLabel();
            this.txtEnableChargePerQty = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtChargePerQtyAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel15 = new RenneLia.CustomControls.HintLabel();
            this.txtEnableFixedCharge = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtFixChargeAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.listViewChargePerQtyAccount = new RenneLia.CoreControls.UserControls.GistListViewWithActionBar();
            this.listViewFixChargeAccount = new RenneLia.CoreControls.UserControls.GistListViewWithActionBar();
            this.txtDiscount2AsAmount = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel16 = new RenneLia.CustomControls.HintLabel();
            this.hintLabel17 = new RenneLia.CustomControls.HintLabel();
            this.txtAllowTaxRoundOff = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel18 = new RenneLia.CustomControls.HintLabel();
            this.hintLabel19 = new RenneLia.CustomControls.HintLabel();
            this.hintLabel20 = new RenneLia.CustomControls.HintLabel();
            this.hintLabel21 = new RenneLia.CustomControls.HintLabel();
            this.txtDiscTaxOnTotalBill = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel22 = new RenneLia.CustomControls.HintLabel();
            this.txtShowRefNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtRefNumberCaption = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtPrintRefNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel23 = new RenneLia.CustomControls.HintLabel();
            this.hintLabel24 = new RenneLia.CustomControls.HintLabel();
            this.txtReplacement = new RenneLia.CustomControls.ctlGistTextBox();
            this.SuspendLayout();
            // 
            // txtDefaultRoundOffAccount
            // 
            this.txtDefaultRoundOffAccount.Name = "txtDefaultRoundOffAccount";
            this.txtDefaultRoundOffAccount.Location = new System.Drawing.Point(208, 8);
            this.txtDefaultRoundOffAccount.Size = new System.Drawing.Size(250, 24);
            this.txtDefaultRoundOffAccount.TabIndex = 0;
            this.txtDefaultRoundOffAccount.Label = "Default Round Off Account";
            this.txtDefaultRoundOffAccount.RequiredField = true;
            System.Windows.Forms.Label lblCaption0 = new RenneLia.CustomControls.NormalLabel();
            lblCaption0.Location = new System.Drawing.Point(8, 11);
            lblCaption0.Size = new System.Drawing.Size(190, 20);
            lblCaption0.Text = "Default Round Off Account";
            this.Controls.Add(lblCaption0);
            this.Controls.Add(this.txtDefaultRoundOffAccount);
            // 
            // txtDefaultDiscountAccount
            // 
            this.txtDefaultDiscountAccount.Name = "txtDefaultDiscountAccount";
            this.txtDefaultDiscountAccount.Location = new System.Drawing.Point(678, 8);
            this.txtDefaultDiscountAccount.Size = new System.Drawing.Size(250, 24);
            this.txtDefaultDiscountAccount.TabIndex = 1;
            this.txtDefaultDiscountAccount.Label = "Default Discount Account";
            this.txtDefaultDiscountAccount.RequiredField = true;
            System.Windows.Forms.Label lblCaption1 = new RenneLia.CustomControls.NormalLabel();
            lblCaption1.Location = new System.Drawing.Point(478, 11);
            lblCaption1.Size = new System.Drawing.Size(190, 20);
            lblCaption1.Text = "Default Discount Account";
            this.Controls.Add(lblCaption1);
            this.Controls.Add(this.txtDefaultDiscountAccount);
            // 
            // txtDefaultSalesAccount
            // 
            this.txtDefaultSalesAccount.Name = "txtDefaultSalesAccount";
            this.txtDefaultSalesAccount.Location = new System.Drawing.Point(208, 38);
            this.txtDefaultSalesAccount.Size = new System.Drawing.Size(250, 24);
            this.txtDefaultSalesAccount.TabIndex = 2;
            this.txtDefaultSalesAccount.Label = "Default Sales Account";
            this.txtDefaultSalesAccount.RequiredField = true;
            System.Windows.Forms.Label lblCaption2 = new RenneLia.CustomControls.NormalLabel();
            lblCaption2.Location = new System.Drawing.Point(8, 41);
            lblCaption2.Size = new System.Drawing.Size(190, 20);
            lblCaption2.Text = "Default Sales Account";
            this.Controls.Add(lblCaption2);
            this.Controls.Add(this.txtDefaultSalesAccount);
            // 
            // txtEnableSalesAccount
            // 
            this.txtEnableSalesAccount.Name = "txtEnableSalesAccount";
            this.txtEnableSalesAccount.IsBooleanValue = true;
            this.txtEnableSalesAccount.Location = new System.Drawing.Point(678, 38);
            this.txtEnableSalesAccount.Size = new System.Drawing.Size(250, 24);
            this.txtEnableSalesAccount.TabIndex = 3;
            System.Windows.Forms.Label lblCaption3 = new RenneLia.CustomControls.NormalLabel();
            lblCaption3.Location = new System.Drawing.Point(478, 41);
            lblCaption3.Size = new System.Drawing.Size(190, 20);
            lblCaption3.Text = "Enable Sales Account";
            this.Controls.Add(lblCaption3);
            this.Controls.Add(this.txtEnableSalesAccount);
            // 
            // listviewRoundOff
            // 
            this.listviewRoundOff.Name = "listviewRoundOff";
            this.listviewRoundOff.Visible = false;
            this.listviewRoundOff.Size = new System.Drawing.Size(400, 200);
            this.Controls.Add(this.listviewRoundOff);
            // 
            // listViewDiscount
            // 
            this.listViewDiscount.Name = "listViewDiscount";
            this.listViewDiscount.Visible = false;
            this.listViewDiscount.Size = new System.Drawing.Size(400, 200);
            this.Controls.Add(this.listViewDiscount);
            // 
            // listViewSales
            // 
            this.listViewSales.Name = "listViewSales";
            this.listViewSales.Visible = false;
            this.listViewSales.Size = new System.Drawing.Size(400, 200);
            this.Controls.Add(this.listViewSales);
            // 
            // closeButton1
            // 
            this.closeButton1.Name = "closeButton1";
            this.closeButton1.Size = new System.Drawing.Size(100, 30);
            this.closeButton1.Text = "Close";
            this.closeButton1.Location = new System.Drawing.Point(16, 556);
            this.closeButton1.TabIndex = 1004;
            this.Controls.Add(this.closeButton1);
            // 
            // saveButton1
            // 
            this.saveButton1.Name = "saveButton1";
            this.saveButton1.Size = new System.Drawing.Size(100, 30);
            this.saveButton1.Text = "Save";
            this.saveButton1.Location = new System.Drawing.Point(126, 556);
            this.saveButton1.TabIndex = 1005;
            this.Controls.Add(this.saveButton1);
            // 
            // txtEnabledCounterSales
            // 
            this.txtEnabledCounterSales.Name = "txtEnabledCounterSales";
            this.txtEnabledCounterSales.IsBooleanValue = true;
            this.txtEnabledCounterSales.Location = new System.Drawing.Point(208, 68);
            this.txtEnabledCounterSales.Size = new System.Drawing.Size(250, 24);
            this.txtEnabledCounterSales.TabIndex = 6;
            System.Windows.Forms.Label lblCaption4 = new RenneLia.CustomControls.NormalLabel();
            lblCaption4.Location = new System.Drawing.Point(8, 71);
            lblCaption4.Size = new System.Drawing.Size(190, 20);
            lblCaption4.Text = "Enabled Counter Sales";
            this.Controls.Add(lblCaption4);
            this.Controls.Add(this.txtEnabledCounterSales);
            // 
            // txtShowTaxColumn
            // 
            this.txtShowTaxColumn.Name = "txtShowTaxColumn";
            this.txtShowTaxColumn.IsBooleanValue = true;
            this.txtShowTaxColumn.Location = new System.Drawing.Point(678, 68);
            this.txtShowTaxColumn.Size = new System.Drawing.Size(250, 24);
            this.txtShowTaxColumn.TabIndex = 7;
            System.Windows.Forms.Label lblCaption5 = new RenneLia.CustomControls.NormalLabel();
            lblCaption5.Location = new System.Drawing.Point(478, 71);
            lblCaption5.Size = new System.Drawing.Size(190, 20);
            lblCaption5.Text = "Show Tax Column";
            this.Controls.Add(lblCaption5);
            this.Controls.Add(this.txtShowTaxColumn);
            // 
            // txtShowDiscountColumn
            // 
            this.txtShowDiscountColumn.Name = "txtShowDiscountColumn";
            this.txtShowDiscountColumn.IsBooleanValue = true;
            this.txtShowDiscountColumn.Location = new System.Drawing.Point(208, 98);
            this.txtShowDiscountColumn.Size = new System.Drawing.Size(250, 24);
            this.txtShowDiscountColumn.TabIndex = 8;
            System.Windows.Forms.Label lblCaption6 = new RenneLia.CustomControls.NormalLabel();
            lblCaption6.Location = new System.Drawing.Point(8, 101);
            lblCaption6.Size = new System.Drawing.Size(190, 20);
            lblCaption6.Text = "Show Discount Column";
            this.Controls.Add(lblCaption6);
            this.Controls.Add(this.txtShowDiscountColumn);
            // 
            // txtShowDoctor
            // 
            this.txtShowDoctor.Name = "txtShowDoctor";
            this.txtShowDoctor.IsBooleanValue = true;
            this.txtShowDoctor.Location = new System.Drawing.Point(678, 98);
            this.txtShowDoctor.Size = new System.Drawing.Size(250, 24);
            this.txtShowDoctor.TabIndex = 9;
            System.Windows.Forms.Label lblCaption7 = new RenneLia.CustomControls.NormalLabel();
            lblCaption7.Location = new System.Drawing.Point(478, 101);
            lblCaption7.Size = new System.Drawing.Size(190, 20);
            lblCaption7.Text = "Show Doctor";
            this.Controls.Add(lblCaption7);
            this.Controls.Add(this.txtShowDoctor);
            // 
            // txtInvoiceRdlcName
            // 
            this.txtInvoiceRdlcName.Name = "txtInvoiceRdlcName";
            this.txtInvoiceRdlcName.Location = new System.Drawing.Point(208, 128);
            this.txtInvoiceRdlcName.Size = new System.Drawing.Size(250, 24);
            this.txtInvoiceRdlcName.TabIndex = 10;
            System.Windows.Forms.Label lblCaption8 = new RenneLia.CustomControls.NormalLabel();
            lblCaption8.Location = new System.Drawing.Point(8, 131);
            lblCaption8.Size = new System.Drawing.Size(190, 20);
            lblCaption8.Text = "Invoice Rdlc Name";
            this.Controls.Add(lblCaption8);
            this.Controls.Add(this.txtInvoiceRdlcName);
            // 
            // listviewInvoiceRdlcName
            // 
            this.listviewInvoiceRdlcName.Name = "listviewInvoiceRdlcName";
            this.listviewInvoiceRdlcName.Visible = false;
            this.listviewInvoiceRdlcName.Size = new System.Drawing.Size(400, 200);
            this.Controls.Add(this.listviewInvoiceRdlcName);
            // 
            // txtAdditionalProductDescription
            // 
            this.txtAdditionalProductDescription.Name = "txtAdditionalProductDescription";
            this.txtAdditionalProductDescription.IsBooleanValue = true;
            this.txtAdditionalProductDescription.Location = new System.Drawing.Point(678, 128);
            this.txtAdditionalProductDescription.Size = new System.Drawing.Size(250, 24);
            this.txtAdditionalProductDescription.TabIndex = 11;
            System.Windows.Forms.Label lblCaption9 = new RenneLia.CustomControls.NormalLabel();
            lblCaption9.Location = new System.Drawing.Point(478, 131);
            lblCaption9.Size = new System.Drawing.Size(190, 20);
            lblCaption9.Text = "Additional Product Description";
            this.Controls.Add(lblCaption9);
            this.Controls.Add(this.txtAdditionalProductDescription);
            // 
            // hintLabel1
            // 
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Visible = false;
            this.Controls.Add(this.hintLabel1);
            // 
            // txtShowTax2Column
            // 
            this.txtShowTax2Column.Name = "txtShowTax2Column";
            this.txtShowTax2Column.IsBooleanValue = true;
            this.txtShowTax2Column.Location = new System.Drawing.Point(208, 158);
            this.txtShowTax2Column.Size = new System.Drawing.Size(250, 24);
            this.txtShowTax2Column.TabIndex = 12;
            System.Windows.Forms.Label lblCaption10 = new RenneLia.CustomControls.NormalLabel();
            lblCaption10.Location = new System.Drawing.Point(8, 161);
            lblCaption10.Size = new System.Drawing.Size(190, 20);
            lblCaption10.Text = "Show Tax2 Column";
            this.Controls.Add(lblCaption10);
            this.Controls.Add(this.txtShowTax2Column);
            // 
            // txtDefaultTax2Account
            // 
            this.txtDefaultTax2Account.Name = "txtDefaultTax2Account";
            this.txtDefaultTax2Account.Location = new System.Drawing.Point(678, 158);
            this.txtDefaultTax2Account.Size = new System.Drawing.Size(250, 24);
            this.txtDefaultTax2Account.TabIndex = 13;
            System.Windows.Forms.Label lblCaption11 = new RenneLia.CustomControls.NormalLabel();
            lblCaption11.Location = new System.Drawing.Point(478, 161);
            lblCaption11.Size = new System.Drawing.Size(190, 20);
            lblCaption11.Text = "Default Tax2 Account";
            this.Controls.Add(lblCaption11);
            this.Controls.Add(this.txtDefaultTax2Account);
            // 
            // hintLabel2
            // 
            this.hintLabel2.Name = "hintLabel2";
            this.hintLabel2.Visible = false;
            this.Controls.Add(this.hintLabel2);
            // 
            // hintLabel3
            // 
            this.hintLabel3.Name = "hintLabel3";
            this.hintLabel3.Visible = false;
            this.Controls.Add(this.hintLabel3);
            // 
            // groupBox1
            // 
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Visible = false;
            this.Controls.Add(this.groupBox1);
            // 
            // listviewTax2Account
            // 
            this.listviewTax2Account.Name = "listviewTax2Account";
            this.listviewTax2Account.Visible = false;
            this.listviewTax2Account.Size = new System.Drawing.Size(400, 200);
            this.Controls.Add(this.listviewTax2Account);
            // 
            // txtBackCalculation
            // 
            this.txtBackCalculation.Name = "txtBackCalculation";
            this.txtBackCalculation.IsBooleanValue = true;
            this.txtBackCalculation.Location = new System.Drawing.Point(208, 188);
            this.txtBackCalculation.Size = new System.Drawing.Size(250, 24);
            this.txtBackCalculation.TabIndex = 14;
            System.Windows.Forms.Label lblCaption12 = new RenneLia.CustomControls.NormalLabel();
            lblCaption12.Location = new System.Drawing.Point(8, 191);
            lblCaption12.Size = new System.Drawing.Size(190, 20);
            lblCaption12.Text = "Back Calculation";
            this.Controls.Add(lblCaption12);
            this.Controls.Add(this.txtBackCalculation);
            // 
            // hintLabel4
            // 
            this.hintLabel4.Name = "hintLabel4";
            this.hintLabel4.Visible = false;
            this.Controls.Add(this.hintLabel4);
            // 
            // hintLabel5
            // 
            this.hintLabel5.Name = "hintLabel5";
            this.hintLabel5.Visible = false;
            this.Controls.Add(this.hintLabel5);
            // 
            // txtShowAddress
            // 
            this.txtShowAddress.Name = "txtShowAddress";
            this.txtShowAddress.IsBooleanValue = true;
            this.txtShowAddress.Location = new System.Drawing.Point(678, 188);
            this.txtShowAddress.Size = new System.Drawing.Size(250, 24);
            this.txtShowAddress.TabIndex = 15;
            System.Windows.Forms.Label lblCaption13 = new RenneLia.CustomControls.NormalLabel();
            lblCaption13.Location = new System.Drawing.Point(478, 191);
            lblCaption13.Size = new System.Drawing.Size(190, 20);
            lblCaption13.Text = "Show Address";
            this.Controls.Add(lblCaption13);
            this.Controls.Add(this.txtShowAddress);
            // 
            // txtSkipDateInput
            // 
            this.txtSkipDateInput.Name = "txtSkipDateInput";
            this.txtSkipDateInput.IsBooleanValue = true;
            this.txtSkipDateInput.Location = new System.Drawing.Point(208, 218);
            this.txtSkipDateInput.Size = new System.Drawing.Size(250, 24);
            this.txtSkipDateInput.TabIndex = 16;
            System.Windows.Forms.Label lblCaption14 = new RenneLia.CustomControls.NormalLabel();
            lblCaption14.Location = new System.Drawing.Point(8, 221);
            lblCaption14.Size = new System.Drawing.Size(190, 20);
            lblCaption14.Text = "Skip Date Input";
            this.Controls.Add(lblCaption14);
            this.Controls.Add(this.txtSkipDateInput);
            // 
            // hintLabel6
            // 
            this.hintLabel6.Name = "hintLabel6";
            this.hintLabel6.Visible = false;
            this.Controls.Add(this.hintLabel6);
            // 
            // hintLabel7
            // 
            this.hintLabel7.Name = "hintLabel7";
            this.hintLabel7.Visible = false;
            this.Controls.Add(this.hintLabel7);
            // 
            // txtCantChangeSalesPrice
            // 
            this.txtCantChangeSalesPrice.Name = "txtCantChangeSalesPrice";
            this.txtCantChangeSalesPrice.IsBooleanValue = true;
            this.txtCantChangeSalesPrice.Location = new System.Drawing.Point(678, 218);
            this.txtCantChangeSalesPrice.Size = new System.Drawing.Size(250, 24);
            this.txtCantChangeSalesPrice.TabIndex = 17;
            System.Windows.Forms.Label lblCaption15 = new RenneLia.CustomControls.NormalLabel();
            lblCaption15.Location = new System.Drawing.Point(478, 221);
            lblCaption15.Size = new System.Drawing.Size(190, 20);
            lblCaption15.Text = "Cant Change Sales Price";
            this.Controls.Add(lblCaption15);
            this.Controls.Add(this.txtCantChangeSalesPrice);
            // 
            // txtShowTax3Column
            // 
            this.txtShowTax3Column.Name = "txtShowTax3Column";
            this.txtShowTax3Column.IsBooleanValue = true;
            this.txtShowTax3Column.Location = new System.Drawing.Point(208, 248);
            this.txtShowTax3Column.Size = new System.Drawing.Size(250, 24);
            this.txtShowTax3Column.TabIndex = 18;
            System.Windows.Forms.Label lblCaption16 = new RenneLia.CustomControls.NormalLabel();
            lblCaption16.Location = new System.Drawing.Point(8, 251);
            lblCaption16.Size = new System.Drawing.Size(190, 20);
            lblCaption16.Text = "Show Tax3 Column";
            this.Controls.Add(lblCaption16);
            this.Controls.Add(this.txtShowTax3Column);
            // 
            // txtDefaultTax3Account
            // 
            this.txtDefaultTax3Account.Name = "txtDefaultTax3Account";
            this.txtDefaultTax3Account.Location = new System.Drawing.Point(678, 248);
            this.txtDefaultTax3Account.Size = new System.Drawing.Size(250, 24);
            this.txtDefaultTax3Account.TabIndex = 19;
            System.Windows.Forms.Label lblCaption17 = new RenneLia.CustomControls.NormalLabel();
            lblCaption17.Location = new System.Drawing.Point(478, 251);
            lblCaption17.Size = new System.Drawing.Size(190, 20);
            lblCaption17.Text = "Default Tax3 Account";
            this.Controls.Add(lblCaption17);
            this.Controls.Add(this.txtDefaultTax3Account);
            // 
            // boldLabel1
            // 
            this.boldLabel1.Name = "boldLabel1";
            this.boldLabel1.Visible = false;
            this.Controls.Add(this.boldLabel1);
            // 
            // boldLabel2
            // 
            this.boldLabel2.Name = "boldLabel2";
            this.boldLabel2.Visible = false;
            this.Controls.Add(this.boldLabel2);
            // 
            // listviewTax3Account
            // 
            this.listviewTax3Account.Name = "listviewTax3Account";
            this.listviewTax3Account.Visible = false;
            this.listviewTax3Account.Size = new System.Drawing.Size(400, 200);
            this.Controls.Add(this.listviewTax3Account);
            // 
            // txtFormulaType
            // 
            this.txtFormulaType.Name = "txtFormulaType";
            this.txtFormulaType.IsNumericOnlyField = true;
            this.txtFormulaType.Location = new System.Drawing.Point(208, 278);
            this.txtFormulaType.Size = new System.Drawing.Size(250, 24);
            this.txtFormulaType.TabIndex = 20;
            System.Windows.Forms.Label lblCaption18 = new RenneLia.CustomControls.NormalLabel();
            lblCaption18.Location = new System.Drawing.Point(8, 281);
            lblCaption18.Size = new System.Drawing.Size(190, 20);
            lblCaption18.Text = "Formula Type";
            this.Controls.Add(lblCaption18);
            this.Controls.Add(this.txtFormulaType);
            // 
            // hintLabel9
            // 
            this.hintLabel9.Name = "hintLabel9";
            this.hintLabel9.Visible = false;
            this.Controls.Add(this.hintLabel9);
            // 
            // txtWeeklyOffDay1
            // 
            this.txtWeeklyOffDay1.Name = "txtWeeklyOffDay1";
            this.txtWeeklyOffDay1.Location = new System.Drawing.Point(678, 278);
            this.txtWeeklyOffDay1.Size = new System.Drawing.Size(250, 24);
            this.txtWeeklyOffDay1.TabIndex = 21;
            System.Windows.Forms.Label lblCaption19 = new RenneLia.CustomControls.NormalLabel();
            lblCaption19.Location = new System.Drawing.Point(478, 281);
            lblCaption19.Size = new System.Drawing.Size(190, 20);
            lblCaption19.Text = "Weekly Off Day1";
            this.Controls.Add(lblCaption19);
            this.Controls.Add(this.txtWeeklyOffDay1);
            // 
            // txtWeeklyOffDay2
            // 
            this.txtWeeklyOffDay2.Name = "txtWeeklyOffDay2";
            this.txtWeeklyOffDay2.Location = new System.Drawing.Point(208, 308);
            this.txtWeeklyOffDay2.Size = new System.Drawing.Size(250, 24);
            this.txtWeeklyOffDay2.TabIndex = 22;
            System.Windows.Forms.Label lblCaption20 = new RenneLia.CustomControls.NormalLabel();
            lblCaption20.Location = new System.Drawing.Point(8, 311);
            lblCaption20.Size = new System.Drawing.Size(190, 20);
            lblCaption20.Text = "Weekly Off Day2";
            this.Controls.Add(lblCaption20);
            this.Controls.Add(this.txtWeeklyOffDay2);
            // 
            // listviewWeeklyOffDay
            // 
            this.listviewWeeklyOffDay.Name = "listviewWeeklyOffDay";
            this.listviewWeeklyOffDay.Visible = false;
            this.listviewWeeklyOffDay.Size = new System.Drawing.Size(400, 200);
            this.Controls.Add(this.listviewWeeklyOffDay);
            // 
            // hintLabel8
            // 
            this.hintLabel8.Name = "hintLabel8";
            this.hintLabel8.Visible = false;
            this.Controls.Add(this.hintLabel8);
            // 
            // txtAutoRoundOff
            // 
            this.txtAutoRoundOff.Name = "txtAutoRoundOff";
            this.txtAutoRoundOff.IsBooleanValue = true;
            this.txtAutoRoundOff.Location = new System.Drawing.Point(678, 308);
            this.txtAutoRoundOff.Size = new System.Drawing.Size(250, 24);
            this.txtAutoRoundOff.TabIndex = 23;
            System.Windows.Forms.Label lblCaption21 = new RenneLia.CustomControls.NormalLabel();
            lblCaption21.Location = new System.Drawing.Point(478, 311);
            lblCaption21.Size = new System.Drawing.Size(190, 20);
            lblCaption21.Text = "Auto Round Off";
            this.Controls.Add(lblCaption21);
            this.Controls.Add(this.txtAutoRoundOff);
            // 
            // txtFastProductSelection
            // 
            this.txtFastProductSelection.Name = "txtFastProductSelection";
            this.txtFastProductSelection.IsBooleanValue = true;
            this.txtFastProductSelection.Location = new System.Drawing.Point(208, 338);
            this.txtFastProductSelection.Size = new System.Drawing.Size(250, 24);
            this.txtFastProductSelection.TabIndex = 24;
            System.Windows.Forms.Label lblCaption22 = new RenneLia.CustomControls.NormalLabel();
            lblCaption22.Location = new System.Drawing.Point(8, 341);
            lblCaption22.Size = new System.Drawing.Size(190, 20);
            lblCaption22.Text = "Fast Product Selection";
            this.Controls.Add(lblCaption22);
            this.Controls.Add(this.txtFastProductSelection);
            // 
            // txtPrintBalanceOnInvoice
            // 
            this.txtPrintBalanceOnInvoice.Name = "txtPrintBalanceOnInvoice";
            this.txtPrintBalanceOnInvoice.IsBooleanValue = true;
            this.txtPrintBalanceOnInvoice.Location = new System.Drawing.Point(678, 338);
            this.txtPrintBalanceOnInvoice.Size = new System.Drawing.Size(250, 24);
            this.txtPrintBalanceOnInvoice.TabIndex = 25;
            System.Windows.Forms.Label lblCaption23 = new RenneLia.CustomControls.NormalLabel();
            lblCaption23.Location = new System.Drawing.Point(478, 341);
            lblCaption23.Size = new System.Drawing.Size(190, 20);
            lblCaption23.Text = "Print Balance On Invoice";
            this.Controls.Add(lblCaption23);
            this.Controls.Add(this.txtPrintBalanceOnInvoice);
            // 
            // hintLabel10
            // 
            this.hintLabel10.Name = "hintLabel10";
            this.hintLabel10.Visible = false;
            this.Controls.Add(this.hintLabel10);
            // 
            // hintLabel11
            // 
            this.hintLabel11.Name = "hintLabel11";
            this.hintLabel11.Visible = false;
            this.Controls.Add(this.hintLabel11);
            // 
            // hintLabel12
            // 
            this.hintLabel12.Name = "hintLabel12";
            this.hintLabel12.Visible = false;
            this.Controls.Add(this.hintLabel12);
            // 
            // backgroundWorker1
            // 
            // 
            // hintLabel13
            // 
            this.hintLabel13.Name = "hintLabel13";
            this.hintLabel13.Visible = false;
            this.Controls.Add(this.hintLabel13);
            // 
            // hintLabel14
            // 
            this.hintLabel14.Name = "hintLabel14";
            this.hintLabel14.Visible = false;
            this.Controls.Add(this.hintLabel14);
            // 
            // txtEnableChargePerQty
            // 
            this.txtEnableChargePerQty.Name = "txtEnableChargePerQty";
            this.txtEnableChargePerQty.IsBooleanValue = true;
            this.txtEnableChargePerQty.Location = new System.Drawing.Point(208, 368);
            this.txtEnableChargePerQty.Size = new System.Drawing.Size(250, 24);
            this.txtEnableChargePerQty.TabIndex = 26;
            System.Windows.Forms.Label lblCaption24 = new RenneLia.CustomControls.NormalLabel();
            lblCaption24.Location = new System.Drawing.Point(8, 371);
            lblCaption24.Size = new System.Drawing.Size(190, 20);
            lblCaption24.Text = "Enable Charge Per Qty";
            this.Controls.Add(lblCaption24);
            this.Controls.Add(this.txtEnableChargePerQty);
            // 
            // txtChargePerQtyAccount
            // 
            this.txtChargePerQtyAccount.Name = "txtChargePerQtyAccount";
            this.txtChargePerQtyAccount.Location = new System.Drawing.Point(678, 368);
            this.txtChargePerQtyAccount.Size = new System.Drawing.Size(250, 24);
            this.txtChargePerQtyAccount.TabIndex = 27;
            System.Windows.Forms.Label lblCaption25 = new RenneLia.CustomControls.NormalLabel();
            lblCaption25.Location = new System.Drawing.Point(478, 371);
            lblCaption25.Size = new System.Drawing.Size(190, 20);
            lblCaption25.Text = "Charge Per Qty Account";
            this.Controls.Add(lblCaption25);
            this.Controls.Add(this.txtChargePerQtyAccount);
            // 
            // hintLabel15
            // 
            this.hintLabel15.Name = "hintLabel15";
            this.hintLabel15.Visible = false;
            this.Controls.Add(this.hintLabel15);
            // 
            // txtEnableFixedCharge
            // 
            this.txtEnableFixedCharge.Name = "txtEnableFixedCharge";
            this.txtEnableFixedCharge.IsBooleanValue = true;
            this.txtEnableFixedCharge.Location = new System.Drawing.Point(208, 398);
            this.txtEnableFixedCharge.Size = new System.Drawing.Size(250, 24);
            this.txtEnableFixedCharge.TabIndex = 28;
            System.Windows.Forms.Label lblCaption26 = new RenneLia.CustomControls.NormalLabel();
            lblCaption26.Location = new System.Drawing.Point(8, 401);
            lblCaption26.Size = new System.Drawing.Size(190, 20);
            lblCaption26.Text = "Enable Fixed Charge";
            this.Controls.Add(lblCaption26);
            this.Controls.Add(this.txtEnableFixedCharge);
            // 
            // txtFixChargeAccount
            // 
            this.txtFixChargeAccount.Name = "txtFixChargeAccount";
            this.txtFixChargeAccount.Location = new System.Drawing.Point(678, 398);
            this.txtFixChargeAccount.Size = new System.Drawing.Size(250, 24);
            this.txtFixChargeAccount.TabIndex = 29;
            System.Windows.Forms.Label lblCaption27 = new RenneLia.CustomControls.NormalLabel();
            lblCaption27.Location = new System.Drawing.Point(478, 401);
            lblCaption27.Size = new System.Drawing.Size(190, 20);
            lblCaption27.Text = "Fix Charge Account";
            this.Controls.Add(lblCaption27);
            this.Controls.Add(this.txtFixChargeAccount);
            // 
            // listViewChargePerQtyAccount
            // 
            this.listViewChargePerQtyAccount.Name = "listViewChargePerQtyAccount";
            this.listViewChargePerQtyAccount.Visible = false;
            this.listViewChargePerQtyAccount.Size = new System.Drawing.Size(400, 200);
            this.Controls.Add(this.listViewChargePerQtyAccount);
            // 
            // listViewFixChargeAccount
            // 
            this.listViewFixChargeAccount.Name = "listViewFixChargeAccount";
            this.listViewFixChargeAccount.Visible = false;
            this.listViewFixChargeAccount.Size = new System.Drawing.Size(400, 200);
            this.Controls.Add(this.listViewFixChargeAccount);
            // 
            // txtDiscount2AsAmount
            // 
            this.txtDiscount2AsAmount.Name = "txtDiscount2AsAmount";
            this.txtDiscount2AsAmount.IsBooleanValue = true;
            this.txtDiscount2AsAmount.Location = new System.Drawing.Point(208, 428);
            this.txtDiscount2AsAmount.Size = new System.Drawing.Size(250, 24);
            this.txtDiscount2AsAmount.TabIndex = 30;
            System.Windows.Forms.Label lblCaption28 = new RenneLia.CustomControls.NormalLabel();
            lblCaption28.Location = new System.Drawing.Point(8, 431);
            lblCaption28.Size = new System.Drawing.Size(190, 20);
            lblCaption28.Text = "Discount2 As Amount";
            this.Controls.Add(lblCaption28);
            this.Controls.Add(this.txtDiscount2AsAmount);
            // 
            // hintLabel16
            // 
            this.hintLabel16.Name = "hintLabel16";
            this.hintLabel16.Visible = false;
            this.Controls.Add(this.hintLabel16);
            // 
            // hintLabel17
            // 
            this.hintLabel17.Name = "hintLabel17";
            this.hintLabel17.Visible = false;
            this.Controls.Add(this.hintLabel17);
            // 
            // txtAllowTaxRoundOff
            // 
            this.txtAllowTaxRoundOff.Name = "txtAllowTaxRoundOff";
            this.txtAllowTaxRoundOff.IsBooleanValue = true;
            this.txtAllowTaxRoundOff.Location = new System.Drawing.Point(678, 428);
            this.txtAllowTaxRoundOff.Size = new System.Drawing.Size(250, 24);
            this.txtAllowTaxRoundOff.TabIndex = 31;
            System.Windows.Forms.Label lblCaption29 = new RenneLia.CustomControls.NormalLabel();
            lblCaption29.Location = new System.Drawing.Point(478, 431);
            lblCaption29.Size = new System.Drawing.Size(190, 20);
            lblCaption29.Text = "Allow Tax Round Off";
            this.Controls.Add(lblCaption29);
            this.Controls.Add(this.txtAllowTaxRoundOff);
            // 
            // hintLabel18
            // 
            this.hintLabel18.Name = "hintLabel18";
            this.hintLabel18.Visible = false;
            this.Controls.Add(this.hintLabel18);
            // 
            // hintLabel19
            // 
            this.hintLabel19.Name = "hintLabel19";
            this.hintLabel19.Visible = false;
            this.Controls.Add(this.hintLabel19);
            // 
            // hintLabel20
            // 
            this.hintLabel20.Name = "hintLabel20";
            this.hintLabel20.Visible = false;
            this.Controls.Add(this.hintLabel20);
            // 
            // hintLabel21
            // 
            this.hintLabel21.Name = "hintLabel21";
            this.hintLabel21.Visible = false;
            this.Controls.Add(this.hintLabel21);
            // 
            // txtDiscTaxOnTotalBill
            // 
            this.txtDiscTaxOnTotalBill.Name = "txtDiscTaxOnTotalBill";
            this.txtDiscTaxOnTotalBill.IsBooleanValue = true;
            this.txtDiscTaxOnTotalBill.Location = new System.Drawing.Point(208, 458);
            this.txtDiscTaxOnTotalBill.Size = new System.Drawing.Size(250, 24);
            this.txtDiscTaxOnTotalBill.TabIndex = 32;
            System.Windows.Forms.Label lblCaption30 = new RenneLia.CustomControls.NormalLabel();
            lblCaption30.Location = new System.Drawing.Point(8, 461);
            lblCaption30.Size = new System.Drawing.Size(190, 20);
            lblCaption30.Text = "Disc Tax On Total Bill";
            this.Controls.Add(lblCaption30);
            this.Controls.Add(this.txtDiscTaxOnTotalBill);
            // 
            // hintLabel22
            // 
            this.hintLabel22.Name = "hintLabel22";
            this.hintLabel22.Visible = false;
            this.Controls.Add(this.hintLabel22);
            // 
            // txtShowRefNumber
            // 
            this.txtShowRefNumber.Name = "txtShowRefNumber";
            this.txtShowRefNumber.IsBooleanValue = true;
            this.txtShowRefNumber.Location = new System.Drawing.Point(678, 458);
            this.txtShowRefNumber.Size = new System.Drawing.Size(250, 24);
            this.txtShowRefNumber.TabIndex = 33;
            System.Windows.Forms.Label lblCaption31 = new RenneLia.CustomControls.NormalLabel();
            lblCaption31.Location = new System.Drawing.Point(478, 461);
            lblCaption31.Size = new System.Drawing.Size(190, 20);
            lblCaption31.Text = "Show Ref Number";
            this.Controls.Add(lblCaption31);
            this.Controls.Add(this.txtShowRefNumber);
            // 
            // txtRefNumberCaption
            // 
            this.txtRefNumberCaption.Name = "txtRefNumberCaption";
            this.txtRefNumberCaption.Location = new System.Drawing.Point(208, 488);
            this.txtRefNumberCaption.Size = new System.Drawing.Size(250, 24);
            this.txtRefNumberCaption.TabIndex = 34;
            System.Windows.Forms.Label lblCaption32 = new RenneLia.CustomControls.NormalLabel();
            lblCaption32.Location = new System.Drawing.Point(8, 491);
            lblCaption32.Size = new System.Drawing.Size(190, 20);
            lblCaption32.Text = "Ref Number Caption";
            this.Controls.Add(lblCaption32);
            this.Controls.Add(this.txtRefNumberCaption);
            // 
            // txtPrintRefNumber
            // 
            this.txtPrintRefNumber.Name = "txtPrintRefNumber";
            this.txtPrintRefNumber.IsBooleanValue = true;
            this.txtPrintRefNumber.Location = new System.Drawing.Point(678, 488);
            this.txtPrintRefNumber.Size = new System.Drawing.Size(250, 24);
            this.txtPrintRefNumber.TabIndex = 35;
            System.Windows.Forms.Label lblCaption33 = new RenneLia.CustomControls.NormalLabel();
            lblCaption33.Location = new System.Drawing.Point(478, 491);
            lblCaption33.Size = new System.Drawing.Size(190, 20);
            lblCaption33.Text = "Print Ref Number";
            this.Controls.Add(lblCaption33);
            this.Controls.Add(this.txtPrintRefNumber);
            // 
            // hintLabel23
            // 
            this.hintLabel23.Name = "hintLabel23";
            this.hintLabel23.Visible = false;
            this.Controls.Add(this.hintLabel23);
            // 
            // hintLabel24
            // 
            this.hintLabel24.Name = "hintLabel24";
            this.hintLabel24.Visible = false;
            this.Controls.Add(this.hintLabel24);
            // 
            // txtReplacement
            // 
            this.txtReplacement.Name = "txtReplacement";
            this.txtReplacement.Location = new System.Drawing.Point(208, 518);
            this.txtReplacement.Size = new System.Drawing.Size(250, 24);
            this.txtReplacement.TabIndex = 36;
            System.Windows.Forms.Label lblCaption34 = new RenneLia.CustomControls.NormalLabel();
            lblCaption34.Location = new System.Drawing.Point(8, 521);
            lblCaption34.Size = new System.Drawing.Size(190, 20);
            lblCaption34.Text = "Replacement";
            this.Controls.Add(lblCaption34);
            this.Controls.Add(this.txtReplacement);
            this.saveButton1.Click += new System.EventHandler(this.saveButton1_Click);
            this.closeButton1.Click += new System.EventHandler(this.closeButton1_Click);
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            this.Load += new System.EventHandler(this.ctlSalesConfig_Load);
            // 
            // ctlSalesConfig
            // 
            this.AutoScroll = true;
            this.Name = "ctlSalesConfig";
            this.Size = new System.Drawing.Size(960, 600);
            this.ResumeLayout(false);
        }
    }
}
