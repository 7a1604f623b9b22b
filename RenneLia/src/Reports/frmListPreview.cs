/*
 * Shows a report as a print layout in a maximized window, with a ReportViewer under a title bar
 * that holds a Close button. A caller builds the form and calls LoadReport, which passes the
 * viewer and a ReportProperty to ReportLoader and then re-renders. Load refreshes again when the
 * form is shown. Closing by any path reports to clsWindowManager.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using DynamicRDLCGenerator;
using RenneLia.CustomControls;
using Hosp.Reports;
using RenneLia;
using Microsoft.Reporting.WinForms;

/// <summary>
/// Description : This Form is common (General) Preview form for all the reports where user can see
/// the output as print layout
/// </summary>

namespace RenneLia.Reports
{
    /// <summary>
    /// Maximized print-layout preview shared by list reports; the caller supplies the report
    /// through LoadReport.
    /// </summary>
    public class frmListPreview : RenneLia.BaseWindow
    {
        DataTable datatable;
        private NormalPanel normalPanel2;
        private CloseButton btnClose;
        private BigBoldLabel lblTitle;
        private ReportViewer reportViewer1;
        private IContainer components = null;

        public frmListPreview()
        {
            // LoadReport needs reportViewer1, which exists only once this call has run.
            InitializeComponent();
        }

        public void LoadReport(ReportProperty reportProperty)
        {
            // The viewer must hold the definition before RefreshReport renders it; without the
            // refresh an already shown form keeps its old output.
            ReportLoader reportLoader = new ReportLoader();
            reportLoader.LoadReport(this.reportViewer1, reportProperty);
            this.reportViewer1.RefreshReport();
        }

        private void frmReportPreview_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Runs on every close path, whether the button, Escape or the window frame, so the
            // window manager always hears of it.
            clsWindowManager.WindowClosed(clsWindowManager.WindowInstances.ListReportPreview);
            if (datatable != null)
            {
                datatable.Dispose();
            }
        }

        private void frmReportPreview_Load(object sender, EventArgs e)
        {
            // Renders any report that was loaded before the form was first shown.
            this.reportViewer1.RefreshReport();
        }

        private void frmReportPreview_Enter(object sender, EventArgs e)
        {
            
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Escape also lands here, because btnClose is the form's CancelButton.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// After the SetChildIndex calls, normalPanel2 sits behind reportViewer1, so it docks first
        /// and takes the top edge, and the viewer fills the space left below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.normalPanel2 = new NormalPanel();
            this.lblTitle = new BigBoldLabel();
            this.btnClose = new CloseButton();
            this.reportViewer1 = new ReportViewer();
            this.normalPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanel2
            // 
            this.normalPanel2.BorderStyle = BorderStyle.FixedSingle;
            this.normalPanel2.Controls.Add(this.lblTitle);
            this.normalPanel2.Controls.Add(this.btnClose);
            this.normalPanel2.Dock = DockStyle.Top;
            this.normalPanel2.Location = new Point(0, 28);
            this.normalPanel2.Name = "normalPanel2";
            this.normalPanel2.Size = new Size(1255, 35);
            this.normalPanel2.TabIndex = 22;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Arial Narrow", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new Point(3, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(70, 20);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "Preview";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Arial Narrow", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new Point(1144, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(97, 31);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = DockStyle.Fill;
            this.reportViewer1.Location = new Point(0, 63);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.ShowRefreshButton = false;
            this.reportViewer1.Size = new Size(1255, 569);
            this.reportViewer1.TabIndex = 23;
            // 
            // frmListPreview
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(1255, 654);
            this.Controls.Add(this.reportViewer1);
            this.Controls.Add(this.normalPanel2);
            this.Name = "frmReportPreview";
            this.Text = "Preview";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosed += new FormClosedEventHandler(this.frmReportPreview_FormClosed);
            this.Load += new EventHandler(this.frmReportPreview_Load);
            this.Enter += new EventHandler(this.frmReportPreview_Enter);
            this.Controls.SetChildIndex(this.normalPanel2, 0);
            this.Controls.SetChildIndex(this.reportViewer1, 0);
            this.normalPanel2.ResumeLayout(false);
            this.normalPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
