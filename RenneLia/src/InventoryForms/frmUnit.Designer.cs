namespace RenneLia.InventoryForms
{
    partial class frmUnit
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
            this.ctlUnit1 = new InventoryControls.ctlUnit();
            this.normalPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanel3
            // 
            this.normalPanel3.Controls.Add(this.ctlUnit1);
            this.normalPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalPanel3.Location = new System.Drawing.Point(0, 42);
            this.normalPanel3.Name = "normalPanel3";
            this.normalPanel3.Size = new System.Drawing.Size(1255, 578);
            this.normalPanel3.TabIndex = 34;
            // 
            // ctlUnit1
            // 
            this.ctlUnit1.BackColor = System.Drawing.SystemColors.Window;
            this.ctlUnit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlUnit1.Id = null;
            this.ctlUnit1.Location = new System.Drawing.Point(0, 0);
            this.ctlUnit1.MessageBox = null;
            this.ctlUnit1.Name = "ctlUnit1";
            this.ctlUnit1.Size = new System.Drawing.Size(1255, 578);
            this.ctlUnit1.TabIndex = 0;
            // 
            // frmUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Controls.Add(this.normalPanel3);
            this.Name = "frmUnit";
            this.Text = "Unit";
            this.Title = "Unit";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmUnit_FormClosed);
            this.Enter += new System.EventHandler(this.frmUnit_Enter);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.normalPanel3, 0);
            this.normalPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel normalPanel3;
        private InventoryControls.ctlUnit ctlUnit1;
    }
}
