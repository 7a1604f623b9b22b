namespace RenneLia.ReportForms.FinancialReports.TaxReports
{
    partial class frmTaxComputationSummary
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
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listviewOutputVAT = new RenneLia.CustomControls.GistListView();
            this.listviewInputTax = new RenneLia.CustomControls.GistListView();
            this.pnlFooter = new RenneLia.CustomControls.NormalPanel();
            this.lblPayableReceivable = new RenneLia.CustomControls.BoldLabel();
            this.lblTaxDifferance = new RenneLia.CustomControls.BoldLabel();
            this.lblAssessDiffValue = new RenneLia.CustomControls.BoldLabel();
            this.pnlHeader = new RenneLia.CustomControls.NormalPanel();
            this.boldLabel4 = new RenneLia.CustomControls.BoldLabel();
            this.boldLabel2 = new RenneLia.CustomControls.BoldLabel();
            this.boldLabel3 = new RenneLia.CustomControls.BoldLabel();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 462);
            this.normalPanelFooter.Size = new System.Drawing.Size(1215, 34);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1215, 20);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.splitContainer1);
            this.pnlMain.Controls.Add(this.pnlFooter);
            this.pnlMain.Controls.Add(this.pnlHeader);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 42);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1215, 420);
            this.pnlMain.TabIndex = 36;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 40);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listviewOutputVAT);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.listviewInputTax);
            this.splitContainer1.Size = new System.Drawing.Size(1215, 340);
            this.splitContainer1.SplitterDistance = 175;
            this.splitContainer1.TabIndex = 0;
            // 
            // listviewOutputVAT
            // 
            this.listviewOutputVAT.BackColor = System.Drawing.SystemColors.Window;
            this.listviewOutputVAT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listviewOutputVAT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listviewOutputVAT.DontHighlightList = false;
            this.listviewOutputVAT.Font = new System.Drawing.Font("Arial Narrow", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listviewOutputVAT.ForeColor = System.Drawing.Color.Black;
            this.listviewOutputVAT.FullRowSelect = true;
            this.listviewOutputVAT.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listviewOutputVAT.HideSelection = false;
            this.listviewOutputVAT.LabelWrap = false;
            this.listviewOutputVAT.Location = new System.Drawing.Point(0, 0);
            this.listviewOutputVAT.MultiSelect = false;
            this.listviewOutputVAT.Name = "listviewOutputVAT";
            this.listviewOutputVAT.Size = new System.Drawing.Size(1215, 175);
            this.listviewOutputVAT.TabIndex = 0;
            this.listviewOutputVAT.UseCompatibleStateImageBehavior = false;
            this.listviewOutputVAT.View = System.Windows.Forms.View.Details;
            this.listviewOutputVAT.DoubleClick += new System.EventHandler(this.listviewOutputVAT_DoubleClick);
            this.listviewOutputVAT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listviewOutputVAT_KeyDown);
            // 
            // listviewInputTax
            // 
            this.listviewInputTax.BackColor = System.Drawing.SystemColors.Window;
            this.listviewInputTax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listviewInputTax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listviewInputTax.DontHighlightList = false;
            this.listviewInputTax.Font = new System.Drawing.Font("Arial Narrow", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listviewInputTax.ForeColor = System.Drawing.Color.Black;
            this.listviewInputTax.FullRowSelect = true;
            this.listviewInputTax.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listviewInputTax.HideSelection = false;
            this.listviewInputTax.LabelWrap = false;
            this.listviewInputTax.Location = new System.Drawing.Point(0, 0);
            this.listviewInputTax.MultiSelect = false;
            this.listviewInputTax.Name = "listviewInputTax";
            this.listviewInputTax.Size = new System.Drawing.Size(1215, 161);
            this.listviewInputTax.TabIndex = 1;
            this.listviewInputTax.UseCompatibleStateImageBehavior = false;
            this.listviewInputTax.View = System.Windows.Forms.View.Details;
            this.listviewInputTax.DoubleClick += new System.EventHandler(this.listviewInputTax_DoubleClick);
            this.listviewInputTax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listviewInputTax_KeyDown);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.lblPayableReceivable);
            this.pnlFooter.Controls.Add(this.lblTaxDifferance);
            this.pnlFooter.Controls.Add(this.lblAssessDiffValue);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 380);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1215, 40);
            this.pnlFooter.TabIndex = 1;
            // 
            // lblPayableReceivable
            // 
            this.lblPayableReceivable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPayableReceivable.AutoSize = true;
            this.lblPayableReceivable.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPayableReceivable.Location = new System.Drawing.Point(431, 11);
            this.lblPayableReceivable.Name = "lblPayableReceivable";
            this.lblPayableReceivable.Size = new System.Drawing.Size(65, 17);
            this.lblPayableReceivable.TabIndex = 2;
            this.lblPayableReceivable.Text = "...................";
            // 
            // lblTaxDifferance
            // 
            this.lblTaxDifferance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTaxDifferance.AutoSize = true;
            this.lblTaxDifferance.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxDifferance.Location = new System.Drawing.Point(991, 11);
            this.lblTaxDifferance.Name = "lblTaxDifferance";
            this.lblTaxDifferance.Size = new System.Drawing.Size(59, 17);
            this.lblTaxDifferance.TabIndex = 1;
            this.lblTaxDifferance.Text = ".................";
            // 
            // lblAssessDiffValue
            // 
            this.lblAssessDiffValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAssessDiffValue.AutoSize = true;
            this.lblAssessDiffValue.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAssessDiffValue.Location = new System.Drawing.Point(754, 11);
            this.lblAssessDiffValue.Name = "lblAssessDiffValue";
            this.lblAssessDiffValue.Size = new System.Drawing.Size(59, 17);
            this.lblAssessDiffValue.TabIndex = 0;
            this.lblAssessDiffValue.Text = ".................";
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.boldLabel4);
            this.pnlHeader.Controls.Add(this.boldLabel2);
            this.pnlHeader.Controls.Add(this.boldLabel3);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1215, 40);
            this.pnlHeader.TabIndex = 2;
            // 
            // boldLabel4
            // 
            this.boldLabel4.AutoSize = true;
            this.boldLabel4.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boldLabel4.Location = new System.Drawing.Point(7, 11);
            this.boldLabel4.Name = "boldLabel4";
            this.boldLabel4.Size = new System.Drawing.Size(151, 17);
            this.boldLabel4.TabIndex = 2;
            this.boldLabel4.Text = "P  A  R  T  I  C  U  L  A  R  S";
            // 
            // boldLabel2
            // 
            this.boldLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.boldLabel2.AutoSize = true;
            this.boldLabel2.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boldLabel2.Location = new System.Drawing.Point(986, 11);
            this.boldLabel2.Name = "boldLabel2";
            this.boldLabel2.Size = new System.Drawing.Size(73, 17);
            this.boldLabel2.TabIndex = 1;
            this.boldLabel2.Text = "Tax Amount";
            // 
            // boldLabel3
            // 
            this.boldLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.boldLabel3.AutoSize = true;
            this.boldLabel3.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boldLabel3.Location = new System.Drawing.Point(735, 11);
            this.boldLabel3.Name = "boldLabel3";
            this.boldLabel3.Size = new System.Drawing.Size(102, 17);
            this.boldLabel3.TabIndex = 0;
            this.boldLabel3.Text = "Assessable Value";
            // 
            // frmTaxComputationSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1215, 496);
            this.Controls.Add(this.pnlMain);
            this.IsBusyToLoadCompany = false;
            this.Name = "frmTaxComputationSummary";
            this.Text = "Tax Computation";
            this.Title = "Tax Computation";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTaxComputation_FormClosed);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlMain.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private RenneLia.CustomControls.NormalPanel pnlFooter;
        private RenneLia.CustomControls.GistListView listviewOutputVAT;
        private RenneLia.CustomControls.GistListView listviewInputTax;
        private RenneLia.CustomControls.BoldLabel lblTaxDifferance;
        private RenneLia.CustomControls.BoldLabel lblAssessDiffValue;
        private RenneLia.CustomControls.NormalPanel pnlHeader;
        private RenneLia.CustomControls.BoldLabel boldLabel4;
        private RenneLia.CustomControls.BoldLabel boldLabel2;
        private RenneLia.CustomControls.BoldLabel boldLabel3;
        private RenneLia.CustomControls.BoldLabel lblPayableReceivable;
    }
}
