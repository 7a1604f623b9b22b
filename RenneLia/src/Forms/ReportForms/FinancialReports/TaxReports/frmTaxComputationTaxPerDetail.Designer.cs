using System;
using System.Collections.Generic;

namespace RenneLia.Forms.ReportForms.FinancialReports.TaxReports
{
    
    
    public class frmTaxComputationTaxPerDetail : RenneLia.CoreControls.BaseDialogs.BaseReportForm
    {
        
        public frmTaxComputationTaxPerDetail()
        {
            InitializeComponent();
            DateFilter = Enums.DateFilterTypeEnum.CurrentYear;
            
            ReportListViewControl = new RenneLia.CoreControls.ReportControls.ctlCustomObjectListViewControl();
            ReportListViewControl.Visible = true;
            pnlMain.Controls.Add(ReportListViewControl);
            ReportListViewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            ReportListViewControl.BringToFront();

            ReportListViewControl.OLVListControl.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            ReportListViewControl.FormatCellEventArgs += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(listControl_FormatCellEventArgs);
            ReportListViewControl.OLVListControl.ShowGroups = false;

            ReportListViewControl.DoubleClickEventArgs += new System.EventHandler<RenneLia.CoreControls.EventArguments.ReportListviewDoubleClickEventArgs>(
                ReportListViewControl_DoubleClickEventArgs);

            taxComputationReportBAL = new RenneLia.Reports.BAL.TaxReportsBL.TaxComputation.TaxComputationReportBAL(RenneLia.Common.GlobalVariables.UserId,
                                                                                                                       RenneLia.Common.GlobalVariables.BusinessId,
                                                                                                                       RenneLia.Common.GlobalVariables.YearId);
        }

        void ReportListViewControl_DoubleClickEventArgs(object sender, RenneLia.CoreControls.EventArguments.ReportListviewDoubleClickEventArgs e)
        {
            var taxComputationEntity = (RenneLia.Reports.Entities.TaxEntity.TaxComputationStatePercentageEntity)e.SelectedItem.RowObject;
                        
            taxComputationVouchersForm = (frmTaxComputationVouchers)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.TaxComputationVouchers, true, false);
            taxComputationVouchersForm.LoadReport(StartDate, EndDate, selectedTaxPercentage);            
        }
        
        private RenneLia.Reports.BAL.TaxReportsBL.TaxComputation.TaxComputationReportBAL taxComputationReportBAL;

        public void LoadReport(DateTime startDate, DateTime endDate, decimal taxPercentage)
        {
            StartDate = startDate;
            EndDate = endDate;
            selectedTaxPercentage = taxPercentage;
            SetDateCaption();
            RefreshReport();
        }

        public override void RefreshReport()
        {
            LoadReportAsync();            
            base.RefreshReport();
        }

        List<RenneLia.Reports.Entities.TaxEntity.TaxComputationStatePercentageEntity> lstTaxPercentageDetail;
        private decimal selectedTaxPercentage;
        private frmTaxComputationVouchers taxComputationVouchersForm;

