/*
 * Shows each state's sales for each financial year as a dashboard panel: a title over an object
 * list view. LoadReport gets the rows from DashboardReportBAL, which is scoped to the current
 * user, business and year, and puts the sum of TotalAmount in the title. Show builds the columns
 * from the row type and fills the grid.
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
    /// The sales of each state in each financial year.
    /// </summary>
    public class ctlDashboardStateWiseYearlySales : UserControl
    {
        private readonly BoldLabel lblTitle;
        private readonly ctlCustomObjectListViewControl listControl;

        public ctlDashboardStateWiseYearlySales()
        {
            // The title is docked to the top and the list fills the rest. Adding the title last is
            // what keeps it from being covered.
            lblTitle = new BoldLabel { Dock = DockStyle.Top, AutoSize = false, Height = 22, Text = "State-wise Yearly Sales" };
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
            // No year is passed, so the rows span the years the BAL returns rather than only the
            // current one.
            var rows = dashboardReportBAL.GetStateWiseYearlySales();
            // With totals 5000 and 2500.25, the title shows "Total 7500.25", always with two
            // decimals. A null result keeps the plain title.
            Show(rows, rows == null ? null : "Total " + rows.Sum(s => s.TotalAmount).ToString("0.00"));
        }

        private void Show<T>(List<T> rows, string summary)
        {
            // Columns follow the properties of T, and a null list is replaced by an empty one.
            Generator.GenerateColumns(listControl.OLVListControl, typeof(T));
            listControl.OLVListControl.ShowGroups = false;
            listControl.OLVListControl.SetObjects(rows ?? new List<T>());
            lblTitle.Text = string.IsNullOrEmpty(summary) ? "State-wise Yearly Sales" : string.Format("State-wise Yearly Sales ({0})", summary);
        }
    }
}
