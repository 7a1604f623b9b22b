namespace InventoryControls.StockVoucherControls
{
    partial class ctlStkJournalTemplate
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
            this.lvTemplates = new RenneLia.CustomControls.GistListView();
            this.collvTemplates0 = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(400, 24);
            this.lblTitle.Text = "Stock Journal Templates";
            // 
            // lvTemplates
            // 
            this.lvTemplates.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.collvTemplates0});
            this.lvTemplates.Location = new System.Drawing.Point(8, 32);
            this.lvTemplates.Name = "lvTemplates";
            this.lvTemplates.Size = new System.Drawing.Size(384, 260);
            this.lvTemplates.TabIndex = 0;
            this.lvTemplates.DoubleClick += new System.EventHandler(this.lvTemplates_DoubleClick);
            this.lvTemplates.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvTemplates_KeyDown);
            this.collvTemplates0.Text = "Template";
            this.collvTemplates0.Width = 360;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(290, 302);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlStkJournalTemplate
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lvTemplates);
            this.Controls.Add(this.btnClose);
            this.Name = "ctlStkJournalTemplate";
            this.Size = new System.Drawing.Size(400, 338);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.GistListView lvTemplates;
        private System.Windows.Forms.ColumnHeader collvTemplates0;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
