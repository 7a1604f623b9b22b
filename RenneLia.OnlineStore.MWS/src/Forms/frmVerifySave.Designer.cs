namespace RenneLia.OnlineStore.MWS.Forms
{
    partial class frmVerifySave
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
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.treeViewOrders = new System.Windows.Forms.TreeView();
            this.backgroundWorkerSaveDetail = new System.ComponentModel.BackgroundWorker();
            this.pnlMain.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(91, 18);
            this.lblTitle.Text = @"Detail View";
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlLeft);
            this.pnlMain.Size = new System.Drawing.Size(1094, 455);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.treeViewOrders);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(1094, 455);
            this.pnlLeft.TabIndex = 0;
            // 
            // treeViewOrders
            // 
            this.treeViewOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewOrders.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewOrders.FullRowSelect = true;
            this.treeViewOrders.Location = new System.Drawing.Point(0, 0);
            this.treeViewOrders.Name = "treeViewOrders";
            this.treeViewOrders.Size = new System.Drawing.Size(1094, 455);
            this.treeViewOrders.TabIndex = 0;
            // 
            // backgroundWorkerSaveDetail
            // 
            this.backgroundWorkerSaveDetail.WorkerReportsProgress = true;
            this.backgroundWorkerSaveDetail.WorkerSupportsCancellation = true;
            this.backgroundWorkerSaveDetail.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerSaveDetail_DoWork);
            this.backgroundWorkerSaveDetail.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerSaveDetail_ProgressChanged);
            this.backgroundWorkerSaveDetail.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerSaveDetail_RunWorkerCompleted);
            // 
            // frmVerifySave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1094, 525);
            this.Name = "frmVerifySave";
            this.Text = "Order(s) Detail View";
            this.pnlMain.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.TreeView treeViewOrders;
        private System.ComponentModel.BackgroundWorker backgroundWorkerSaveDetail;
    }
}
