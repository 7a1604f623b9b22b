namespace InventoryControls.SchemeControls
{
    partial class ctlSchemeSelection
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
            this.lvSchemes = new RenneLia.CustomControls.GistListView();
            this.colSchemeName = new System.Windows.Forms.ColumnHeader();
            this.colSchemeType = new System.Windows.Forms.ColumnHeader();
            this.colStartDate = new System.Windows.Forms.ColumnHeader();
            this.colEndDate = new System.Windows.Forms.ColumnHeader();
            this.btnNoScheme = new RenneLia.CustomControls.NormalButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(700, 24);
            this.lblTitle.Text = "Select Scheme";
            // 
            // lvSchemes
            // 
            this.lvSchemes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSchemeName,
            this.colSchemeType,
            this.colStartDate,
            this.colEndDate});
            this.lvSchemes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSchemes.Name = "lvSchemes";
            this.lvSchemes.TabIndex = 0;
            this.lvSchemes.DoubleClick += new System.EventHandler(this.lvSchemes_DoubleClick);
            this.lvSchemes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvSchemes_KeyDown);
            this.colSchemeName.Text = "Scheme";
            this.colSchemeName.Width = 300;
            this.colSchemeType.Text = "Type";
            this.colSchemeType.Width = 150;
            this.colStartDate.Text = "From";
            this.colStartDate.Width = 110;
            this.colEndDate.Text = "To";
            this.colEndDate.Width = 110;
            // 
            // btnNoScheme
            // 
            this.btnNoScheme.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnNoScheme.Name = "btnNoScheme";
            this.btnNoScheme.Size = new System.Drawing.Size(700, 28);
            this.btnNoScheme.TabIndex = 1;
            this.btnNoScheme.Text = "No Scheme (Esc)";
            this.btnNoScheme.Click += new System.EventHandler(this.btnNoScheme_Click);
            // 
            // ctlSchemeSelection
            // 
            this.Controls.Add(this.lvSchemes);
            this.Controls.Add(this.btnNoScheme);
            this.Controls.Add(this.lblTitle);
            this.Name = "ctlSchemeSelection";
            this.Size = new System.Drawing.Size(700, 500);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.GistListView lvSchemes;
        private System.Windows.Forms.ColumnHeader colSchemeName;
        private System.Windows.Forms.ColumnHeader colSchemeType;
        private System.Windows.Forms.ColumnHeader colStartDate;
        private System.Windows.Forms.ColumnHeader colEndDate;
        private RenneLia.CustomControls.NormalButton btnNoScheme;
    }
}
