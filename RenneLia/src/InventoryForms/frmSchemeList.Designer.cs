    namespace RenneLia.InventoryForms
    {
        partial class frmSchemeList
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

            #region Windows Form Designer generated code

            private void InitializeComponent()
            {
                this.pnlHeaderTitle.SuspendLayout();
                this.SuspendLayout();
                // 
                // pnlFooter
                // 
                this.pnlFooter.Location = new System.Drawing.Point(0, 350);
                this.pnlFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.pnlFooter.Size = new System.Drawing.Size(1064, 34);
                // 
                // normalPanelFooter
                // 
                this.normalPanelFooter.Location = new System.Drawing.Point(0, 384);
                this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.normalPanelFooter.Size = new System.Drawing.Size(1064, 34);
                // 
                // pnlHeaderTitle
                // 
                this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 29);
                this.pnlHeaderTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.pnlHeaderTitle.Size = new System.Drawing.Size(1064, 20);
                // 
                // lblHelp
                // 
                this.lblHelp.Location = new System.Drawing.Point(809, 0);
                // 
                // frmSchemeList
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(1064, 418);
                this.Margin = new System.Windows.Forms.Padding(3, 9, 3, 9);
                this.Name = "frmSchemeList";
                this.Text = "List Scheme";
                this.Title = "List Scheme";
                this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSchemeList_FormClosed);
                this.pnlHeaderTitle.ResumeLayout(false);
                this.pnlHeaderTitle.PerformLayout();
                this.ResumeLayout(false);
            }

            #endregion
        }
    }
