using RenneLia.CustomControls;
namespace RenneLia.MISUserControls.ProductMIS
{
    partial class frmProductMonthlyPurchase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GistListView gistListViewSummary;
        private System.Windows.Forms.ColumnHeader Month;
        private System.Windows.Forms.ColumnHeader Total;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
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
            this.gistListViewSummary = new RenneLia.CustomControls.GistListView();
            this.Month = new System.Windows.Forms.ColumnHeader();
            this.Total = new System.Windows.Forms.ColumnHeader();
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
            this.pnlLeft.Controls.Add(this.gistListViewSummary);
            this.pnlLeft.Location = new System.Drawing.Point(846, 0);
            this.pnlLeft.Size = new System.Drawing.Size(316, 439);
            this.pnlLeft.Controls.SetChildIndex(this.boldLabel1, 0);
            this.pnlLeft.Controls.SetChildIndex(this.gistListViewSummary, 0);
            // 
            // pnlListMain
            // 
            this.pnlListMain.Size = new System.Drawing.Size(846, 439);
            // 
            // pnlChart
            // 
            this.pnlChart.Location = new System.Drawing.Point(0, 129);
            this.pnlChart.Size = new System.Drawing.Size(846, 310);
            // 
            // boldLabel1
            // 
            this.boldLabel1.Size = new System.Drawing.Size(314, 22);
            this.boldLabel1.Text = "Products Monthly Purchase Summary (Quantity)";
            // 
            // gistListViewSummary
            // 
            this.gistListViewSummary.BackColor = System.Drawing.SystemColors.Window;
            this.gistListViewSummary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gistListViewSummary.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Month,
            this.Total});
            this.gistListViewSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gistListViewSummary.DontHighlightList = false;
            this.gistListViewSummary.Font = new System.Drawing.Font("Arial Narrow", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gistListViewSummary.ForeColor = System.Drawing.Color.Black;
            this.gistListViewSummary.FullRowSelect = true;
            this.gistListViewSummary.HideSelection = false;
            this.gistListViewSummary.LabelWrap = false;
            this.gistListViewSummary.Location = new System.Drawing.Point(0, 22);
            this.gistListViewSummary.MultiSelect = false;
            this.gistListViewSummary.Name = "gistListViewSummary";
            this.gistListViewSummary.Size = new System.Drawing.Size(314, 311);
            this.gistListViewSummary.TabIndex = 4;
            this.gistListViewSummary.UseCompatibleStateImageBehavior = false;
            this.gistListViewSummary.View = System.Windows.Forms.View.Details;
            // 
            // Month
            // 
            this.Month.Text = "Month";
            this.Month.Width = 120;
            // 
            // Total
            // 
            this.Total.Text = "Total";
            this.Total.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Total.Width = 150;
            // 
            // frmProductMonthlyPurchase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1162, 490);
            this.IsBusyToLoadCompany = false;
            this.Name = "frmProductMonthlyPurchase";
            this.Text = "Monthly Purchase Summary (Quantity)";
            this.Load += new System.EventHandler(this.frmAccountMonthlyPurchase_Load);
            this.pnlLeft.ResumeLayout(false);
            this.pnlListMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
