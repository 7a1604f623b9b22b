namespace RenneLia.InventoryForms
{
    partial class frmProduct
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProduct));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.customToolStripButton1 = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBatch = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSerial = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbProductLedger = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbMergeProducts = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbMultiProductUpdate = new System.Windows.Forms.ToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 958);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.normalPanelFooter.Size = new System.Drawing.Size(1882, 48);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(1255, 0);
            this.lblHelp.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            // 
            // pnlMain
            // 
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 78);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1882, 880);
            this.pnlMain.TabIndex = 34;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customToolStripButton1,
            this.toolStripSeparator1,
            this.toolStripSeparator2,
            this.tsbBatch,
            this.toolStripSeparator3,
            this.tsbSerial,
            this.toolStripSeparator5,
            this.toolStripSeparator4,
            this.tsbProductLedger,
            this.toolStripSeparator6,
            this.tsbMergeProducts,
            this.toolStripSeparator7,
            this.tsbMultiProductUpdate});
            this.toolStrip1.Location = new System.Drawing.Point(27, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStrip1.Size = new System.Drawing.Size(1050, 34);
            this.toolStrip1.TabIndex = 33;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // customToolStripButton1
            // 
            this.customToolStripButton1.AutoToolTip = false;
            this.customToolStripButton1.BackColor = System.Drawing.SystemColors.Info;
            this.customToolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.customToolStripButton1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.customToolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("customToolStripButton1.Image")));
            this.customToolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.customToolStripButton1.Name = "customToolStripButton1";
            this.customToolStripButton1.Size = new System.Drawing.Size(126, 29);
            this.customToolStripButton1.Text = "&New Product";
            this.customToolStripButton1.Click += new System.EventHandler(this.customToolStripButton1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 34);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 34);
            // 
            // tsbBatch
            // 
            this.tsbBatch.AutoToolTip = false;
            this.tsbBatch.BackColor = System.Drawing.SystemColors.Info;
            this.tsbBatch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBatch.Image = ((System.Drawing.Image)(resources.GetObject("tsbBatch.Image")));
            this.tsbBatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBatch.Name = "tsbBatch";
            this.tsbBatch.Size = new System.Drawing.Size(195, 29);
            this.tsbBatch.Text = "Manage Product Batch";
            this.tsbBatch.Click += new System.EventHandler(this.tsbBatch_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 34);
            // 
            // tsbSerial
            // 
            this.tsbSerial.AutoToolTip = false;
            this.tsbSerial.BackColor = System.Drawing.SystemColors.Info;
            this.tsbSerial.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSerial.Image = ((System.Drawing.Image)(resources.GetObject("tsbSerial.Image")));
            this.tsbSerial.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSerial.Name = "tsbSerial";
            this.tsbSerial.Size = new System.Drawing.Size(205, 29);
            this.tsbSerial.Text = "Manage Serial Numbers";
            this.tsbSerial.Click += new System.EventHandler(this.tsbSerial_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 34);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 34);
            // 
            // tsbProductLedger
            // 
            this.tsbProductLedger.AutoToolTip = false;
            this.tsbProductLedger.BackColor = System.Drawing.SystemColors.Info;
            this.tsbProductLedger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbProductLedger.Image = ((System.Drawing.Image)(resources.GetObject("tsbProductLedger.Image")));
            this.tsbProductLedger.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbProductLedger.Name = "tsbProductLedger";
            this.tsbProductLedger.Size = new System.Drawing.Size(126, 29);
            this.tsbProductLedger.Text = "&Product Stock";
            this.tsbProductLedger.Click += new System.EventHandler(this.tsbProductStock_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 34);
            // 
            // tsbMergeProducts
            // 
            this.tsbMergeProducts.AutoToolTip = false;
            this.tsbMergeProducts.BackColor = System.Drawing.SystemColors.Info;
            this.tsbMergeProducts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMergeProducts.Image = ((System.Drawing.Image)(resources.GetObject("tsbMergeProducts.Image")));
            this.tsbMergeProducts.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMergeProducts.Name = "tsbMergeProducts";
            this.tsbMergeProducts.Size = new System.Drawing.Size(142, 29);
            this.tsbMergeProducts.Text = "Merge Products";
            this.tsbMergeProducts.Click += new System.EventHandler(this.tsbMergeProducts_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 34);
            // 
            // tsbMultiProductUpdate
            // 
            this.tsbMultiProductUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMultiProductUpdate.Image = ((System.Drawing.Image)(resources.GetObject("tsbMultiProductUpdate.Image")));
            this.tsbMultiProductUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMultiProductUpdate.Name = "tsbMultiProductUpdate";
            this.tsbMultiProductUpdate.Size = new System.Drawing.Size(195, 29);
            this.tsbMultiProductUpdate.Text = "Price Update (Multiple)";
            this.tsbMultiProductUpdate.Click += new System.EventHandler(this.tsbMultiProductUpdate_Click);
            // 
            // frmProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1882, 1006);
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.Name = "frmProduct";
            this.Text = "Product";
            this.Title = "Product/SKU";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProduct_FormClosed);
            this.Load += new System.EventHandler(this.frmProduct_Load);
            this.Enter += new System.EventHandler(this.frmProduct_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmProduct_KeyDown);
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
        private RenneLia.CoreControls.UserControls.CustomToolStripButton customToolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbProductLedger;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbBatch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbSerial;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbMergeProducts;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton tsbMultiProductUpdate;
    }
}
