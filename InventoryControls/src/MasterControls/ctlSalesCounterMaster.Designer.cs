namespace InventoryControls.MasterControls
{
    partial class ctlSalesCounterMaster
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
            this.txtCounterName = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblCounterName = new RenneLia.CustomControls.NormalLabel();
            this.txtAllowCashCollection = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblAllowCashCollection = new RenneLia.CustomControls.NormalLabel();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(500, 24);
            this.lblTitle.Text = "Sales Counter";
            // 
            // txtCounterName
            // 
            this.lblCounterName.Location = new System.Drawing.Point(8, 35);
            this.lblCounterName.Name = "lblCounterName";
            this.lblCounterName.Size = new System.Drawing.Size(120, 20);
            this.lblCounterName.Text = "Sales Counter Name";
            this.txtCounterName.RequiredField = true;
            this.txtCounterName.Location = new System.Drawing.Point(130, 32);
            this.txtCounterName.Name = "txtCounterName";
            this.txtCounterName.Size = new System.Drawing.Size(360, 24);
            this.txtCounterName.TabIndex = 0;
            // 
            // txtAllowCashCollection
            // 
            this.lblAllowCashCollection.Location = new System.Drawing.Point(8, 65);
            this.lblAllowCashCollection.Name = "lblAllowCashCollection";
            this.lblAllowCashCollection.Size = new System.Drawing.Size(120, 20);
            this.lblAllowCashCollection.Text = "Collect Cash (Y/N)";
            this.txtAllowCashCollection.Location = new System.Drawing.Point(130, 62);
            this.txtAllowCashCollection.Name = "txtAllowCashCollection";
            this.txtAllowCashCollection.Size = new System.Drawing.Size(360, 24);
            this.txtAllowCashCollection.TabIndex = 1;
            this.txtAllowCashCollection.Text = "No";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(290, 96);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(390, 96);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlSalesCounterMaster
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtAllowCashCollection);
            this.Controls.Add(this.lblAllowCashCollection);
            this.Controls.Add(this.txtCounterName);
            this.Controls.Add(this.lblCounterName);
            this.Controls.Add(this.lblTitle);
            this.Name = "ctlSalesCounterMaster";
            this.Size = new System.Drawing.Size(500, 140);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.ctlGistTextBox txtCounterName;
        private RenneLia.CustomControls.NormalLabel lblCounterName;
        private RenneLia.CustomControls.ctlGistTextBox txtAllowCashCollection;
        private RenneLia.CustomControls.NormalLabel lblAllowCashCollection;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
