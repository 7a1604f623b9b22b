namespace RenneLia.ReportForms.LedgersNBooks
{
    partial class frmMonthlyAccountLedgerReport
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMonthlyAccountLedgerReport));
            this.normalPanel2 = new RenneLia.CustomControls.NormalPanel();
            this.normalPanel3 = new RenneLia.CustomControls.NormalPanel();
            this.normalListView1 = new RenneLia.CustomControls.GistListView();
            this.lblForAccount = new RenneLia.CustomControls.BoldLabel();
            this.panelFooter = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbMonthlyAccountLedger = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.normalPanel2.SuspendLayout();
            this.normalPanel3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 459);
            this.normalPanelFooter.Size = new System.Drawing.Size(1242, 34);
            this.normalPanelFooter.Paint += new System.Windows.Forms.PaintEventHandler(this.normalPanelFooter_Paint);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 21);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1242, 20);
            // 
            // normalPanel2
            // 
            this.normalPanel2.Controls.Add(this.normalPanel3);
            this.normalPanel2.Controls.Add(this.panelFooter);
            this.normalPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalPanel2.Location = new System.Drawing.Point(0, 41);
            this.normalPanel2.Name = "normalPanel2";
            this.normalPanel2.Size = new System.Drawing.Size(1242, 418);
            this.normalPanel2.TabIndex = 35;
            // 
            // normalPanel3
            // 
            this.normalPanel3.Controls.Add(this.normalListView1);
            this.normalPanel3.Controls.Add(this.lblForAccount);
            this.normalPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalPanel3.Location = new System.Drawing.Point(0, 0);
            this.normalPanel3.Name = "normalPanel3";
            this.normalPanel3.Size = new System.Drawing.Size(1242, 255);
            this.normalPanel3.TabIndex = 0;
            // 
            // normalListView1
            // 
            this.normalListView1.BackColor = System.Drawing.Color.White;
            this.normalListView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalListView1.DontHighlightList = false;
            this.normalListView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.normalListView1.ForeColor = System.Drawing.Color.Black;
            this.normalListView1.FullRowSelect = true;
            this.normalListView1.HideSelection = false;
            this.normalListView1.LabelWrap = false;
            this.normalListView1.Location = new System.Drawing.Point(0, 17);
            this.normalListView1.MultiSelect = false;
            this.normalListView1.Name = "normalListView1";
            this.normalListView1.Size = new System.Drawing.Size(1242, 238);
            this.normalListView1.TabIndex = 0;
            this.normalListView1.UseCompatibleStateImageBehavior = false;
            this.normalListView1.View = System.Windows.Forms.View.Details;
            this.normalListView1.DoubleClick += new System.EventHandler(this.normalListView1_DoubleClick);
            this.normalListView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.normalListView1_KeyDown);
            // 
            // lblForAccount
            // 
            this.lblForAccount.AutoSize = true;
            this.lblForAccount.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblForAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblForAccount.Location = new System.Drawing.Point(0, 0);
            this.lblForAccount.Name = "lblForAccount";
            this.lblForAccount.Size = new System.Drawing.Size(69, 17);
            this.lblForAccount.TabIndex = 35;
            this.lblForAccount.Text = "[Ledger]";
            // 
            // panelFooter
            // 
            this.panelFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFooter.Location = new System.Drawing.Point(0, 255);
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new System.Drawing.Size(1242, 163);
            this.panelFooter.TabIndex = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbMonthlyAccountLedger,
            this.toolStripSeparator1});
            this.toolStrip1.Location = new System.Drawing.Point(125, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(918, 25);
            this.toolStrip1.TabIndex = 37;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbMonthlyAccountLedger
            // 
            this.tsbMonthlyAccountLedger.AutoToolTip = false;
            this.tsbMonthlyAccountLedger.BackColor = System.Drawing.SystemColors.Info;
            this.tsbMonthlyAccountLedger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMonthlyAccountLedger.Image = ((System.Drawing.Image)(resources.GetObject("tsbMonthlyAccountLedger.Image")));
            this.tsbMonthlyAccountLedger.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMonthlyAccountLedger.Name = "tsbMonthlyAccountLedger";
            this.tsbMonthlyAccountLedger.Size = new System.Drawing.Size(158, 22);
            this.tsbMonthlyAccountLedger.Text = "Monthly Account Summary";
            this.tsbMonthlyAccountLedger.Click += new System.EventHandler(this.tsbMonthlyAccountLedger_Click);
            // 
            // frmMonthlyAccountLedgerReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1242, 493);
            this.Controls.Add(this.normalPanel2);
            this.Name = "frmMonthlyAccountLedgerReport";
            this.Text = "Monthly Account Ledger Summary";
            this.Title = "Monthly Account Ledger Summary";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMonthlyAccountLedgerReport_FormClosed);
            this.Load += new System.EventHandler(this.frmMonthlyAccountLedgerReport_Load);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.normalPanel2, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.normalPanel2.ResumeLayout(false);
            this.normalPanel3.ResumeLayout(false);
            this.normalPanel3.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel normalPanel2;
        private RenneLia.CustomControls.NormalPanel panelFooter;
        private RenneLia.CustomControls.NormalPanel normalPanel3;
        private RenneLia.CustomControls.GistListView normalListView1;
        private RenneLia.CustomControls.BoldLabel lblForAccount;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbMonthlyAccountLedger;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
