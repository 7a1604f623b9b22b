namespace RenneLia.Forms.InventoryForms.MasterForms
{
    partial class frmBOMMaster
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBOMMaster));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbNewBOM = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbProduct = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbStockJournal = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbProductStock = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 478);
            this.normalPanelFooter.Size = new System.Drawing.Size(1094, 32);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(667, 0);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 40);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1094, 438);
            this.pnlMain.TabIndex = 33;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNewBOM,
            this.toolStripSeparator1,
            this.toolStripSeparator2,
            this.tsbProduct,
            this.toolStripSeparator3,
            this.tsbStockJournal,
            this.toolStripSeparator6,
            this.tsbProductStock});
            this.toolStrip1.Location = new System.Drawing.Point(20, 2);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(367, 25);
            this.toolStrip1.TabIndex = 34;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbNewBOM
            // 
            this.tsbNewBOM.AutoToolTip = false;
            this.tsbNewBOM.BackColor = System.Drawing.SystemColors.Info;
            this.tsbNewBOM.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbNewBOM.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsbNewBOM.Image = ((System.Drawing.Image)(resources.GetObject("tsbNewBOM.Image")));
            this.tsbNewBOM.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNewBOM.Name = "tsbNewBOM";
            this.tsbNewBOM.Size = new System.Drawing.Size(68, 22);
            this.tsbNewBOM.Text = "&New BOM";
            this.tsbNewBOM.Click += new System.EventHandler(this.tsbNewBOM_Click);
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
            this.tsbProduct.Size = new System.Drawing.Size(104, 22);
            this.tsbProduct.Text = "Manage Products";
            this.tsbProduct.Click += new System.EventHandler(this.tsbProduct_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbStockJournal
            // 
            this.tsbStockJournal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbStockJournal.Image = ((System.Drawing.Image)(resources.GetObject("tsbStockJournal.Image")));
            this.tsbStockJournal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbStockJournal.Name = "tsbStockJournal";
            this.tsbStockJournal.Size = new System.Drawing.Size(81, 22);
            this.tsbStockJournal.Text = "Stock Journal";
            this.tsbStockJournal.Click += new System.EventHandler(this.tsbStockJournal_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbProductStock
            // 
            this.tsbProductStock.AutoToolTip = false;
            this.tsbProductStock.BackColor = System.Drawing.SystemColors.Info;
            this.tsbProductStock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbProductStock.Image = ((System.Drawing.Image)(resources.GetObject("tsbProductStock.Image")));
            this.tsbProductStock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbProductStock.Name = "tsbProductStock";
            this.tsbProductStock.Size = new System.Drawing.Size(78, 22);
            this.tsbProductStock.Text = "&Stock Report";
            this.tsbProductStock.Click += new System.EventHandler(this.tsbProductStock_Click);
            // 
            // frmBOMMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1094, 510);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmBOMMaster";
            this.Text = "BOM Master";
            this.Title = "BOM Master";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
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
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbNewBOM;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbProduct;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbProductStock;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton tsbStockJournal;
    }
}
