namespace RenneLia.ReportForms
{
    partial class frmReportPreview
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
            this.normalPanel2 = new RenneLia.CustomControls.NormalPanel();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            normalPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanel2
            // 
            this.normalPanel2.Controls.Add(this.reportViewer1);
            this.normalPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalPanel2.Location = new System.Drawing.Point(0, 42);
            this.normalPanel2.Name = "normalPanel2";
            this.normalPanel2.Size = new System.Drawing.Size(1255, 578);
            this.normalPanel2.TabIndex = 24;
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(1255, 578);
            this.reportViewer1.TabIndex = 0;
            // 
            // frmReportPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Controls.Add(this.normalPanel2);
            this.Name = "frmReportPreview";
            this.Text = "Preview";
            this.Title = "Preview";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmReportPreview_FormClosed);
            this.Load += new System.EventHandler(this.frmReportPreviewNew_Load);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.normalPanel2, 0);
            normalPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private RenneLia.CustomControls.NormalPanel normalPanel2;

        /// <summary>
        /// Report viewer to viewer and handle the loaded report
        /// </summary>
        public Microsoft.Reporting.WinForms.ReportViewer reportViewer1;

    }
}
