namespace RenneLia.AccountControls
{
    partial class ctlBulkTaxNumberUpdate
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlBulkTaxNumberUpdate));
            this.normalPanelHeader = new RenneLia.CustomControls.NormalPanel();
            this.chkShowOnlyBlankGSTIN = new System.Windows.Forms.CheckBox();
            this.normalProgressBar1 = new RenneLia.CustomControls.NormalProgressBar();
            this.boldLabel1 = new RenneLia.CustomControls.BoldLabel();
            this.normalPanelFooter = new RenneLia.CustomControls.NormalPanel();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.normalPanelAccounts = new RenneLia.CustomControls.NormalPanel();
            this.bigBoldLabel1 = new RenneLia.CustomControls.BigBoldLabel();
            this.normalPanelHeader.SuspendLayout();
            this.normalPanelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new System.Drawing.Point(702, 91);
            // 
            // normalPanelHeader
            // 
            this.normalPanelHeader.BackColor = System.Drawing.Color.LightYellow;
            this.normalPanelHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanelHeader.Controls.Add(this.chkShowOnlyBlankGSTIN);
            this.normalPanelHeader.Controls.Add(this.btnClose);
            this.normalPanelHeader.Controls.Add(this.normalProgressBar1);
            this.normalPanelHeader.Controls.Add(this.boldLabel1);
            this.normalPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanelHeader.Location = new System.Drawing.Point(0, 0);
            this.normalPanelHeader.Name = "normalPanelHeader";
            this.normalPanelHeader.Size = new System.Drawing.Size(1084, 36);
            this.normalPanelHeader.TabIndex = 0;
            // 
            // chkShowOnlyBlankGSTIN
            // 
            this.chkShowOnlyBlankGSTIN.AutoSize = true;
            this.chkShowOnlyBlankGSTIN.Dock = System.Windows.Forms.DockStyle.Right;
            this.chkShowOnlyBlankGSTIN.Location = new System.Drawing.Point(615, 0);
            this.chkShowOnlyBlankGSTIN.Name = "chkShowOnlyBlankGSTIN";
            this.chkShowOnlyBlankGSTIN.Size = new System.Drawing.Size(162, 34);
            this.chkShowOnlyBlankGSTIN.TabIndex = 2;
            this.chkShowOnlyBlankGSTIN.Text = "Show Only Blank GSTIN List";
            this.chkShowOnlyBlankGSTIN.UseVisualStyleBackColor = true;
            this.chkShowOnlyBlankGSTIN.CheckedChanged += new System.EventHandler(this.chkShowOnlyBlankGSTIN_CheckedChanged);
            // 
            // normalProgressBar1
            // 
            this.normalProgressBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.normalProgressBar1.Location = new System.Drawing.Point(874, 0);
            this.normalProgressBar1.Name = "normalProgressBar1";
            this.normalProgressBar1.Size = new System.Drawing.Size(208, 34);
            this.normalProgressBar1.TabIndex = 1;
            this.normalProgressBar1.Visible = false;
            // 
            // boldLabel1
            // 
            this.boldLabel1.AutoSize = true;
            this.boldLabel1.Location = new System.Drawing.Point(3, 6);
            this.boldLabel1.Name = "boldLabel1";
            this.boldLabel1.Size = new System.Drawing.Size(157, 13);
            this.boldLabel1.TabIndex = 0;
            this.boldLabel1.Text = "Update GSTIN/Tax# and State";
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.BackColor = System.Drawing.Color.LightYellow;
            this.normalPanelFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanelFooter.Controls.Add(this.bigBoldLabel1);
            this.normalPanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 480);
            this.normalPanelFooter.Name = "normalPanelFooter";
            this.normalPanelFooter.Size = new System.Drawing.Size(1084, 45);
            this.normalPanelFooter.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(777, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 34);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // normalPanelAccounts
            // 
            this.normalPanelAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalPanelAccounts.Location = new System.Drawing.Point(0, 36);
            this.normalPanelAccounts.Name = "normalPanelAccounts";
            this.normalPanelAccounts.Size = new System.Drawing.Size(1084, 444);
            this.normalPanelAccounts.TabIndex = 1;
            // 
            // bigBoldLabel1
            // 
            this.bigBoldLabel1.AutoSize = true;
            this.bigBoldLabel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.bigBoldLabel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.bigBoldLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bigBoldLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bigBoldLabel1.Location = new System.Drawing.Point(0, 0);
            this.bigBoldLabel1.Name = "bigBoldLabel1";
            this.bigBoldLabel1.Size = new System.Drawing.Size(181, 22);
            this.bigBoldLabel1.TabIndex = 5;
            this.bigBoldLabel1.Text = "press enter to SAVE.";
            this.bigBoldLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ctlBulkTaxNumberUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.normalPanelAccounts);
            this.Controls.Add(this.normalPanelHeader);
            this.Controls.Add(this.normalPanelFooter);
            this.Name = "ctlBulkTaxNumberUpdate";
            this.Size = new System.Drawing.Size(1084, 525);
            this.Enter += new System.EventHandler(this.ctlMultipleAccount_Enter);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.normalPanelHeader, 0);
            this.Controls.SetChildIndex(this.normalPanelAccounts, 0);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.normalPanelHeader.ResumeLayout(false);
            this.normalPanelHeader.PerformLayout();
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel normalPanelHeader;
        private RenneLia.CustomControls.NormalPanel normalPanelFooter;
        private RenneLia.CustomControls.NormalPanel normalPanelAccounts;
        private RenneLia.CoreControls.UserControls.GistListViewWithActionBar customListView1;
        private RenneLia.CustomControls.BoldLabel boldLabel1;
        private RenneLia.CustomControls.CloseButton btnClose;
        private RenneLia.CustomControls.NormalProgressBar normalProgressBar1;
        private System.Windows.Forms.CheckBox chkShowOnlyBlankGSTIN;
        private RenneLia.CustomControls.BigBoldLabel bigBoldLabel1;
    }
}
