namespace RenneLia.MISUserControls.AccountMIS
{
    partial class frmAccountMonthlyBalalnce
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
            this.pnlLeft.SuspendLayout();
            this.pnlListMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.Location = new System.Drawing.Point(0, 460);
            this.pnlFooter.Size = new System.Drawing.Size(1162, 30);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Location = new System.Drawing.Point(1052, 0);
            this.pnlLeft.Size = new System.Drawing.Size(110, 439);
            this.pnlLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlLeft_Paint);
            // 
            // pnlListMain
            // 
            this.pnlListMain.Size = new System.Drawing.Size(1052, 439);
            // 
            // pnlChart
            // 
            this.pnlChart.Location = new System.Drawing.Point(0, 229);
            this.pnlChart.Size = new System.Drawing.Size(1052, 210);
            // 
            // boldLabel1
            // 
            this.boldLabel1.Size = new System.Drawing.Size(108, 22);
            this.boldLabel1.Text = "Monthly Balance Summary";
            // 
            // frmAccountMonthlyBalalnce
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1162, 490);
            this.Name = "frmAccountMonthlyBalalnce";
            this.Text = "Monthly Balance Summary";
            this.Load += new System.EventHandler(this.frmAccountMonthlySales_Load);
            this.pnlLeft.ResumeLayout(false);
            this.pnlListMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
