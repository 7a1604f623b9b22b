namespace RenneLia
{
    partial class frmSelectAccount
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
            this.listViewAccount = new System.Windows.Forms.ListView();
            this.normalPanelFooter = new RenneLia.CustomControls.NormalPanel();
            this.btnSelect = new RenneLia.CustomControls.NormalButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.normalPanelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(800, 30);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Select Account";
            // 
            // listViewAccount
            // 
            this.listViewAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewAccount.Name = "listViewAccount";
            this.listViewAccount.TabIndex = 1;
            this.listViewAccount.FullRowSelect = true;
            this.listViewAccount.HideSelection = false;
            this.listViewAccount.MultiSelect = false;
            this.listViewAccount.UseCompatibleStateImageBehavior = false;
            this.listViewAccount.View = System.Windows.Forms.View.Details;
            this.listViewAccount.Columns.Add("Account Name", 500);
            this.listViewAccount.DoubleClick += new System.EventHandler(this.listViewAccount_DoubleClick);
            this.listViewAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewAccount_KeyDown);
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.btnSelect);
            this.normalPanelFooter.Controls.Add(this.btnClose);
            this.normalPanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanelFooter.Name = "normalPanelFooter";
            this.normalPanelFooter.Size = new System.Drawing.Size(800, 50);
            this.normalPanelFooter.TabIndex = 0;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(580, 8);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(97, 35);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.Text = "&Select";
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(690, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSelectAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewAccount);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.normalPanelFooter);
            this.Name = "frmSelectAccount";
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Text = "Select Account";
            this.CancelButton = this.btnClose;
            this.Load += new System.EventHandler(this.frmSelectAccount_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSelectAccount_FormClosed);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private System.Windows.Forms.ListView listViewAccount;
        private RenneLia.CustomControls.NormalPanel normalPanelFooter;
        private RenneLia.CustomControls.NormalButton btnSelect;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
