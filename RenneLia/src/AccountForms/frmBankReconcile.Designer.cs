namespace RenneLia.AccountForms
{
    partial class frmBankReconcile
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBankReconcile));
            this.panelMain = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new RenneLia.CoreControls.UserControls.CustomToolStrip();
            this.tsbInventoryTaxReconcile = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 617);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 37);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(827, 0);
            // 
            // panelMain
            // 
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 55);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1255, 562);
            this.panelMain.TabIndex = 34;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Info;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbInventoryTaxReconcile});
            this.toolStrip1.Location = new System.Drawing.Point(21, 2);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(178, 25);
            this.toolStrip1.TabIndex = 33;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbInventoryTaxReconcile
            // 
            this.tsbInventoryTaxReconcile.AutoToolTip = false;
            this.tsbInventoryTaxReconcile.BackColor = System.Drawing.SystemColors.Info;
            this.tsbInventoryTaxReconcile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbInventoryTaxReconcile.Image = ((System.Drawing.Image)(resources.GetObject("tsbInventoryTaxReconcile.Image")));
            this.tsbInventoryTaxReconcile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInventoryTaxReconcile.Name = "tsbInventoryTaxReconcile";
            this.tsbInventoryTaxReconcile.Size = new System.Drawing.Size(135, 22);
            this.tsbInventoryTaxReconcile.Text = "Inventory Tax Reconcile";
            this.tsbInventoryTaxReconcile.Click += new System.EventHandler(this.tsbInventoryTaxReconcile_Click);
            // 
            // frmBankReconcile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Controls.Add(this.panelMain);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmBankReconcile";
            this.Text = "Reconcile Bank Entries";
            this.Title = "Reconcile Bank Entries";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBankReconcile_FormClosed);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.panelMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel panelMain;
        private RenneLia.CoreControls.UserControls.CustomToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbInventoryTaxReconcile;


    }
}
