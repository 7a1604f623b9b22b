/*
 * Shows the products that are not selling as a dashboard panel: a bold title over an object list
 * view. LoadReport asks DashboardReportBAL for the rows of the current user, business and year.
 * Show then builds the columns from the row type, fills the grid and puts the row count in the
 * title.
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
    /// The products in stock that have not sold lately, with their last purchase and sale dates.
    /// </summary>
    public class ctlDashboardProductsNotSelling : UserControl
    {
        private readonly BoldLabel lblTitle;
        private readonly ctlCustomObjectListViewControl listControl;

        public ctlDashboardProductsNotSelling()
        {
            lblTitle = new BoldLabel { Dock = DockStyle.Top, AutoSize = false, Height = 22, Text = "Products Not Selling" };
            listControl = new ctlCustomObjectListViewControl { Dock = DockStyle.Fill };
            // The list is added before the title because docking works in reverse z-order. The
            // title, added last, is docked to the top first, and the list fills the rest. In the
            // other order the list would cover the title.
            Controls.Add(listControl);
            Controls.Add(lblTitle);
        }

        /// <summary>
        /// Reads the figures again from DashboardReportBAL.
        /// </summary>
        public void LoadReport()
        {
            var dashboardReportBAL = new DashboardReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            var rows = dashboardReportBAL.ListNotSellingProducts();
            // For 12 rows the title reads "Products Not Selling (12 products)". A null result
            // gives no summary, so the plain title is kept.
            Show(rows, rows == null ? null : rows.Count + " products");
        }

        private void Show<T>(List<T> rows, string summary)
        {
            // Columns come from the public properties of T on every load. A null list is swapped
            // for an empty one, so the grid is cleared rather than left stale.
            Generator.GenerateColumns(listControl.OLVListControl, typeof(T));
            listControl.OLVListControl.ShowGroups = false;
            listControl.OLVListControl.SetObjects(rows ?? new List<T>());
            lblTitle.Text = string.IsNullOrEmpty(summary) ? "Products Not Selling" : string.Format("Products Not Selling ({0})", summary);
        }
    }
}
