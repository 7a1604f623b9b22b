using System.Windows.Forms;
using RenneLia.CoreControls.UserControls;

namespace RenneLia.ReportForms.FinancialReports.BillingReports
{
    partial class frmPendingBillsByDueDays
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPendingBillsByDueDays));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbBuyerCategorization = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPendingBills = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 458);
            this.normalPanelFooter.Size = new System.Drawing.Size(1197, 34);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 21);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1197, 20);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(864, 0);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 41);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1197, 417);
            this.pnlMain.TabIndex = 35;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbBuyerCategorization,
            this.toolStripSeparator1,
            this.tsbPendingBills});
            this.toolStrip1.Location = new System.Drawing.Point(125, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(873, 25);
            this.toolStrip1.TabIndex = 38;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbBuyerCategorization
            // 
            this.tsbBuyerCategorization.AutoToolTip = false;
            this.tsbBuyerCategorization.BackColor = System.Drawing.SystemColors.Info;
            this.tsbBuyerCategorization.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBuyerCategorization.Image = ((System.Drawing.Image)(resources.GetObject("tsbBuyerCategorization.Image")));
            this.tsbBuyerCategorization.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBuyerCategorization.Name = "tsbBuyerCategorization";
            this.tsbBuyerCategorization.Size = new System.Drawing.Size(121, 22);
            this.tsbBuyerCategorization.Text = "Buyer Categorization";
            this.tsbBuyerCategorization.Click += new System.EventHandler(this.tsbBuyerCategorization_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbPendingBills
            // 
            this.tsbPendingBills.AutoToolTip = false;
            this.tsbPendingBills.BackColor = System.Drawing.SystemColors.Info;
            this.tsbPendingBills.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPendingBills.Image = ((System.Drawing.Image)(resources.GetObject("tsbPendingBills.Image")));
            this.tsbPendingBills.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPendingBills.Name = "tsbPendingBills";
            this.tsbPendingBills.Size = new System.Drawing.Size(79, 22);
            this.tsbPendingBills.Text = "Pending Bills";
            this.tsbPendingBills.Click += new System.EventHandler(this.tsbPendingBills_Click);
            // 
            // frmPendingBillsByDueDays
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1197, 492);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmPendingBillsByDueDays";
            this.Text = "Pending Bills By Due Date";
            this.Title = "Pending Bills By Due Date";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPendingBills_FormClosed);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }



        #endregion
        private RenneLia.CustomControls.NormalPanel pnlMain;
        private ToolStrip toolStrip1;
        private CustomToolStripButton tsbBuyerCategorization;
        private ToolStripSeparator toolStripSeparator1;
        private CustomToolStripButton tsbPendingBills;
    }
}
