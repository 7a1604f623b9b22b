namespace RenneLia.InventoryForms
{
    partial class frmStockJournal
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStockJournal));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbNewEntry = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbProduct = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnPrintBarCode = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbConfigPrint = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.tsbBOMMaster = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.normalPanelFooter.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 474);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1228, 34);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(801, 0);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 40);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1228, 434);
            this.pnlMain.TabIndex = 34;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNewEntry,
            this.toolStripSeparator1,
            this.toolStripSeparator2,
            this.tsbBOMMaster,
            this.toolStripSeparator5,
            this.tsbProduct,
            this.toolStripSeparator3,
            this.btnPrintBarCode,
            this.toolStripSeparator4,
            this.tsbConfigPrint});
            this.toolStrip1.Location = new System.Drawing.Point(18, 2);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(493, 25);
            this.toolStrip1.TabIndex = 34;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbNewEntry
            // 
            this.tsbNewEntry.AutoToolTip = false;
            this.tsbNewEntry.BackColor = System.Drawing.SystemColors.Info;
            this.tsbNewEntry.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbNewEntry.Image = ((System.Drawing.Image)(resources.GetObject("tsbNewEntry.Image")));
            this.tsbNewEntry.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNewEntry.Name = "tsbNewEntry";
            this.tsbNewEntry.Size = new System.Drawing.Size(65, 22);
            this.tsbNewEntry.Text = "&New Entry";
            this.tsbNewEntry.Click += new System.EventHandler(this.tsbNewEntry_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbProduct
            // 
            this.tsbProduct.AutoToolTip = false;
            this.tsbProduct.BackColor = System.Drawing.SystemColors.Info;
            this.tsbProduct.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbProduct.Image = ((System.Drawing.Image)(resources.GetObject("tsbProduct.Image")));
            this.tsbProduct.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbProduct.Name = "tsbProduct";
            this.tsbProduct.Size = new System.Drawing.Size(99, 22);
            this.tsbProduct.Text = "&Manage Product";
            this.tsbProduct.Click += new System.EventHandler(this.tsbProduct_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // btnPrintBarCode
            // 
            this.btnPrintBarCode.AutoToolTip = false;
            this.btnPrintBarCode.BackColor = System.Drawing.SystemColors.Info;
            this.btnPrintBarCode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnPrintBarCode.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintBarCode.Image")));
            this.btnPrintBarCode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrintBarCode.Name = "btnPrintBarCode";
            this.btnPrintBarCode.Size = new System.Drawing.Size(87, 22);
            this.btnPrintBarCode.Text = "Print Bar Code";
            this.btnPrintBarCode.Click += new System.EventHandler(this.btnPrintBarCode_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbConfigPrint
            // 
            this.tsbConfigPrint.AutoToolTip = false;
            this.tsbConfigPrint.BackColor = System.Drawing.SystemColors.Info;
            this.tsbConfigPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbConfigPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbConfigPrint.Image")));
            this.tsbConfigPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbConfigPrint.Name = "tsbConfigPrint";
            this.tsbConfigPrint.Size = new System.Drawing.Size(92, 22);
            this.tsbConfigPrint.Text = "Configure Print";
            this.tsbConfigPrint.Click += new System.EventHandler(this.tsbConfigPrint_Click);
            // 
            // tsbBOMMaster
            // 
            this.tsbBOMMaster.AutoToolTip = false;
            this.tsbBOMMaster.BackColor = System.Drawing.SystemColors.Info;
            this.tsbBOMMaster.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBOMMaster.Image = ((System.Drawing.Image)(resources.GetObject("tsbBOMMaster.Image")));
            this.tsbBOMMaster.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBOMMaster.Name = "tsbBOMMaster";
            this.tsbBOMMaster.Size = new System.Drawing.Size(77, 22);
            this.tsbBOMMaster.Text = "&BOM Master";
            this.tsbBOMMaster.Click += new System.EventHandler(this.tsbBOMMaster_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // frmStockJournal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1228, 508);
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmStockJournal";
            this.Text = "Stock Journal";
            this.Title = "Stock Journal";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmStockJournal_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmStockJournal_KeyDown);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbNewEntry;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbProduct;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton btnPrintBarCode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbConfigPrint;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbBOMMaster;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    }
}
