namespace InventoryControls.MasterControls
{
    partial class ctlProductAlias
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
            this.txtAlias = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblAlias = new RenneLia.CustomControls.NormalLabel();
            this.lvAlias = new RenneLia.CustomControls.GistListView();
            this.collvAlias0 = new System.Windows.Forms.ColumnHeader();
            this.btnDone = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(360, 24);
            this.lblTitle.Text = "Product Alias (Enter adds, Del removes)";
            // 
            // txtAlias
            // 
            this.lblAlias.Location = new System.Drawing.Point(8, 35);
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.Size = new System.Drawing.Size(120, 20);
            this.lblAlias.Text = "Alias";
            this.txtAlias.Location = new System.Drawing.Point(130, 32);
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.Size = new System.Drawing.Size(220, 24);
            this.txtAlias.TabIndex = 0;
            this.txtAlias.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAlias_KeyDown);
            // 
            // lvAlias
            // 
            this.lvAlias.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.collvAlias0});
            this.lvAlias.Location = new System.Drawing.Point(8, 62);
            this.lvAlias.Name = "lvAlias";
            this.lvAlias.Size = new System.Drawing.Size(344, 200);
            this.lvAlias.TabIndex = 1;
            this.lvAlias.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvAlias_KeyDown);
            this.collvAlias0.Text = "Alias";
            this.collvAlias0.Width = 320;
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(150, 272);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(90, 28);
            this.btnDone.TabIndex = 2;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(250, 272);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlProductAlias
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblAlias);
            this.Controls.Add(this.txtAlias);
            this.Controls.Add(this.lvAlias);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.btnClose);
            this.Name = "ctlProductAlias";
            this.Size = new System.Drawing.Size(360, 308);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.ctlGistTextBox txtAlias;
        private RenneLia.CustomControls.NormalLabel lblAlias;
        private RenneLia.CustomControls.GistListView lvAlias;
        private System.Windows.Forms.ColumnHeader collvAlias0;
        private RenneLia.CustomControls.SaveButton btnDone;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
