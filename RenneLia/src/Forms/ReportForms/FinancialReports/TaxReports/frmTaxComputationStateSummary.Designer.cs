using BrightIdeasSoftware;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.DialogControls;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CustomControls;
using RenneLia.Reports.BAL.TaxReportsBL.TaxComputation;
using RenneLia.Reports.Entities.TaxEntity;
using System.ComponentModel;
using System.Windows.Forms;

namespace RenneLia.Forms.ReportForms.FinancialReports.TaxReports
{
    public partial class frmTaxComputationStateSummary
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private NormalPanel pnlMain;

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
            pnlMain = new NormalPanel();
            pnlHeaderTitle.SuspendLayout();
            SuspendLayout();
            // 
            // normalPanelFooter
            // 
            normalPanelFooter.Location = new System.Drawing.Point(0, 588);
            normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
            // 
            // pnlHeaderTitle
            // 
            pnlHeaderTitle.Location = new System.Drawing.Point(0, 21);
            pnlHeaderTitle.Size = new System.Drawing.Size(1255, 18);
            // 
            // pnlMain
            // 
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Location = new System.Drawing.Point(0, 39);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new System.Drawing.Size(1255, 549);
            pnlMain.TabIndex = 35;
            // 
            // frmTaxComputationStateSummary
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1255, 620);
            Controls.Add(pnlMain);
            Name = "frmTaxComputationStateSummary";
            Text = "Tax Computation State Summary";
            Title = "Tax Computation State Summary";
            WindowState = FormWindowState.Maximized;
            FormClosed += new FormClosedEventHandler(frmTaxComputationMonthSummary_FormClosed);
            Controls.SetChildIndex(pnlHeaderTitle, 0);
            Controls.SetChildIndex(normalPanelFooter, 0);
            Controls.SetChildIndex(pnlMain, 0);
            pnlHeaderTitle.ResumeLayout(false);
            pnlHeaderTitle.PerformLayout();
            ResumeLayout(false);

        }

        #endregion
    }
}
