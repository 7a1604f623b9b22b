/*
 * Shows the best selling products as a dashboard panel: a title over an object list view.
 * LoadReport merges two lists from DashboardReportBAL, the top products by quantity followed by
 * the top products by amount, into one list with each product once. It then hands the result to
 * Show with a count. Show builds the columns from the entity type and fills the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia.BAL.Reports;
using RenneLia.Common;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CustomControls;
using RenneLia.Reports.Entities.ReportEntity;

namespace RenneLia.Controls.DashboardControls
{
    /// <summary>
    /// The best selling products, by quantity and then by amount.
    /// </summary>
    public class ctlDashboardTopProducts : UserControl
    {
        private readonly BoldLabel lblTitle;
        private readonly ctlCustomObjectListViewControl listControl;

        public ctlDashboardTopProducts()
        {
            // The list is added before the title so that docking puts the title on top and the
            // list in the remaining space.
            lblTitle = new BoldLabel { Dock = DockStyle.Top, AutoSize = false, Height = 22, Text = "Top Selling Products" };
            listControl = new ctlCustomObjectListViewControl { Dock = DockStyle.Fill };
            Controls.Add(listControl);
            Controls.Add(lblTitle);
        }

        /// <summary>
        /// Reads the figures again from DashboardReportBAL.
        /// </summary>
        public void LoadReport()
        {
            var dashboardReportBAL = new DashboardReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            var top = dashboardReportBAL.GetTopSellingProducts();
            // The list starts empty, so a null result from the BAL shows an empty grid titled "0
            // products".
            var rows = new List<DashboardTopProductSaleEntity>();
            if (top != null)
            {
                // The quantity ranking comes first, and a null list in either ranking is treated
                // as empty.
                rows.AddRange(top.TopQuantityProducts ?? new List<DashboardTopProductSaleEntity>());
                // Only amount-ranked products whose ProductId is not yet listed are added. With
                // quantity A, B and amount B, C, the result is A, B, C. Where is evaluated while
                // items are being appended, so a product repeated within the amount list is also
                // kept once.
                rows.AddRange((top.TopAmountProducts ?? new List<DashboardTopProductSaleEntity>()).Where(w => !rows.Any(a => a.ProductId == w.ProductId)));
            }
            // The count is taken after the merge, so it is the number of distinct products shown.
            Show(rows, rows.Count + " products");
        }

        private void Show<T>(List<T> rows, string summary)
        {
            // Columns come from the properties of T, which here is DashboardTopProductSaleEntity.
            Generator.GenerateColumns(listControl.OLVListControl, typeof(T));
            listControl.OLVListControl.ShowGroups = false;
            listControl.OLVListControl.SetObjects(rows ?? new List<T>());
            lblTitle.Text = string.IsNullOrEmpty(summary) ? "Top Selling Products" : string.Format("Top Selling Products ({0})", summary);
        }
    }
}
