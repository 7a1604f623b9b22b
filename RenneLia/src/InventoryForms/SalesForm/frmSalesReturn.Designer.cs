namespace RenneLia.InventoryForms.SalesForms
{
    partial class frmSalesReturn
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private RenneLia.CustomControls.NormalPanel pnlMain;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbNewSalesReturn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbProduct;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbSundryDebtors;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbConfigure;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton cbtnConfigPrint;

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
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbNewSalesReturn = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbProduct = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSundryDebtors = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbConfigure = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cbtnConfigPrint = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 55);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1246, 395);
            this.pnlMain.TabIndex = 34;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNewSalesReturn,
            this.toolStripSeparator1,
            this.tsbProduct,
            this.toolStripSeparator2,
            this.tsbSundryDebtors,
            this.toolStripSeparator3,
            this.tsbConfigure,
            this.toolStripSeparator4,
            this.cbtnConfigPrint});
            this.toolStrip1.Location = new System.Drawing.Point(22, 4);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(450, 25);
            this.toolStrip1.TabIndex = 34;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbNewSalesReturn
            // 
            this.tsbNewSalesReturn.AutoToolTip = false;
            this.tsbNewSalesReturn.BackColor = System.Drawing.SystemColors.Info;
            this.tsbNewSalesReturn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbNewSalesReturn.Name = "tsbNewSalesReturn";
            this.tsbNewSalesReturn.Size = new System.Drawing.Size(65, 22);
            this.tsbNewSalesReturn.Text = "&New Entry";
            this.tsbNewSalesReturn.Click += new System.EventHandler(this.tsbNewSalesReturn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbProduct
            // 
            this.tsbProduct.AutoToolTip = false;
            this.tsbProduct.BackColor = System.Drawing.SystemColors.Info;
            this.tsbProduct.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbProduct.Name = "tsbProduct";
            this.tsbProduct.Size = new System.Drawing.Size(53, 22);
            this.tsbProduct.Text = "&Product";
            this.tsbProduct.Click += new System.EventHandler(this.tsbProduct_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbSundryDebtors
            // 
            this.tsbSundryDebtors.AutoToolTip = false;
            this.tsbSundryDebtors.BackColor = System.Drawing.SystemColors.Info;
            this.tsbSundryDebtors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSundryDebtors.Name = "tsbSundryDebtors";
            this.tsbSundryDebtors.Size = new System.Drawing.Size(99, 22);
            this.tsbSundryDebtors.Text = "S&undry Debtors";
            this.tsbSundryDebtors.Click += new System.EventHandler(this.tsbSundryDebtors_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbConfigure
            // 
            this.tsbConfigure.AutoToolTip = false;
            this.tsbConfigure.BackColor = System.Drawing.SystemColors.Info;
            this.tsbConfigure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbConfigure.Name = "tsbConfigure";
            this.tsbConfigure.Size = new System.Drawing.Size(64, 22);
            this.tsbConfigure.Text = "Configure";
            this.tsbConfigure.Click += new System.EventHandler(this.tsbConfigure_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // cbtnConfigPrint
            // 
            this.cbtnConfigPrint.AutoToolTip = false;
            this.cbtnConfigPrint.BackColor = System.Drawing.SystemColors.Info;
            this.cbtnConfigPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cbtnConfigPrint.Name = "cbtnConfigPrint";
            this.cbtnConfigPrint.Size = new System.Drawing.Size(92, 22);
            this.cbtnConfigPrint.Text = "Configure Print";
            this.cbtnConfigPrint.Click += new System.EventHandler(this.cbtnConfigPrint_Click);
            // 
            // frmSalesReturn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1246, 484);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmSalesReturn";
            this.Text = "Sales Return";
            this.Title = "Sales Return";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSalesReturn_FormClosed);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
