namespace RenneLia.CompanyDialogs
{
    partial class frmListBusiness
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.lblTitle = new RenneLia.CustomControls.BoldLabel();
            this.listViewBusiness = new System.Windows.Forms.ListView();
            this.colBusinessName = new System.Windows.Forms.ColumnHeader();
            this.colCreatedOn = new System.Windows.Forms.ColumnHeader();
            this.normalPanelFooter = new RenneLia.CustomControls.NormalPanel();
            this.btnSelect = new RenneLia.CustomControls.NormalButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.normalPanelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(800, 30);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Select Business";
            // 
            // listViewBusiness
            // 
            this.listViewBusiness.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBusinessName,
            this.colCreatedOn});
            this.listViewBusiness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewBusiness.FullRowSelect = true;
            this.listViewBusiness.HideSelection = false;
            this.listViewBusiness.Location = new System.Drawing.Point(0, 30);
            this.listViewBusiness.MultiSelect = false;
            this.listViewBusiness.Name = "listViewBusiness";
            this.listViewBusiness.Size = new System.Drawing.Size(800, 520);
            this.listViewBusiness.TabIndex = 1;
            this.listViewBusiness.UseCompatibleStateImageBehavior = false;
            this.listViewBusiness.View = System.Windows.Forms.View.Details;
            this.listViewBusiness.DoubleClick += new System.EventHandler(this.listViewBusiness_DoubleClick);
            this.listViewBusiness.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewBusiness_KeyDown);
            // 
            // colBusinessName
            // 
            this.colBusinessName.Text = "Business Name";
            this.colBusinessName.Width = 500;
            // 
            // colCreatedOn
            // 
            this.colCreatedOn.Text = "Created On";
            this.colCreatedOn.Width = 150;
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.btnSelect);
            this.normalPanelFooter.Controls.Add(this.btnClose);
            this.normalPanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 550);
            this.normalPanelFooter.Name = "normalPanelFooter";
            this.normalPanelFooter.Size = new System.Drawing.Size(800, 50);
            this.normalPanelFooter.TabIndex = 2;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.Location = new System.Drawing.Point(580, 8);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(97, 35);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.Text = "&Select";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(690, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmListBusiness
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.listViewBusiness);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.normalPanelFooter);
            this.Name = "frmListBusiness";
            this.Text = "Select Business";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmListBusiness_FormClosed);
            this.Enter += new System.EventHandler(this.frmListBusiness_Enter);
            this.normalPanelFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private System.Windows.Forms.ListView listViewBusiness;
        private System.Windows.Forms.ColumnHeader colBusinessName;
        private System.Windows.Forms.ColumnHeader colCreatedOn;
        private RenneLia.CustomControls.NormalPanel normalPanelFooter;
        private RenneLia.CustomControls.NormalButton btnSelect;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
