namespace RenneLia.ReportForms.Invoices
{
    partial class frmSalesOrderPreview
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
            this.normalPanel3 = new RenneLia.CustomControls.NormalPanel();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.normalPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Location = new System.Drawing.Point(0, 56);
            this.pnlMain.Size = new System.Drawing.Size(1213, 427);
            // 
            // normalPanel2
            // 
            this.normalPanel2.Location = new System.Drawing.Point(0, 21);
            this.normalPanel2.Size = new System.Drawing.Size(1213, 35);
            // 
            // normalPanel3
            // 
            this.normalPanel3.Controls.Add(this.reportViewer1);
            this.normalPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalPanel3.Location = new System.Drawing.Point(0, 56);
            this.normalPanel3.Name = "normalPanel3";
            this.normalPanel3.Size = new System.Drawing.Size(1213, 427);
            this.normalPanel3.TabIndex = 25;
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(1213, 427);
            this.reportViewer1.TabIndex = 26;
            // 
            // frmSalesOrderPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1213, 483);
            this.Controls.Add(this.normalPanel3);
            this.Name = "frmSalesOrderPreview";
            this.Text = "Sales Order Print";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSalesInvoicePreview_FormClosed);
            this.Load += new System.EventHandler(this.frmSalesInvoicePreview_Load);
            this.Controls.SetChildIndex(this.normalPanel2, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.Controls.SetChildIndex(this.normalPanel3, 0);
            this.normalPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private RenneLia.CustomControls.NormalPanel normalPanel3;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
    }
}
