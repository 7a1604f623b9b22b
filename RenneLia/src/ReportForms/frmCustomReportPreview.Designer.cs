namespace RenneLia.ReportForms
{
    partial class frmCustomReportPreview
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomReportPreview));
            this.pnlPreview = new RenneLia.CustomControls.NormalPanel();
            this.pnlPrintHeader = new RenneLia.CustomControls.NormalPanel();
            this.linkDeleteRDLC = new RenneLia.CustomControls.BoldLabel();
            this.btnEditReport = new RenneLia.CustomControls.NormalButton();
            this.btnPrint = new RenneLia.CustomControls.PrintButton();
            this.btnExport = new RenneLia.CustomControls.NormalButton();
            this.normalLabel1 = new RenneLia.CustomControls.NormalLabel();
            this.cmbExport = new System.Windows.Forms.ComboBox();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.pnlHeaderTitle.SuspendLayout();
            this.pnlPrintHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 448);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1242, 34);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 29);
            this.pnlHeaderTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1242, 20);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(987, 0);
            // 
            // pnlPreview
            // 
            this.pnlPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPreview.Location = new System.Drawing.Point(0, 89);
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Size = new System.Drawing.Size(1242, 359);
            this.pnlPreview.TabIndex = 1;
            // 
            // pnlPrintHeader
            // 
            this.pnlPrintHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPrintHeader.Controls.Add(this.linkDeleteRDLC);
            this.pnlPrintHeader.Controls.Add(this.btnEditReport);
            this.pnlPrintHeader.Controls.Add(this.btnPrint);
            this.pnlPrintHeader.Controls.Add(this.btnExport);
            this.pnlPrintHeader.Controls.Add(this.normalLabel1);
            this.pnlPrintHeader.Controls.Add(this.cmbExport);
            this.pnlPrintHeader.Controls.Add(this.btnClose);
            this.pnlPrintHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPrintHeader.Location = new System.Drawing.Point(0, 49);
            this.pnlPrintHeader.Name = "pnlPrintHeader";
            this.pnlPrintHeader.Size = new System.Drawing.Size(1242, 40);
            this.pnlPrintHeader.TabIndex = 35;
            // 
            // linkDeleteRDLC
            // 
            this.linkDeleteRDLC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkDeleteRDLC.AutoSize = true;
            this.linkDeleteRDLC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkDeleteRDLC.Location = new System.Drawing.Point(846, 13);
            this.linkDeleteRDLC.Name = "linkDeleteRDLC";
            this.linkDeleteRDLC.Size = new System.Drawing.Size(126, 15);
            this.linkDeleteRDLC.TabIndex = 7;
            this.linkDeleteRDLC.Text = "Delete (Reset to Default)";
            this.linkDeleteRDLC.Click += new System.EventHandler(this.linkDeleteRDLC_Click);
            // 
            // btnEditReport
            // 
            this.btnEditReport.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEditReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditReport.Location = new System.Drawing.Point(1065, 0);
            this.btnEditReport.Name = "btnEditReport";
            this.btnEditReport.Size = new System.Drawing.Size(78, 38);
            this.btnEditReport.TabIndex = 6;
            this.btnEditReport.Text = "Edit Report";
            this.btnEditReport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEditReport.UseVisualStyleBackColor = true;
            this.btnEditReport.Click += new System.EventHandler(this.btnEditReport_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Location = new System.Drawing.Point(0, 0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(72, 38);
            this.btnPrint.TabIndex = 5;
            this.btnPrint.Text = "&Print";
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExport
            // 
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Location = new System.Drawing.Point(308, 7);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(58, 26);
            this.btnExport.TabIndex = 4;
            this.btnExport.Text = "&Export";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // normalLabel1
            // 
            this.normalLabel1.AutoSize = true;
            this.normalLabel1.Location = new System.Drawing.Point(88, 11);
            this.normalLabel1.Name = "normalLabel1";
            this.normalLabel1.Size = new System.Drawing.Size(72, 13);
            this.normalLabel1.TabIndex = 3;
            this.normalLabel1.Text = "Export Format";
            // 
            // cmbExport
            // 
            this.cmbExport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbExport.FormattingEnabled = true;
            this.cmbExport.Items.AddRange(new object[] {
            "pdf",
            "tif",
            "tiff",
            "tifbw",
            "csv",
            "rtf",
            "dmp",
            "xlsx",
            "xml",
            "html",
            "mhtml",
            "dmp"});
            this.cmbExport.Location = new System.Drawing.Point(181, 8);
            this.cmbExport.Name = "cmbExport";
            this.cmbExport.Size = new System.Drawing.Size(121, 24);
            this.cmbExport.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(1143, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 38);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmCustomReportPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1242, 482);
            this.Controls.Add(this.pnlPreview);
            this.Controls.Add(this.pnlPrintHeader);
            this.Margin = new System.Windows.Forms.Padding(3, 9, 3, 9);
            this.Name = "frmCustomReportPreview";
            this.Text = "Report Title...";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCustomReportPreview_FormClosed);
            this.Load += new System.EventHandler(this.frmCustomReportPreview_Load);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlPrintHeader, 0);
            this.Controls.SetChildIndex(this.pnlPreview, 0);
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.pnlPrintHeader.ResumeLayout(false);
            this.pnlPrintHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlPreview;
        private RenneLia.CustomControls.NormalPanel pnlPrintHeader;
        private RenneLia.CustomControls.CloseButton btnClose;
        private RenneLia.CustomControls.NormalLabel normalLabel1;
        private System.Windows.Forms.ComboBox cmbExport;
        private RenneLia.CustomControls.NormalButton btnExport;
        private RenneLia.CustomControls.PrintButton btnPrint;
        private RenneLia.CustomControls.NormalButton btnEditReport;
        private RenneLia.CustomControls.BoldLabel linkDeleteRDLC;

    }
}
