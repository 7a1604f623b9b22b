namespace RenneLia.Controls
{
    partial class ctlTenantBranding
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTenantName = new RenneLia.CustomControls.BigBoldLabel();
            this.lblTenantDetail = new RenneLia.CustomControls.HintLabel();
            this.SuspendLayout();
            // 
            // lblTenantName
            // 
            this.lblTenantName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTenantName.Location = new System.Drawing.Point(0, 0);
            this.lblTenantName.Name = "lblTenantName";
            this.lblTenantName.Size = new System.Drawing.Size(400, 40);
            this.lblTenantName.TabIndex = 0;
            this.lblTenantName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lblTenantDetail
            // 
            this.lblTenantDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTenantDetail.Location = new System.Drawing.Point(0, 40);
            this.lblTenantDetail.Name = "lblTenantDetail";
            this.lblTenantDetail.Size = new System.Drawing.Size(400, 54);
            this.lblTenantDetail.TabIndex = 1;
            this.lblTenantDetail.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ctlTenantBranding
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTenantDetail);
            this.Controls.Add(this.lblTenantName);
            this.Name = "ctlTenantBranding";
            this.Size = new System.Drawing.Size(400, 94);
            this.Load += new System.EventHandler(this.ctlTenantBranding_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.BigBoldLabel lblTenantName;
        private RenneLia.CustomControls.HintLabel lblTenantDetail;
    }
}
