/*
 * Shows a date-range purchase and sales report per product and party in a grouped list view,
 * optionally narrowed to one product. LoadReports or the F6 product picker set the filters. Every
 * refresh, including a toggle of the purchase checkbox, copies the checkbox state and starts the
 * base class's background load. DoLoadReportAsyncRecords fills lstPurchaseSalesSummary on the
 * worker. The completion handler then rebuilds the columns, sorts by party and then date, hides
 * the purchase columns when purchases are excluded, and binds the rows. Double-clicking a row
 * opens the product ledger for that row's product and day.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia.Controls;
using RenneLia.ReportForms.ProductReports;
using RenneLia.BAL.Reports;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.EventArguments;
using RenneLia.Reports.ListView.Entities;

namespace RenneLia.Forms.ReportForms.RegisterReports
{
    public partial class frmProductPartySalesPurSummary : BaseProductReportForm
    {
        private ProductReportBAL productReportBAL;
        /// <summary>
        /// Reaches lblProductName only when LoadReports or a picker selection writes it; until then
        /// the label keeps its designer text.
        /// </summary>
        private string productName = "All Products  [F6-Change Product]";
        private List<ProductPartyPurchaseSalesDailyReportEntity> lstPurchaseSalesSummary;
        private ctlSelectList selectList;
        /// <summary>
        /// Passed unchanged to the BAL query. It starts as null and is replaced by LoadReports or
        /// the F6 picker.
        /// </summary>
        private Guid? productId;
        /// <summary>
        /// Snapshot of the checkbox taken in RefreshReport. The worker passes it to the query and
        /// the completion handler uses it for column visibility, so both follow the same choice.
        /// </summary>
        private bool includePurchase = true;
        public frmProductPartySalesPurSummary()
        {
            InitializeComponent();
            DateFilter = Enums.DateFilterTypeEnum.Between;
            productReportBAL = new ProductReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            this.ReportListViewControl = ListViewObject;
            splitContainer1.Panel2Collapsed = true;
            ReportListViewControl.DoubleClickEventArgs += ReportListViewControl_DoubleClickEventArgs;
            ReportListViewControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            ReportListViewControl.OLVListControl.ShowGroups = true;
            HideSplitBottomPanel();
        }

        public void LoadReports(DateTime startDate, DateTime endDate, Guid? productId, String productName)
        {
            this.StartDate = startDate;
            this.EndDate = endDate;
            this.productId = productId;
            // For example, a null or empty name gives "All Products  - [F6 - Change Product]",
            // with two spaces because the fallback ends in a space. "Rice" gives "Rice - [F6 -
            // Change Product]".
            this.productName = string.Format("{0} - [F6 - Change Product]", string.IsNullOrEmpty(productName) ? "All Products " : productName);
            lblProductName.Text = this.productName;
            RefreshReport();
        }

        public override void RefreshReport()
        {
            // Read on the UI thread before LoadReportAsync starts the worker, because the worker
            // must not touch the checkbox control.
            includePurchase = this.chkIncludePurchase.Checked;
            this.SetDateCaption();
            LoadReportAsync();
            base.RefreshReport();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Runs on the background worker, so it uses only the fields copied in beforehand.
            lstPurchaseSalesSummary = this.productReportBAL.GetProductPartyPurchaseSalesDailySummary(this.StartDate, this.EndDate, productId, includePurchase)
                ;
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // If the load failed, the grid keeps its previous columns and rows, and the base
            // handler still runs.
            if (e.Error == null)
            {
                // Columns are regenerated from the entity type on each load. The name lookups
                // below rely on that type producing columns named PartyName, Dated,
                // PurchaseQuantity and PurchaseAmount.
                Generator.GenerateColumns(this.ReportListViewControl.OLVListControl, typeof(ProductPartyPurchaseSalesDailyReportEntity));
                ReportListViewControl.OLVListControl.RebuildColumns();
                ReportListViewControl.OLVListControl.PrimarySortColumn = this.ReportListViewControl.OLVListControl.Columns["PartyName"];
                ReportListViewControl.OLVListControl.SecondarySortColumn = this.ReportListViewControl.OLVListControl.Columns["Dated"];

                // Hiding keeps the columns in the collection, so a later refresh with
                // includePurchase true shows them again.
                this.ReportListViewControl.OLVListControl.Columns["PurchaseQuantity"].IsVisible = includePurchase;
                this.ReportListViewControl.OLVListControl.Columns["PurchaseAmount"].IsVisible = includePurchase;
                this.ReportListViewControl.OLVListControl.SetObjects(lstPurchaseSalesSummary);
                this.ReportListViewControl.Focus();
            }
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        /// <summary>
        /// Replaces the generated text for five columns. Quantities use each row's own
        /// QuantityFormat, while amounts and dates use the business-wide formats. Every other
        /// column keeps its default text.
        /// </summary>
        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            ProductPartyPurchaseSalesDailyReportEntity obj = (ProductPartyPurchaseSalesDailyReportEntity)e.Model;
            if (e.Column.Name == "PurchaseQuantity")
            {
                e.SubItem.Text = obj.PurchaseQuantity.ToString(obj.QuantityFormat);
            }
            else if (e.Column.Name == "PurchaseAmount")
            {
                e.SubItem.Text = obj.PurchaseAmount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "SalesQuantity")
            {
                e.SubItem.Text = obj.SalesQuantity.ToString(obj.QuantityFormat);
            }
            else if (e.Column.Name == "SalesAmount")
            {
                e.SubItem.Text = obj.SalesAmount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "Dated")
            {
                e.SubItem.Text = obj.Dated.ToString(SettingVariables.Business.DateFormat);
            }
        }

        private void ReportListViewControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                ProductPartyPurchaseSalesDailyReportEntity obj = e.SelectedItem.RowObject as ProductPartyPurchaseSalesDailyReportEntity;
                // Passing Dated as both start and end limits the ledger to the single day of the
                // clicked row.
                frmProductLedger form = (frmProductLedger)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Product_Ledger, true);
                form.LoadProductLedger(obj.ProductId, obj.ProductName, obj.Dated, obj.Dated);
            }
        }

        private void frmProductSalesPurDailySummary_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6)
            {
                ShowProductList();
            }
        }

        private void ShowProductList()
        {
            // Subscribes to the picker's double-click; the handler detaches itself before it does
            // anything else.
            selectList = ShowSelectList(ctlSelectList.TypeOfListEnum.Product);
            selectList.OnDoubleClick += selectList_OnDoubleClick;
        }

        private void selectList_OnDoubleClick(object sender, ListviewDoubleClickEventArgs e)
        {
            // Detached first so that each subscription made in ShowProductList fires this handler
            // only once.
            selectList.OnDoubleClick -= selectList_OnDoubleClick;
            HideSelectList(this.ListViewObject.OLVListControl);
            if (e.SelectedItem != null)
            {
                productName = e.SelectedItem.Text;
                lblProductName.Text = productName;
                // e.Tag must hold a Guid in text form, or Guid.Parse throws a FormatException.
                productId = Guid.Parse(e.Tag.ToString());
                RefreshReport();
            }
        }

        private void frmProductSalesPurDailySummary_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.Product_Party_Purchase_Sales_Daily_Summary);
        }

        public override void Print()
        {
            // The list view's print preview is shown before the base Print runs.
            this.ListViewObject.ShowPrintPreview();
            base.Print();
        }

        private void chkIncludePurchase_CheckedChanged(object sender, EventArgs e)
        {
            // Each check or uncheck reloads the data, because the BAL query itself takes
            // includePurchase and the change is not only about which columns are visible.
            RefreshReport();
        }
    }
}
