namespace RenneLia.InventoryForms
{
    partial class frmProductGroup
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
            this.normalPanel3 = new RenneLia.CustomControls.NormalPanel();
            this.ctlProductGroup1 = new InventoryControls.ctlProductGroup();
            this.normalPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanel3
            // 
            this.normalPanel3.Controls.Add(this.ctlProductGroup1);
            this.normalPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalPanel3.Location = new System.Drawing.Point(0, 42);
            this.normalPanel3.Name = "normalPanel3";
            this.normalPanel3.Size = new System.Drawing.Size(1255, 578);
            this.normalPanel3.TabIndex = 34;
            // 
            // ctlProductGroup1
            // 
            this.ctlProductGroup1.BackColor = System.Drawing.SystemColors.Window;
            this.ctlProductGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlProductGroup1.Id = null;
            this.ctlProductGroup1.Location = new System.Drawing.Point(0, 0);
            this.ctlProductGroup1.MessageBox = null;
            this.ctlProductGroup1.Name = "ctlProductGroup1";
            this.ctlProductGroup1.Size = new System.Drawing.Size(1255, 578);
            this.ctlProductGroup1.TabIndex = 0;
            // 
            // frmProductGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Controls.Add(this.normalPanel3);
            this.Name = "frmProductGroup";
            this.Text = "Product Group";
            this.Title = "Product Group";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPrgGrp_FormClosed);
            this.Enter += new System.EventHandler(this.frmPrdGroup_Enter);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.normalPanel3, 0);
            this.normalPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel normalPanel3;
        private InventoryControls.ctlProductGroup ctlProductGroup1;
    }
}
