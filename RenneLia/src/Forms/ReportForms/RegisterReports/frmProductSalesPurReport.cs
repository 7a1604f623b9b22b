/*
 * Shows purchase and sales rows for a date range, optionally filtered to one product, in the list
 * view inherited from the base report form. LoadReports or an F6 product pick updates the shared
 * filter state (StartDate, EndDate, productId, productName) and calls RefreshReport, which starts
 * the base class's background load. DoLoadReportAsyncRecords fetches rows through the BAL inside
 * the background work, and the completion handler builds columns and binds those rows. Cell
 * formatting applies the business formats, and a row double-click opens the product ledger for
 * that row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RenneLia;
using RenneLia.Common;
using RenneLia.Reports.ListView.Entities;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using BrightIdeasSoftware;
using RenneLia.Common.Settings;
using RenneLia.BAL.Reports;

namespace RenneLia.Forms.ReportForms.RegisterReports
{
    public partial class frmProductSalesPurReport : BaseProductReportForm
    {
        /// <summary>
        /// Built from the current user, business and year in GlobalVariables, so every query this
        /// form runs is scoped to them.
        /// </summary>
        ProductReportBAL productReportBAL = null;
        /// <summary>
        /// Filled during the background work and read only in the completion handler, so binding
        /// has to wait for completion.
        /// </summary>
        private List<ProductPurchaseSalesReportEntity> lstPurchaseSalesSummary = null;
        Controls.ctlSelectList selectList;
        string productName = "All Products  [F6-Change Product]";
        /// <summary>
        /// Null is passed unchanged to the BAL query, so the report is not filtered to a single
        /// product.
        /// </summary>
        Guid? productId = null;

        public frmProductSalesPurReport()
        {
            InitializeComponent();
            DateFilter = Enums.DateFilterTypeEnum.FinancialYear;
            productReportBAL =  new RenneLia.BAL.Reports.ProductReportBAL(GlobalVariables.UserId,
                                                                                GlobalVariables.BusinessId,
                                                                                GlobalVariables.YearId);
            // Has to be assigned before the event subscriptions below, which go through
            // ReportListViewControl.
            ReportListViewControl = ListViewObject;
            splitContainer1.Panel2Collapsed = true;


            ReportListViewControl.DoubleClickEventArgs += new EventHandler<ReportListviewDoubleClickEventArgs>(ReportListViewControl_DoubleClickEventArgs);
            ReportListViewControl.FormatCellEventArgs += new EventHandler<FormatCellEventArgs>(listControl_FormatCellEventArgs);
            ReportListViewControl.OLVListControl.ShowGroups = false;
            HideSplitBottomPanel();
        }

        /// <summary>
        /// Example: a null or empty productName gives the caption "All Products  - [F6 - Change
        /// Product]", with two spaces because the fallback text ends in a space.
        /// </summary>
        public void LoadReports(DateTime startDate, DateTime endDate, Guid? productId, string productName)
        {
            StartDate = startDate;
            EndDate = endDate;
            this.productId = productId;
            this.productName = String.Format("{0} - [F6 - Change Product]", String.IsNullOrEmpty(productName) ? "All Products " : productName);
            lblProductName.Text = this.productName;
            RefreshReport();
        }

        public override void RefreshReport()
        {
            // The caption is set before the load starts, and base.RefreshReport runs only after
            // the load has been started.
            SetDateCaption();
            LoadReportAsync();
            base.RefreshReport();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // This runs inside the background work, so it only stores the result and touches no
            // controls.
            lstPurchaseSalesSummary = productReportBAL.GetProductPurchaseSalesReport(StartDate, EndDate, productId);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // Columns are generated again from the entity type on every successful load, and
                // RebuildColumns runs before SetObjects so the rows bind to the new columns. On
                // error, nothing is rebound and the previous rows stay visible, but the base
                // handler still runs.
                Generator.GenerateColumns(this.ReportListViewControl.OLVListControl, typeof(ProductPurchaseSalesReportEntity));
                this.ReportListViewControl.OLVListControl.RebuildColumns();
                this.ReportListViewControl.OLVListControl.SetObjects(lstPurchaseSalesSummary);
                ReportListViewControl.Focus();
            }
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            // Columns are matched by Name, and any other column keeps its default text. Quantity
            // uses each row's own QuantityFormat, while the rates, amounts and percentages all use
            // the business AmountFormat.
            ProductPurchaseSalesReportEntity obj = (ProductPurchaseSalesReportEntity)((FormatRowEventArgs)e).Model;

            if (e.Column.Name == "Quantity")
            {
                e.SubItem.Text = obj.Quantity.ToString(obj.QuantityFormat);
            }
            else if (e.Column.Name == "Rate")
            {
                e.SubItem.Text = obj.Rate.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "Amount")
            {
                e.SubItem.Text = obj.Amount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "TaxPercentage")
            {
                e.SubItem.Text = obj.TaxPercentage.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "TaxAmount")
            {
                e.SubItem.Text = obj.TaxAmount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "DiscPercentage")
            {
                e.SubItem.Text = obj.DiscPercentage.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "DiscAmount")
            {
                e.SubItem.Text = obj.DiscAmount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "InvoiceDate")
            {
                e.SubItem.Text = obj.InvoiceDate.ToString(SettingVariables.Business.DateFormat);
            }
        }

        void ReportListViewControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                // The ledger gets the invoice date as both its start and end date, so it covers
                // only that single day.
                RenneLia.Reports.ListView.Entities.ProductPurchaseSalesReportEntity obj = e.SelectedItem.RowObject as RenneLia.Reports.ListView.Entities.ProductPurchaseSalesReportEntity;
                RenneLia.ReportForms.ProductReports.frmProductLedger frm = (RenneLia.ReportForms.ProductReports.frmProductLedger)WindowManager.OpenWindow(WindowManager.WindowInstances.Product_Ledger, true, false, null, false);
                frm.LoadProductLedger(obj.ProductId, obj.ProductName, obj.InvoiceDate, obj.InvoiceDate);
            }
        }

        private void frmProductSalesPurDailySummary_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6)
            {
                ShowProductList();
            }
        }

        void ShowProductList()
        {
            selectList = ShowSelectList(RenneLia.Controls.ctlSelectList.TypeOfListEnum.Product);
            selectList.OnDoubleClick += new EventHandler<ListviewDoubleClickEventArgs>(selectList_OnDoubleClick);
        }

        void selectList_OnDoubleClick(object sender, ListviewDoubleClickEventArgs e)
        {
            // The handler is removed first, so each F6 subscription fires only once even though
            // ShowProductList adds a new one every time.
            selectList.OnDoubleClick -= new EventHandler<ListviewDoubleClickEventArgs>(selectList_OnDoubleClick);
            HideSelectList(this.ListViewObject.OLVListControl);
            if (e.SelectedItem != null)
            {
                // After a pick, the caption is only the item text, without the F6 hint that
                // LoadReports adds.
                productName = e.SelectedItem.Text;
                lblProductName.Text = productName;
                // Tag must hold Guid text, because the Guid constructor throws a FormatException
                // on any other string.
                productId = new Guid(e.Tag.ToString());
                RefreshReport();
            }
        }

        private void frmProductSalesPurDailySummary_FormClosedCompleted(object sender, RenneLia.EventArguments.WindowCloseEventArgs e)
        {
            // The close is reported to WindowManager under the
            // Product_Purchase_Sales_Daily_Summary instance key.
            WindowManager.WindowClosed(WindowManager.WindowInstances.Product_Purchase_Sales_Daily_Summary);
        }

        public override void Print()
        {
            ListViewObject.ShowPrintPreview();
            base.Print();
        }

        private void tsbPartyAndProductWiseAggSales_Click(object sender, EventArgs e)
        {
            frmProductPartySalesPurSummary frm = (frmProductPartySalesPurSummary)WindowManager.OpenWindow(WindowManager.WindowInstances.Product_Party_Purchase_Sales_Daily_Summary, true, false, null, false);
            // The summary opens with the same dates, a null product and an empty name, so it
            // covers all products.
            frm.LoadReports(StartDate, EndDate, null, string.Empty);
        }
    }
}
