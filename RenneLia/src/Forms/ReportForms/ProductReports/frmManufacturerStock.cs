/*
 * Shows one manufacturer's products in a background-loaded list once LoadReport has set the
 * manufacturer and range; until then a refresh loads nothing. LoadReport stores the manufacturer
 * in mfgId and mfgName, DoLoadReportAsyncRecords fetches the stock rows into lstStock, and
 * LoadReportAsyncRecords_Completed shows them with totals above and the name as print sub-header.
 * Every decimal cell is written in its row's own quantity format.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia.Common;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CustomControls;
using RenneLia.Reports.BAL.InventoryReportsBL.ProductReportsBL;
using RenneLia.Reports.Entities.InventoryReportEntity;

namespace RenneLia.Forms.ReportForms.ProductReports
{
    /// <summary>
    /// The opening, inward, outward and balance quantity of each product of one manufacturer;
    /// opened from the manufacturer stock summary.
    /// </summary>
    public class frmManufacturerStock : BaseProductReportForm
    {
        private readonly ManufacturerReportBAL manufacturerReportBAL;
        private readonly BoldLabel lblTotals;
        /// <summary>
        /// Filled by the background step and read when it completes.
        /// </summary>
        private List<ManufacturerStockEntity> lstStock;
        private Guid mfgId;
        private string mfgName;

        public frmManufacturerStock()
        {
            DateFilter = Enums.DateFilterTypeEnum.DateRange;
            Text = "Manufacturer Stock";
            Title = "Manufacturer Stock";
            WindowState = FormWindowState.Maximized;
            manufacturerReportBAL = new ManufacturerReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            lblTotals = new BoldLabel { AutoSize = true, Location = new System.Drawing.Point(4, 4) };
            panelOpeningBalance.Controls.Add(lblTotals);
            // There is no lower list, so the split's bottom panel is hidden.
            HideSplitBottomPanel();
            ListViewObject.FormatCellEventArgs += listControl_FormatCellEventArgs;
            ReportListViewControl = ListViewObject;
            ReportListViewControl.BringToFront();
        }

        /// <summary>
        /// Shows the products of the manufacturer from startDate to endDate.
        /// </summary>
        public void LoadReport(Guid mfgId, string mfgName, DateTime startDate, DateTime endDate)
        {
            this.mfgId = mfgId;
            this.mfgName = mfgName;
            StartDate = startDate;
            EndDate = endDate;
            Title = string.Format("Manufacturer Stock : {0}", mfgName);
            // The caption is set after the dates, so it shows the range passed in rather than the
            // previous one.
            SetDateCaption();
            RefreshReport();
        }

        public override void RefreshReport()
        {
            // mfgId stays Guid.Empty until LoadReport, so a refresh before that only runs the base
            // refresh.
            if (mfgId != Guid.Empty)
                LoadReportAsync();
            base.RefreshReport();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            lstStock = manufacturerReportBAL.GetManufacturerProductStocks(mfgId, StartDate, EndDate);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null && lstStock != null)
            {
                Generator.GenerateColumns(ReportListViewControl.OLVListControl, typeof(ManufacturerStockEntity));
                // The four bulk columns are shown only when the unit conversion setting is on; a
                // column not found by name is skipped.
                bool showBulk = RenneLia.Common.Settings.SettingVariables.Product.ShowUnitConversation;
                foreach (var name in new[] { "BulkOpeningQuantity", "BulkInwardQuantity", "BulkOutwardQuantity", "BulkBalanceQuantity" })
                {
                    var column = ReportListViewControl.OLVListControl.Columns[name] as OLVColumn;
                    if (column != null)
                        column.IsVisible = showBulk;
                }
                // RebuildColumns applies the visibility changes made above.
                ReportListViewControl.OLVListControl.RebuildColumns();
                ReportListViewControl.OLVListControl.ShowGroups = false;
                ReportListViewControl.OLVListControl.SetObjects(lstStock);
                // Totals always use two decimals, whatever each row's quantity format.
                lblTotals.Text = string.Format("Opening : {0}    Inward : {1}    Outward : {2}    Balance : {3}",
                    lstStock.Sum(s => s.OpeningQuantity).ToString("0.00"), lstStock.Sum(s => s.InwardQuantity).ToString("0.00"),
                    lstStock.Sum(s => s.OutwardQuantity).ToString("0.00"), lstStock.Sum(s => s.BalanceQuantity).ToString("0.00"));
                // The manufacturer's name goes under the heading of the printed list.
                ReportListViewControl.PrintSubHeader1 = mfgName;
                ReportListViewControl.Focus();
            }
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            var entity = (ManufacturerStockEntity)e.Model;
            object value = e.Column.GetValue(entity);
            // Only decimal values are reformatted; other cells keep their default text.
            if (value is decimal)
            {
                // The row's QuantityFormat is used when set; for example, "0.000" shows 12.5 as
                // 12.500, and with no format it shows as 12.50.
                e.SubItem.Text = ((decimal)value).ToString(string.IsNullOrEmpty(entity.QuantityFormat) ? "0.00" : entity.QuantityFormat);
            }
        }

        public override void Print()
        {
            ReportListViewControl.ShowPrintPreview();
            base.Print();
        }
    }
}
