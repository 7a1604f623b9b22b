namespace RenneLia.Forms.InventoryForms.MasterForms
{
    partial class frmProductMultiUpdate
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
            this.normalPanelBody = new RenneLia.CustomControls.NormalPanel();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 559);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(895, 44);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(467, 0);
            // 
            // normalPanelBody
            // 
            this.normalPanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalPanelBody.Location = new System.Drawing.Point(0, 55);
            this.normalPanelBody.Name = "normalPanelBody";
            this.normalPanelBody.Size = new System.Drawing.Size(895, 504);
            this.normalPanelBody.TabIndex = 33;
            // 
            // frmProductMultiUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(895, 603);
            this.Controls.Add(this.normalPanelBody);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmProductMultiUpdate";
            this.Text = "Multiple Product Update";
            this.Title = "Multiple Product Update";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.normalPanelBody, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel normalPanelBody;
    }
}
