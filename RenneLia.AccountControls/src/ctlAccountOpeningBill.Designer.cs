// Designer part of ctlAccountOpeningBill (the account's opening bills).
namespace RenneLia.AccountControls
{
    partial class ctlAccountOpeningBill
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
            this.normalPanelHeader = new RenneLia.CustomControls.NormalPanel();
            this.lblAccountName = new RenneLia.CustomControls.BoldLabel();
            this.pnlGrid = new RenneLia.CustomControls.NormalPanel();
            this.hintLabel1 = new RenneLia.CustomControls.HintLabel();
            this.normalPanelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new System.Drawing.Point(400, 60);
            // 
            // normalPanelHeader
            // 
            this.normalPanelHeader.BackColor = System.Drawing.Color.LightYellow;
            this.normalPanelHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanelHeader.Controls.Add(this.lblAccountName);
            this.normalPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanelHeader.Location = new System.Drawing.Point(0, 0);
            this.normalPanelHeader.Name = "normalPanelHeader";
            this.normalPanelHeader.Size = new System.Drawing.Size(650, 30);
            this.normalPanelHeader.TabIndex = 0;
            // 
            // lblAccountName
            // 
            this.lblAccountName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAccountName.Location = new System.Drawing.Point(0, 0);
            this.lblAccountName.Name = "lblAccountName";
            this.lblAccountName.Size = new System.Drawing.Size(648, 28);
            this.lblAccountName.TabIndex = 0;
            this.lblAccountName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlGrid
            // 
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 30);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(650, 400);
            this.pnlGrid.TabIndex = 1;
            // 
            // hintLabel1
            // 
            this.hintLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hintLabel1.Location = new System.Drawing.Point(0, 430);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new System.Drawing.Size(650, 20);
            this.hintLabel1.TabIndex = 2;
            this.hintLabel1.Text = "press:: ctrl+delete to remove a bill, escape to close";
            // 
            // ctlAccountOpeningBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.hintLabel1);
            this.Controls.Add(this.normalPanelHeader);
            this.Name = "ctlAccountOpeningBill";
            this.Size = new System.Drawing.Size(650, 450);
            this.normalPanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private RenneLia.CustomControls.NormalPanel normalPanelHeader;
        private RenneLia.CustomControls.BoldLabel lblAccountName;
        private RenneLia.CustomControls.NormalPanel pnlGrid;
        private RenneLia.CustomControls.HintLabel hintLabel1;
    }
}
