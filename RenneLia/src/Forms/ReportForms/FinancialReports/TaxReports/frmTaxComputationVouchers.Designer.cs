using System;
using System.Collections.Generic;

namespace RenneLia.Forms.ReportForms.FinancialReports.TaxReports
{
    
    
    public class frmTaxComputationVouchers : RenneLia.CoreControls.BaseDialogs.BaseReportForm
    {
        
        public frmTaxComputationVouchers()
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
            var taxComputationEntity = (RenneLia.Reports.Entities.TaxEntity.TaxComputationVoucherEntity)e.SelectedItem.RowObject;

            frmOpen = RenneLia.WindowManager.GetAccountVoucherAlterInstanceByType(taxComputationEntity.ParentVoucherTypeId, taxComputationEntity.VoucherId);

            if (frmOpen != null)
            {
                frmOpen.FormClosedCompleted += FrmOpen_FormClosedCompleted;
            }
        }

        private void FrmOpen_FormClosedCompleted(object sender, RenneLia.EventArguments.WindowCloseEventArgs e)
        {
            frmOpen.FormClosedCompleted -= FrmOpen_FormClosedCompleted;

            if (e.Result == System.Windows.Forms.DialogResult.OK)            
                RefreshReport();            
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

        public void LoadReport(DateTime startDate, DateTime endDate)
        {
            StartDate = startDate;
            EndDate = endDate;
            selectedTaxPercentage = null;
            SetDateCaption();
            RefreshReport();
        }

        public override void RefreshReport()
        {
            LoadReportAsync();            
            base.RefreshReport();
        }

        List<RenneLia.Reports.Entities.TaxEntity.TaxComputationVoucherEntity> lstTaxVouchersDetail;
        private BaseWindow frmOpen;
        private decimal? selectedTaxPercentage;

        protected override void DoLoadReportAsyncRecords(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (selectedTaxPercentage != null)
                lstTaxVouchersDetail = taxComputationReportBAL.GetTaxComputationVoucherDetails(StartDate, EndDate, selectedTaxPercentage.Value);
            else
                lstTaxVouchersDetail = taxComputationReportBAL.GetTaxComputationVoucherDetails(StartDate, EndDate);

            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender,
           System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            BrightIdeasSoftware.Generator.GenerateColumns(ReportListViewControl.OLVListControl, typeof(RenneLia.Reports.Entities.TaxEntity.TaxComputationVoucherEntity));
            ReportListViewControl.OLVListControl.RebuildColumns();

            ReportListViewControl.OLVListControl.SetObjects(lstTaxVouchersDetail);
            ReportListViewControl.Focus();
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        private void listControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            var entity = (RenneLia.Reports.Entities.TaxEntity.TaxComputationVoucherEntity)e.Model;

            if (e.Column.Name == "AssessValue")
            {
                e.SubItem.Text = entity.AssessValue.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "NetAmount")
            {
                e.SubItem.Text = entity.NetAmount.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "IGGST")
            {
                e.SubItem.Text = entity.IGGST.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "CGST")
            {
                e.SubItem.Text = entity.CGST.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "SGST")
            {
                e.SubItem.Text = entity.SGST.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "TaxPercentage")
            {
                e.SubItem.Text = entity.TaxPercentage.ToString(RenneLia.Common.Settings.SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "InvoiceDate")
            {
                e.SubItem.Text = entity.InvoiceDate.ToString(RenneLia.Common.Settings.SettingVariables.Business.DateFormat);
            }                       
        }

        public override void Print()
        {
            ReportListViewControl.ShowPrintPreview();
            base.Print();
        }
        
        private void frmTaxComputationTaxPerSummary_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.TaxComputationVouchers);
        }

        private void frmTaxComputationVouchers_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F6)
            {
                LoadReport(RenneLia.Common.GlobalVariables.YearStartDate, RenneLia.Common.GlobalVariables.YearEndDate);
            }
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
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.pnlHeaderTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 588);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 21);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1255, 18);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 39);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1255, 549);
            this.pnlMain.TabIndex = 35;
            // 
            // frmTaxComputationVouchers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 620);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmTaxComputationVouchers";
            this.Text = "Tax Computation Details";
            this.Title = "Tax Computation Details (F6 - Show All)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTaxComputationTaxPerSummary_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTaxComputationVouchers_KeyDown);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;

        private RenneLia.CustomControls.NormalPanel pnlMain;
    }
}
