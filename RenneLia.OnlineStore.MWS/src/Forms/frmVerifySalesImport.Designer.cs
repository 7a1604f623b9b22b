namespace RenneLia.OnlineStore.MWS.Forms
{
    partial class frmVerifySalesImport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridViewCustomer = new System.Windows.Forms.DataGridView();
            this.dataGridViewSalesItem = new System.Windows.Forms.DataGridView();
            this.dataGridViewSales = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.progressBarSalesReturn = new System.Windows.Forms.ProgressBar();
            this.lblSalesReturnRecordCount = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxFBAGodown = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxFBAVoucherType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxReturnVoucherType = new System.Windows.Forms.ComboBox();
            this.progressBarSales = new System.Windows.Forms.ProgressBar();
            this.lblSalesRecordCount = new System.Windows.Forms.Label();
            this.btnStartImport = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxProductGroup = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxEasyShipGodown = new System.Windows.Forms.ComboBox();
            this.comboBoxSelfEasyShipVoucherType = new System.Windows.Forms.ComboBox();
            this.backgroundWorkerVerifyExisting = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerImport = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerSalesReturn = new System.ComponentModel.BackgroundWorker();
            this.pnlMain.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSalesItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSales)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(135, 18);
            this.lblTitle.Text = "Verify and Import";
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.panel1);
            this.pnlMain.Size = new System.Drawing.Size(1042, 421);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGridViewCustomer);
            this.panel1.Controls.Add(this.dataGridViewSalesItem);
            this.panel1.Controls.Add(this.dataGridViewSales);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1042, 421);
            this.panel1.TabIndex = 0;
            // 
            // dataGridViewCustomer
            // 
            this.dataGridViewCustomer.AllowUserToAddRows = false;
            this.dataGridViewCustomer.AllowUserToDeleteRows = false;
            this.dataGridViewCustomer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCustomer.Location = new System.Drawing.Point(564, 266);
            this.dataGridViewCustomer.Name = "dataGridViewCustomer";
            this.dataGridViewCustomer.ReadOnly = true;
            this.dataGridViewCustomer.Size = new System.Drawing.Size(477, 155);
            this.dataGridViewCustomer.TabIndex = 8;
            // 
            // dataGridViewSalesItem
            // 
            this.dataGridViewSalesItem.AllowUserToAddRows = false;
            this.dataGridViewSalesItem.AllowUserToDeleteRows = false;
            this.dataGridViewSalesItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSalesItem.Location = new System.Drawing.Point(564, 111);
            this.dataGridViewSalesItem.Name = "dataGridViewSalesItem";
            this.dataGridViewSalesItem.ReadOnly = true;
            this.dataGridViewSalesItem.Size = new System.Drawing.Size(478, 155);
            this.dataGridViewSalesItem.TabIndex = 7;
            // 
            // dataGridViewSales
            // 
            this.dataGridViewSales.AllowUserToAddRows = false;
            this.dataGridViewSales.AllowUserToDeleteRows = false;
            this.dataGridViewSales.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSales.Dock = System.Windows.Forms.DockStyle.Left;
            this.dataGridViewSales.Location = new System.Drawing.Point(0, 111);
            this.dataGridViewSales.Name = "dataGridViewSales";
            this.dataGridViewSales.ReadOnly = true;
            this.dataGridViewSales.Size = new System.Drawing.Size(564, 310);
            this.dataGridViewSales.TabIndex = 6;
            this.dataGridViewSales.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSales_CellContentClick);
            this.dataGridViewSales.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSales_RowEnter);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.progressBarSalesReturn);
            this.panel2.Controls.Add(this.lblSalesReturnRecordCount);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.comboBoxFBAGodown);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.comboBoxFBAVoucherType);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.comboBoxReturnVoucherType);
            this.panel2.Controls.Add(this.progressBarSales);
            this.panel2.Controls.Add(this.lblSalesRecordCount);
            this.panel2.Controls.Add(this.btnStartImport);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.comboBoxProductGroup);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.comboBoxEasyShipGodown);
            this.panel2.Controls.Add(this.comboBoxSelfEasyShipVoucherType);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1042, 111);
            this.panel2.TabIndex = 0;
            // 
            // progressBarSalesReturn
            // 
            this.progressBarSalesReturn.Location = new System.Drawing.Point(460, 80);
            this.progressBarSalesReturn.Name = "progressBarSalesReturn";
            this.progressBarSalesReturn.Size = new System.Drawing.Size(193, 19);
            this.progressBarSalesReturn.TabIndex = 16;
            this.progressBarSalesReturn.Visible = false;
            // 
            // lblSalesReturnRecordCount
            // 
            this.lblSalesReturnRecordCount.AutoSize = true;
            this.lblSalesReturnRecordCount.Location = new System.Drawing.Point(320, 82);
            this.lblSalesReturnRecordCount.Name = "lblSalesReturnRecordCount";
            this.lblSalesReturnRecordCount.Size = new System.Drawing.Size(121, 13);
            this.lblSalesReturnRecordCount.TabIndex = 15;
            this.lblSalesReturnRecordCount.Text = "Total Return Records: 0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(319, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(98, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "Ecom Mkt Godown";
            // 
            // comboBoxFBAGodown
            // 
            this.comboBoxFBAGodown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFBAGodown.FormattingEnabled = true;
            this.comboBoxFBAGodown.Location = new System.Drawing.Point(460, 49);
            this.comboBoxFBAGodown.Name = "comboBoxFBAGodown";
            this.comboBoxFBAGodown.Size = new System.Drawing.Size(193, 21);
            this.comboBoxFBAGodown.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(319, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(125, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Voucher Type Ecom Mkt";
            // 
            // comboBoxFBAVoucherType
            // 
            this.comboBoxFBAVoucherType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFBAVoucherType.FormattingEnabled = true;
            this.comboBoxFBAVoucherType.Location = new System.Drawing.Point(460, 11);
            this.comboBoxFBAVoucherType.Name = "comboBoxFBAVoucherType";
            this.comboBoxFBAVoucherType.Size = new System.Drawing.Size(193, 21);
            this.comboBoxFBAVoucherType.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(675, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(109, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Return Voucher Type";
            // 
            // comboBoxReturnVoucherType
            // 
            this.comboBoxReturnVoucherType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReturnVoucherType.FormattingEnabled = true;
            this.comboBoxReturnVoucherType.Location = new System.Drawing.Point(820, 11);
            this.comboBoxReturnVoucherType.Name = "comboBoxReturnVoucherType";
            this.comboBoxReturnVoucherType.Size = new System.Drawing.Size(193, 21);
            this.comboBoxReturnVoucherType.TabIndex = 1;
            // 
            // progressBarSales
            // 
            this.progressBarSales.Location = new System.Drawing.Point(153, 80);
            this.progressBarSales.Name = "progressBarSales";
            this.progressBarSales.Size = new System.Drawing.Size(152, 19);
            this.progressBarSales.TabIndex = 8;
            this.progressBarSales.Visible = false;
            // 
            // lblSalesRecordCount
            // 
            this.lblSalesRecordCount.AutoSize = true;
            this.lblSalesRecordCount.Location = new System.Drawing.Point(3, 82);
            this.lblSalesRecordCount.Name = "lblSalesRecordCount";
            this.lblSalesRecordCount.Size = new System.Drawing.Size(115, 13);
            this.lblSalesRecordCount.TabIndex = 7;
            this.lblSalesRecordCount.Text = "Total Sales Records: 0";
            // 
            // btnStartImport
            // 
            this.btnStartImport.Enabled = false;
            this.btnStartImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartImport.Location = new System.Drawing.Point(907, 71);
            this.btnStartImport.Name = "btnStartImport";
            this.btnStartImport.Size = new System.Drawing.Size(106, 33);
            this.btnStartImport.TabIndex = 5;
            this.btnStartImport.Text = "Import Now";
            this.btnStartImport.UseVisualStyleBackColor = true;
            this.btnStartImport.Click += new System.EventHandler(this.btnStartImport_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(675, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Product Group";
            // 
            // comboBoxProductGroup
            // 
            this.comboBoxProductGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProductGroup.FormattingEnabled = true;
            this.comboBoxProductGroup.Location = new System.Drawing.Point(820, 44);
            this.comboBoxProductGroup.Name = "comboBoxProductGroup";
            this.comboBoxProductGroup.Size = new System.Drawing.Size(193, 21);
            this.comboBoxProductGroup.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Self Ship Godown";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Voucher Type Self Ship";
            // 
            // comboBoxEasyShipGodown
            // 
            this.comboBoxEasyShipGodown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEasyShipGodown.FormattingEnabled = true;
            this.comboBoxEasyShipGodown.Location = new System.Drawing.Point(153, 49);
            this.comboBoxEasyShipGodown.Name = "comboBoxEasyShipGodown";
            this.comboBoxEasyShipGodown.Size = new System.Drawing.Size(152, 21);
            this.comboBoxEasyShipGodown.TabIndex = 3;
            // 
            // comboBoxSelfEasyShipVoucherType
            // 
            this.comboBoxSelfEasyShipVoucherType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelfEasyShipVoucherType.FormattingEnabled = true;
            this.comboBoxSelfEasyShipVoucherType.Location = new System.Drawing.Point(153, 11);
            this.comboBoxSelfEasyShipVoucherType.Name = "comboBoxSelfEasyShipVoucherType";
            this.comboBoxSelfEasyShipVoucherType.Size = new System.Drawing.Size(152, 21);
            this.comboBoxSelfEasyShipVoucherType.TabIndex = 0;
            // 
            // backgroundWorkerVerifyExisting
            // 
            this.backgroundWorkerVerifyExisting.WorkerReportsProgress = true;
            this.backgroundWorkerVerifyExisting.WorkerSupportsCancellation = true;
            this.backgroundWorkerVerifyExisting.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerVerifyExisting_DoWork);
            this.backgroundWorkerVerifyExisting.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerVerifyExisting_ProgressChanged);
            this.backgroundWorkerVerifyExisting.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerVerifyExisting_RunWorkerCompleted);
            // 
            // backgroundWorkerImport
            // 
            this.backgroundWorkerImport.WorkerReportsProgress = true;
            this.backgroundWorkerImport.WorkerSupportsCancellation = true;
            this.backgroundWorkerImport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerImport_DoWork);
            this.backgroundWorkerImport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerImport_ProgressChanged);
            this.backgroundWorkerImport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerImport_RunWorkerCompleted);
            // 
            // backgroundWorkerSalesReturn
            // 
            this.backgroundWorkerSalesReturn.WorkerReportsProgress = true;
            this.backgroundWorkerSalesReturn.WorkerSupportsCancellation = true;
            this.backgroundWorkerSalesReturn.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerSalesReturn_DoWork);
            this.backgroundWorkerSalesReturn.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerSalesReturn_ProgressChanged);
            this.backgroundWorkerSalesReturn.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerSalesReturn_RunWorkerCompleted);
            // 
            // frmVerifySalesImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1042, 491);
            this.Name = "frmVerifySalesImport";
            this.Text = "Verify and Import";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmVerifySalesImport_FormClosed);
            this.Load += new System.EventHandler(this.frmVerifySalesImport_Load);
            this.pnlMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSalesItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSales)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox comboBoxSelfEasyShipVoucherType;
        private System.Windows.Forms.ComboBox comboBoxEasyShipGodown;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxProductGroup;
        private System.Windows.Forms.Button btnStartImport;
        private System.Windows.Forms.DataGridView dataGridViewSales;
        private System.Windows.Forms.DataGridView dataGridViewSalesItem;
        private System.Windows.Forms.Label lblSalesRecordCount;
        private System.Windows.Forms.ProgressBar progressBarSales;
        private System.ComponentModel.BackgroundWorker backgroundWorkerVerifyExisting;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxReturnVoucherType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxFBAVoucherType;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxFBAGodown;
        private System.Windows.Forms.DataGridView dataGridViewCustomer;
        private System.ComponentModel.BackgroundWorker backgroundWorkerImport;
        private System.ComponentModel.BackgroundWorker backgroundWorkerSalesReturn;
        private System.Windows.Forms.ProgressBar progressBarSalesReturn;
        private System.Windows.Forms.Label lblSalesReturnRecordCount;
    }
}
