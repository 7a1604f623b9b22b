/*
 * Fetches the buyer and product quantities in one background call that returns both the row list
 * and a table of the same figures. The list goes to the upper view and the table is bound to the
 * grid in the lower split panel. The two fields shared between the background step and its
 * completion are set together by that one call, so both views cover the same range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia.BAL.Reports;
using RenneLia.Common;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.Reports.ListView.Entities;

namespace RenneLia.Forms.ReportForms.ProductReports
{
    /// <summary>
    /// The quantity of each product sold to each buyer over the range: the buyer and product rows
    /// above (grouped by buyer), and below the same figures as one row per buyer with a column
    /// per product.
    /// </summary>
    public class frmProductConsolidatedSalesQty : BaseProductReportForm
    {
        private readonly ProductReportBAL productReportBAL;
        private readonly DataGridView gridConsolidated;
        private List<ProductConsolidatedSalesQuantityEntity> lstQuantity;
        private DataTable tableConsolidated;

        public frmProductConsolidatedSalesQty()
        {
            DateFilter = Enums.DateFilterTypeEnum.DateRange;
            Text = "Product Consolidated Sales Quantity";
            Title = "Product Consolidated Sales Quantity";
            WindowState = FormWindowState.Maximized;
            productReportBAL = new ProductReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // Columns are sized to fit every cell, headers included.
            gridConsolidated = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
            splitContainer1.Panel2.Controls.Add(gridConsolidated);
            ReportListViewControl = ListViewObject;
            ReportListViewControl.BringToFront();
            RefreshReport();
        }

        public override void RefreshReport()
        {
            LoadReportAsync();
            base.RefreshReport();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // One call gives the table as its result and the row list through the out argument.
            tableConsolidated = productReportBAL.GetProductConsolidatedSalesQuantity(StartDate, EndDate, out lstQuantity);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only the list is checked for null; the grid is bound to whatever table came back.
            if (e.Error == null && lstQuantity != null)
            {
                Generator.GenerateColumns(ReportListViewControl.OLVListControl, typeof(ProductConsolidatedSalesQuantityEntity));
                ReportListViewControl.OLVListControl.RebuildColumns();
                ReportListViewControl.OLVListControl.ShowGroups = false;
                ReportListViewControl.OLVListControl.SetObjects(lstQuantity);
                // The grid is bound here, on the form's thread, not in the background step.
                gridConsolidated.DataSource = tableConsolidated;
                ReportListViewControl.Focus();
            }
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        public override void Print()
        {
            // The print preview covers the upper list only.
            ReportListViewControl.ShowPrintPreview();
            base.Print();
        }
    }
}
