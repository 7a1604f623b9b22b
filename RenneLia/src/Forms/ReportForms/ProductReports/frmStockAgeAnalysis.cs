/*
 * Stock ageing report form that extends BaseProductReportForm and adds its own controls to the
 * inherited panelOpeningBalance, where the user picks one of three ageing bases and sees the
 * product group filter. The constructor only runs the designer setup. Dispose releases the
 * designer container before handing off to the base class.
 */
namespace RenneLia.Forms.ReportForms.ProductReports
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.Reporting.WinForms;
    using RenneLia.CoreControls.BaseDialogs;
    using RenneLia.Common;
    using RenneLia.BAL;
    using RenneLia.Reports.BAL;
    using RenneLia.Reports.Entities;
    using RenneLia.Utility;
    using RenneLia.Enums;
    using RenneLia.CustomControls;

    /// <summary>
    /// Report form whose panel holds three radio buttons picking the ageing basis and a label
    /// showing the product group filter; layout and controls come from BaseProductReportForm.
    /// </summary>
    public class frmStockAgeAnalysis : BaseProductReportForm
    {
        #region FIELDS

        /// <summary>
        /// Null means no group filter, matching the label's "All Product Groups" text.
        /// </summary>
        private Guid? groupId;
        private string groupName;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// All three radio buttons sit in the same panel, so WinForms lets only one be checked at a
        /// time; the designer code checks none of them.
        /// </summary>
        private System.Windows.Forms.RadioButton rbMFGDate;
        private System.Windows.Forms.RadioButton rbExpiryDate;
        private System.Windows.Forms.RadioButton rbStockMovement;
        /// <summary>
        /// Docked left, this label takes the panel's left edge, clear of the radio buttons at fixed
        /// x positions 490, 618 and 742.
        /// </summary>
        private BoldLabel lblGroup;
        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Initializes a new instance of the <see cref="frmStockAgeAnalysis" /> class.
        /// </summary>
        public frmStockAgeAnalysis()
        {
            this.InitializeComponent();
        }

        #endregion
        #region Methods

        protected override void Dispose(bool disposing)
        {
            // Designer components may never be created, so the null check keeps disposal from
            // failing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base form always releases its own
            // resources.
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Adds the radio buttons and label to the inherited panelOpeningBalance rather than
        /// creating a new panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbExpiryDate = new System.Windows.Forms.RadioButton();
            this.rbMFGDate = new System.Windows.Forms.RadioButton();
            this.rbStockMovement = new System.Windows.Forms.RadioButton();
            this.lblGroup = new RenneLia.CustomControls.BoldLabel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelOpeningBalance.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(0, 52);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainer1.Size = new System.Drawing.Size(1030, 571);
            this.splitContainer1.SplitterDistance = 390;
            this.splitContainer1.SplitterWidth = 5;
            // 
            // panelOpeningBalance
            // 
            this.panelOpeningBalance.Controls.Add(this.lblGroup);
            this.panelOpeningBalance.Controls.Add(this.rbStockMovement);
            this.panelOpeningBalance.Controls.Add(this.rbMFGDate);
            this.panelOpeningBalance.Controls.Add(this.rbExpiryDate);
            this.panelOpeningBalance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelOpeningBalance.Size = new System.Drawing.Size(1028, 35);
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 623);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1030, 41);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 29);
            this.pnlHeaderTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1030, 23);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(775, 0);
            // 
            // rbExpiryDate
            // 
            this.rbExpiryDate.AutoSize = true;
            this.rbExpiryDate.Location = new System.Drawing.Point(490, 4);
            this.rbExpiryDate.Name = "rbExpiryDate";
            this.rbExpiryDate.Size = new System.Drawing.Size(79, 17);
            this.rbExpiryDate.TabIndex = 1;
            this.rbExpiryDate.TabStop = true;
            this.rbExpiryDate.Text = "Expiry Date";
            this.rbExpiryDate.UseVisualStyleBackColor = true;
            // 
            // rbMFGDate
            // 
            this.rbMFGDate.AutoSize = true;
            this.rbMFGDate.Location = new System.Drawing.Point(618, 4);
            this.rbMFGDate.Name = "rbMFGDate";
            this.rbMFGDate.Size = new System.Drawing.Size(74, 17);
            this.rbMFGDate.TabIndex = 2;
            this.rbMFGDate.TabStop = true;
            this.rbMFGDate.Text = "MFG Date";
            this.rbMFGDate.UseVisualStyleBackColor = true;
            // 
            // rbStockMovement
            // 
            this.rbStockMovement.AutoSize = true;
            this.rbStockMovement.Location = new System.Drawing.Point(742, 4);
            this.rbStockMovement.Name = "rbStockMovement";
            this.rbStockMovement.Size = new System.Drawing.Size(106, 17);
            this.rbStockMovement.TabIndex = 3;
            this.rbStockMovement.TabStop = true;
            this.rbStockMovement.Text = "Stock Movement";
            this.rbStockMovement.UseVisualStyleBackColor = true;
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblGroup.Location = new System.Drawing.Point(0, 0);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(168, 13);
            this.lblGroup.TabIndex = 3;
            this.lblGroup.Text = "[All Product Groups :: F6- Change]";
            // 
            // frmStockAgeAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1030, 664);
            this.Margin = new System.Windows.Forms.Padding(3, 9, 3, 9);
            this.Name = "frmStockAgeAnalysis";
            this.Text = "Stock Aging Analysis";
            this.Title = "Stock Aging Analysis";
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panelOpeningBalance.ResumeLayout(false);
            this.panelOpeningBalance.PerformLayout();
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
