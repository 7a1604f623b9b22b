/*
 * Shows five dashboard controls stacked top to bottom, each docked to fill one of the top-docked
 * panels laid out in InitializeComponent, and has each load its data. The constructor builds the
 * panels, creates and adds the controls, then calls RefreshReport. A footer toolbar button opens
 * another window through WindowManager.
 */
using System;
using System.Windows.Forms;
using RenneLia.Controls.DashboardControls;

namespace RenneLia.ReportForms
{
    public partial class frmDashboard : RenneLia.CoreControls.BaseDialogs.BaseReportForm
    {
        #region Constructors

        public frmDashboard()
        {
            // This must run first because it creates the host panels that the dashboard controls
            // are added to below.
            InitializeComponent();
            DateFilter = DateFilterTypeEnum.None;
            CanPrint = false;
            this.HideShortKeyActions = true;

            dashboardSummaryControl = new ctlDashboardSummary { Dock = DockStyle.Fill };
            normalPanelDashboardSummary.Controls.Add(dashboardSummaryControl);

            dashboardStateWiseSalesControl = new ctlDashboardStateWiseYearlySales { Dock = DockStyle.Fill };
            normalPanelStateSummary.Controls.Add(dashboardStateWiseSalesControl);

            dashboardStateWiseMonthlySales = new ctlDashboardStateWiseMonthlySales { Dock = DockStyle.Fill };
            normalPanelStateMonthlySales.Controls.Add(dashboardStateWiseMonthlySales);

            dashboardTopProducts = new ctlDashboardTopProducts { Dock = DockStyle.Fill };
            normalPanelTopSellingProducts.Controls.Add(dashboardTopProducts);

            dashboardProductsNotSellingControl = new ctlDashboardProductsNotSelling { Dock = DockStyle.Fill };
            normalPanelProductSummary.Controls.Add(dashboardProductsNotSellingControl);

            // Populates the window right away; it depends on all five control fields having been
            // assigned above, otherwise LoadReport would be called on null.
            RefreshReport();
        }


        #endregion

        private ctlDashboardSummary dashboardSummaryControl;
        private ctlDashboardStateWiseYearlySales dashboardStateWiseSalesControl;
        private void tsbBuyerCategorization_Click(object sender, EventArgs e)
        {
            RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.MISBuyerCategorization, true);
        }
        ctlDashboardStateWiseMonthlySales dashboardStateWiseMonthlySales;
        ctlDashboardTopProducts dashboardTopProducts;
        ctlDashboardProductsNotSelling dashboardProductsNotSellingControl;
        /// <summary>
        /// Loads each control in the top-to-bottom order of their panels; an exception from one
        /// stops the later ones from loading.
        /// </summary>
        public override void RefreshReport()
        {
            dashboardSummaryControl.LoadReport();
            dashboardStateWiseSalesControl.LoadReport();
            dashboardStateWiseMonthlySales.LoadReport();
            dashboardTopProducts.LoadReport();
            dashboardProductsNotSellingControl.LoadReport();
        }
    }
}