        protected override void DoLoadReportAsyncRecords(object sender, System.ComponentModel.DoWorkEventArgs e)
        {            
            lstTaxPercentageDetail = taxComputationReportBAL.GetTaxComputationTaxTypeSummary(StartDate, EndDate, selectedTaxPercentage);

            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender,
           System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            BrightIdeasSoftware.Generator.GenerateColumns(ReportListViewControl.OLVListControl, typeof(RenneLia.Reports.Entities.TaxEntity.TaxComputationStatePercentageEntity));
            ReportListViewControl.OLVListControl.RebuildColumns();

            ReportListViewControl.OLVListControl.SetObjects(lstTaxPercentageDetail);
            ReportListViewControl.Focus();
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        private void listControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            var entity = (RenneLia.Reports.Entities.TaxEntity.TaxComputationStatePercentageEntity)e.Model;

            if (e.Column.Name == "SalesAssessValue")
            {
                if (entity.SalesAssessValue != null)
                {
                    e.SubItem.Text = entity.SalesAssessValue.Value.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat);
                }
            }
            else if (e.Column.Name == "SalesLineItemAmount")
            {
                if (entity.SalesLineItemAmount != null)
                {
                    e.SubItem.Text = entity.SalesLineItemAmount.Value.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat);
                }
            }
            else if (e.Column.Name == "PurchaseAssessValue")
            {
                if (entity.PurchaseAssessValue != null)
                {
                    e.SubItem.Text = entity.PurchaseAssessValue.Value.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat);
                }
            }
            else if (e.Column.Name == "PurchaseLineItemAmount")
            {
                if (entity.PurchaseLineItemAmount != null)
                {
                    e.SubItem.Text = entity.PurchaseLineItemAmount.Value.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat);
                }
            }
            else if (e.Column.Name == "IGSTSales")
            {
                if (entity.IGSTSales != null)
                {
                    e.SubItem.Text = entity.IGSTSales.Value.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat);
                }
            }
            else if (e.Column.Name == "CGSTSales")
            {
                if (entity.CGSTSales != null)
                {
                    e.SubItem.Text = entity.CGSTSales.Value.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat);
                }
            }
            else if (e.Column.Name == "SGSTSales")
            {
                if (entity.SGSTSales != null)
                {
                    e.SubItem.Text = entity.SGSTSales.Value.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat);
                }
            }
            else if (e.Column.Name == "IGSTPurchase")
            {
                if (entity.IGSTPurchase != null)
                {
                    e.SubItem.Text = entity.IGSTPurchase.Value.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat);
                }
            }
            else if (e.Column.Name == "CGSTPurchase")
            {
                if (entity.CGSTPurchase != null)
                {
                    e.SubItem.Text = entity.CGSTPurchase.Value.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat);
                }
            }
            else if (e.Column.Name == "SGSTPurchase")
            {
                if (entity.SGSTPurchase != null)
                {
                    e.SubItem.Text = entity.SGSTPurchase.Value.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat);
                }
            }
        }

        public override void Print()
        {
            ReportListViewControl.ShowPrintPreview();
            base.Print();
        }

        private void frmTaxComputationTaxPerSummary_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.TaxComputationPercentageDetail);
        }

        private void tsbTaxInvoiceDetail_Click(object sender, EventArgs e)
        {
            var taxComputationVouchersForm = (frmTaxComputationVouchers) RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.TaxComputationVouchers, true, false);
            taxComputationVouchersForm.LoadReport(RenneLia.Common.GlobalVariables.YearStartDate, RenneLia.Common.GlobalVariables.YearEndDate);
        }
       
        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTaxComputationTaxPerDetail));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbTaxInvoiceDetail = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.normalPanelFooter.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 588);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 29);
            this.pnlHeaderTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1255, 18);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 47);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1255, 541);
            this.pnlMain.TabIndex = 35;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbTaxInvoiceDetail,
            this.toolStripSeparator5});
            this.toolStrip1.Location = new System.Drawing.Point(137, 2);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(105, 25);
            this.toolStrip1.TabIndex = 39;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbTaxInvoiceDetail
            // 
            this.tsbTaxInvoiceDetail.AutoToolTip = false;
            this.tsbTaxInvoiceDetail.BackColor = System.Drawing.SystemColors.Info;
            this.tsbTaxInvoiceDetail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbTaxInvoiceDetail.Image = ((System.Drawing.Image)(resources.GetObject("tsbTaxInvoiceDetail.Image")));
            this.tsbTaxInvoiceDetail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTaxInvoiceDetail.Name = "tsbTaxInvoiceDetail";
            this.tsbTaxInvoiceDetail.Size = new System.Drawing.Size(87, 22);
            this.tsbTaxInvoiceDetail.Text = "Invoice Details";
            this.tsbTaxInvoiceDetail.Click += new System.EventHandler(this.tsbTaxInvoiceDetail_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // frmTaxComputationTaxPerDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 620);
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(3, 9, 3, 9);
            this.Name = "frmTaxComputationTaxPerDetail";
            this.Text = "Tax Computation Details";
            this.Title = "Tax Computation Details";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTaxComputationTaxPerSummary_FormClosed);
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
        private System.ComponentModel.IContainer components;

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbTaxInvoiceDetail;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    }
}
