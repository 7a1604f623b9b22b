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
    public partial class frmTaxComputationHSNSummary
    {
       /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private NormalPanel normalPanelBody;
        private BigBoldLabel lblTotalCGST;
        private BigBoldLabel lblAssessValue;
        private BigBoldLabel lblTotalIGST;
        private BigBoldLabel lblTotalSGST;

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
            normalPanelBody = new NormalPanel();
            lblAssessValue = new BigBoldLabel();
            lblTotalCGST = new BigBoldLabel();
            lblTotalSGST = new BigBoldLabel();
            lblTotalIGST = new BigBoldLabel();
            normalPanelFooter.SuspendLayout();
            pnlHeaderTitle.SuspendLayout();
            SuspendLayout();
            // 
            // normalPanelFooter
            // 
            normalPanelFooter.Controls.Add(lblTotalIGST);
            normalPanelFooter.Controls.Add(lblTotalSGST);
            normalPanelFooter.Controls.Add(lblTotalCGST);
            normalPanelFooter.Controls.Add(lblAssessValue);
            normalPanelFooter.Location = new System.Drawing.Point(0, 816);
            normalPanelFooter.Margin = new Padding(3, 4, 3, 4);
            normalPanelFooter.Size = new System.Drawing.Size(1286, 44);
            normalPanelFooter.Controls.SetChildIndex(lblAssessValue, 0);
            normalPanelFooter.Controls.SetChildIndex(lblTotalCGST, 0);
            normalPanelFooter.Controls.SetChildIndex(lblTotalSGST, 0);
            normalPanelFooter.Controls.SetChildIndex(lblTotalIGST, 0);
            // 
            // pnlHeaderTitle
            // 
            pnlHeaderTitle.Location = new System.Drawing.Point(0, 29);
            pnlHeaderTitle.Margin = new Padding(3, 4, 3, 4);
            pnlHeaderTitle.Size = new System.Drawing.Size(1286, 24);
            lblHelp.Location = new System.Drawing.Point(1031, 0);
            // 
            // normalPanelBody
            // 
            normalPanelBody.Dock = DockStyle.Fill;
            normalPanelBody.Location = new System.Drawing.Point(0, 53);
            normalPanelBody.Name = "normalPanelBody";
            normalPanelBody.Size = new System.Drawing.Size(1286, 763);
            normalPanelBody.TabIndex = 35;
            // 
            // lblAssessValue
            // 
            lblAssessValue.AutoSize = true;
            lblAssessValue.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblAssessValue.Location = new System.Drawing.Point(225, 9);
            lblAssessValue.Name = "lblAssessValue";
            lblAssessValue.Size = new System.Drawing.Size(174, 20);
            lblAssessValue.TabIndex = 36;
            lblAssessValue.Text = "Total Assess Amount: 0.00";
            // 
            // lblTotalCGST
            // 
            lblTotalCGST.AutoSize = true;
            lblTotalCGST.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTotalCGST.Location = new System.Drawing.Point(477, 9);
            lblTotalCGST.Name = "lblTotalCGST";
            lblTotalCGST.Size = new System.Drawing.Size(113, 20);
            lblTotalCGST.TabIndex = 37;
            lblTotalCGST.Text = "Total CGST: 0.00";
            // 
            // lblTotalSGST
            // 
            lblTotalSGST.AutoSize = true;
            lblTotalSGST.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTotalSGST.Location = new System.Drawing.Point(658, 9);
            lblTotalSGST.Name = "lblTotalSGST";
            lblTotalSGST.Size = new System.Drawing.Size(113, 20);
            lblTotalSGST.TabIndex = 38;
            lblTotalSGST.Text = "Total SGST: 0.00";
            // 
            // lblTotalIGST
            // 
            lblTotalIGST.AutoSize = true;
            lblTotalIGST.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTotalIGST.Location = new System.Drawing.Point(822, 9);
            lblTotalIGST.Name = "lblTotalIGST";
            lblTotalIGST.Size = new System.Drawing.Size(108, 20);
            lblTotalIGST.TabIndex = 39;
            lblTotalIGST.Text = "Total IGST: 0.00";
            // 
            // frmTaxComputationHSNSummary
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1286, 860);
            Controls.Add(normalPanelBody);
            Margin = new Padding(3, 9, 3, 9);
            Name = "frmTaxComputationHSNSummary";
            Text = "Tax Computation HSN Wise";
            Title = "Tax Computation HSN Wise";
            WindowState = FormWindowState.Maximized;
            FormClosed += new FormClosedEventHandler(frmTaxComputationTaxPerSummary_FormClosed);
            Controls.SetChildIndex(pnlHeaderTitle, 0);
            Controls.SetChildIndex(normalPanelFooter, 0);
            Controls.SetChildIndex(normalPanelBody, 0);
            normalPanelFooter.ResumeLayout(false);
            normalPanelFooter.PerformLayout();
            pnlHeaderTitle.ResumeLayout(false);
            pnlHeaderTitle.PerformLayout();
            ResumeLayout(false);

        }

        #endregion
    }
}
