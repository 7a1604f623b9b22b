/*
 * Shows a day book of inventory movements for one product over a date range, with one row per
 * movement and a footer for each group. A product is chosen through the selection list (on F6, or
 * when the product id is Guid.Empty), or passed in by another window through LoadInventoryDayBook.
 * RefreshReport then starts the base class's background load. DoLoadReportAsyncRecords fetches the
 * rows on the worker, and LoadReportAsyncRecords_Completed builds the columns and binds the rows.
 * Handlers on the list view format cells, total each group and open the voucher for a
 * double-clicked row.
 */
namespace RenneLia.Forms.ReportForms.ProductReports
{

    using System.Windows.Forms;

    using BrightIdeasSoftware;


    using RenneLia;
    using RenneLia.Common;
    using RenneLia.Common.Resources;
    using RenneLia.Common.Settings;
    using RenneLia.CoreControls.BaseDialogs;
    using RenneLia.CoreControls.EventArguments;
    using RenneLia.CoreControls.UserControls;
    using RenneLia.CustomControls;
    using RenneLia.EventArguments;
    using RenneLia.Reports.BAL;
    using RenneLia.Reports.BAL.InventoryReportsBL.ProductReportsBL;
    using RenneLia.Reports.Entities.InventoryReportEntity;

    using RenneLia.Controls;
    using RenneLia.Forms.ReportForms.RegisterReports;

    using PaperKind = System.Drawing.Printing.PaperKind;

    public partial class frmInventoryDayBook : BaseProductReportForm
    {
        /// <summary>
        /// Kept in a field so selectList_OnDoubleClick can detach its handler from the same list
        /// instance that ShowProductList subscribed to.
        /// </summary>
        private ctlSelectList selectList;

        /// <summary>
        /// Set either by LoadInventoryDayBook or by a pick in the selection list, and passed as the
        /// product filter to the day book query.
        /// </summary>
        private System.Guid? productId;

        private string productName;

        /// <summary>
        /// Created once in the constructor with the user, business and year ids, and reused for
        /// every refresh.
        /// </summary>
        private readonly InventoryDayBookReportBAL inventoryDayBookReportBAL;

        /// <summary>
        /// Written on the background worker in DoLoadReportAsyncRecords and bound to the list only
        /// in the completion handler, so it must not be read between the two.
        /// </summary>
        private System.Collections.Generic.List<InventoryDayBookEntity> lstInventoryBookEntity;

        public frmInventoryDayBook()
        {
            this.InitializeComponent();
            // Custom filter type, so the StartDate and EndDate assigned below are the range the
            // report uses.
            this.DateFilter = DateFilterTypeEnum.Custom;

            // The default range starts one month before the current date; for example, a current
            // date of 15 March gives 15 February.
            var startDateTime = GlobalVariables.CurrentDate.AddMonths(-1);

            // Falls back to the year start when the one-month-back date is earlier than the
            // StartDate the form already holds or later than the year end.
            if (startDateTime < this.StartDate || startDateTime > GlobalVariables.YearEndDate)
            {
                startDateTime = GlobalVariables.YearStartDate;
            }

            this.StartDate = startDateTime;
            this.EndDate = GlobalVariables.YearEndDate;

            this.inventoryDayBookReportBAL = new InventoryDayBookReportBAL(
                GlobalVariables.UserId,
                GlobalVariables.BusinessId,
                GlobalVariables.YearId);

            // Hides the second panel so the report list fills the split container.
            this.splitContainer1.Panel2Collapsed = true;
            // The list view handlers are wired once here. ReportListViewControl is pointed at the
            // same object so the base report code and the completion handler work on this list.
            this.ListViewObject.FormatCellEventArgs += this.listControl_FormatCellEventArgs;
            this.ListViewObject.BindGroupEventArgs += this.listControl_BindGroupEventArgs;
            this.ListViewObject.DoubleClickEventArgs += this.listControl_DoubleClickEventArgs;

            this.ReportListViewControl = this.ListViewObject;
        }

        /// <summary>
        /// With loadDefault true, the report refreshes at once after the parameterless constructor
        /// has set the range and wired the handlers; with false it behaves like that constructor.
        /// </summary>
        public frmInventoryDayBook(bool loadDefault = false)
            : this()
        {
            if (loadDefault)
            {
                this.RefreshReport();
            }
        }

        /// <summary>
        /// Sets the range and product before refreshing, because RefreshReport and the background
        /// query read these fields.
        /// </summary>
        public void LoadInventoryDayBook(System.Guid productId, string productName, System.DateTime startDate, System.DateTime endDate)
        {
            this.StartDate = startDate;
            this.EndDate = endDate;
            this.productName = productName;
            this.productId = productId;
            this.RefreshReport();
        }

        public override void RefreshReport()
        {
            // An empty product id opens the product list instead of loading; a pick there sets the
            // id and calls RefreshReport again.
            if (this.productId == System.Guid.Empty)
            {
                this.ShowProductList();
                return;
            }

            this.lblProductName.Text = $"Product: {this.productName} [F6 - Select/Change Product]";

            // Starts the background load; the rows arrive later through DoLoadReportAsyncRecords
            // and LoadReportAsyncRecords_Completed.
            this.LoadReportAsync();

            base.RefreshReport();
        }

        protected override void DoLoadReportAsyncRecords(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the worker thread and queries with the form's current StartDate, EndDate and
            // productId.
            this.lstInventoryBookEntity = this.inventoryDayBookReportBAL.GetInventoryDayBook(this.StartDate, this.EndDate, this.productId);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Columns and rows are rebuilt only when the load succeeded; on error the list keeps
            // its earlier contents, and the base completion handler runs in both cases.
            if (e.Error == null)
            {
                // Columns are regenerated from the entity type on every load. The bulk column
                // visibility has to be set after generation, and it takes effect through
                // RebuildColumns.
                Generator.GenerateColumns(
                    this.ReportListViewControl.OLVListControl,
                    typeof(InventoryDayBookEntity));

                ((OLVColumn)this.ReportListViewControl.OLVListControl.Columns["BulkInwardQuantity"]).IsVisible =
                    SettingVariables.Product.ShowUnitConversation;

                ((OLVColumn)this.ReportListViewControl.OLVListControl.Columns["BulkOutwardQuantity"]).IsVisible =
                    SettingVariables.Product.ShowUnitConversation;

                ((OLVColumn)this.ReportListViewControl.OLVListControl.Columns["BulkPurchaseRate"]).IsVisible =
                    SettingVariables.Product.ShowUnitConversation;

                ((OLVColumn)this.ReportListViewControl.OLVListControl.Columns["BulkSalesRate"]).IsVisible =
                    SettingVariables.Product.ShowUnitConversation;

                this.ReportListViewControl.OLVListControl.RebuildColumns();

                // Grouping must be on for BindGroupEventArgs to run and fill in the group footers.
                this.ReportListViewControl.OLVListControl.ShowGroups = true;

                this.ReportListViewControl.OLVListControl.SetObjects(this.lstInventoryBookEntity);

                this.ReportListViewControl.Focus();
            }

            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        /// <summary>
        /// Replaces each cell's text by column name. Dates and amounts use the business formats,
        /// while quantities use each row's own QuantityFormat.
        /// </summary>
        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            InventoryDayBookEntity rowEntity = (InventoryDayBookEntity)e.Model;
            if (e.Column.Name == "Dated")
            {
                e.SubItem.Text = rowEntity.Dated.ToString(SettingVariables.Business.DateFormat);
            }
            else if (e.Column.Name == "Amount")
            {
                e.SubItem.Text = rowEntity.Amount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "InwardQuantity")
            {
                e.SubItem.Text = rowEntity.InwardQuantity.ToString(rowEntity.QuantityFormat);
            }
            else if (e.Column.Name == "OutwardQuantity")
            {
                e.SubItem.Text = rowEntity.OutwardQuantity.ToString(rowEntity.QuantityFormat);
            }
            else if (e.Column.Name == "BulkInwardQuantity")
            {
                e.SubItem.Text = rowEntity.BulkInwardQuantity.ToString(rowEntity.QuantityFormat);
            }
            else if (e.Column.Name == "BulkOutwardQuantity")
            {
                e.SubItem.Text = rowEntity.BulkOutwardQuantity.ToString(rowEntity.QuantityFormat);
            }
            else if (e.Column.Name == "PurchaseRate")
            {
                // A null rate leaves the cell text as the list produced it.
                if (rowEntity.PurchaseRate != null)
                {
                    e.SubItem.Text = rowEntity.PurchaseRate.Value.ToString(SettingVariables.Business.AmountFormat);
                }
            }
            else if (e.Column.Name == "BulkPurchaseRate")
            {
                if (rowEntity.BulkPurchaseRate != null)
                {
                    e.SubItem.Text = rowEntity.BulkPurchaseRate.Value.ToString(SettingVariables.Business.AmountFormat);
                }
            }
            else if (e.Column.Name == "BulkSalesRate")
            {
                if (rowEntity.BulkSalesRate != null)
                {
                    e.SubItem.Text = rowEntity.BulkSalesRate.Value.ToString(SettingVariables.Business.AmountFormat);
                }
            }
            else if (e.Column.Name == "SalesRate")
            {
                if (rowEntity.SalesRate != null)
                {
                    e.SubItem.Text = rowEntity.SalesRate.Value.ToString(SettingVariables.Business.AmountFormat);
                }
            }
        }

        private void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
        {
            // Sums inward quantity, outward quantity and amount over the rows of each group. For
            // example, rows with inward 5 and 3 give a footer reading Total Inward Quantity = 8.
            // All three totals use the business amount format.
            foreach (OLVGroup olvGroup in e.Groups)
            {
                decimal inwardQuantity = 0;
                decimal outwardQuantity = 0;
                decimal totalAmount = 0;

                foreach (var group in olvGroup.Items)
                {
                    if (group is OLVListItem listItem)
                    {
                        if (listItem.RowObject is InventoryDayBookEntity inventoryDayBookEntity)
                        {
                            inwardQuantity += inventoryDayBookEntity.InwardQuantity;
                            outwardQuantity += inventoryDayBookEntity.OutwardQuantity;
                            totalAmount += inventoryDayBookEntity.Amount;
                        }
                    }
                }

                olvGroup.Footer = string.Format(
                    "  {0} Total Inward Quantity = {1} Outward Quantity = {2} Amount = {3}",
                    olvGroup.Header,
                    inwardQuantity.ToString(SettingVariables.Business.AmountFormat),
                    outwardQuantity.ToString(SettingVariables.Business.AmountFormat),
                    totalAmount.ToString(SettingVariables.Business.AmountFormat));
            }
        }

        private void ShowProductList()
        {
            // Each call subscribes the double-click handler again on the list returned by
            // ShowSelectList.
            this.selectList = this.ShowSelectList(ctlSelectList.TypeOfListEnum.Product);
            this.selectList.OnDoubleClick += this.selectList_OnDoubleClick;
        }

        private void selectList_OnDoubleClick(object sender, ListviewDoubleClickEventArgs e)
        {
            // Detached first, so that one pick is handled once for each subscription made in
            // ShowProductList.
            this.selectList.OnDoubleClick -= this.selectList_OnDoubleClick;

            this.HideSelectList(this.ListViewObject.OLVListControl);

            // A null selection leaves the product unchanged and skips the refresh.
            if (e.SelectedItem != null)
            {
                this.productName = e.SelectedItem.Text;
                // The item's Tag carries the product id as text; Guid.Parse throws if that text is
                // not a GUID.
                this.productId = System.Guid.Parse(e.Tag.ToString());
                this.RefreshReport();
            }
        }

        private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                // The row's voucher type decides which voucher window WindowManager opens for that
                // voucher id.
                var selectedData = e.SelectedItem.RowObject as InventoryDayBookEntity;
                var voucherId = selectedData.VoucherId;

                WindowManager.GetInventoryVoucherAlterInstanceByType(selectedData.VoucherTypeId, voucherId);
            }
        }

        public override void Print()
        {
            // The preview is built from the list view's current contents, so it reflects the last
            // completed load.
            this.ListViewObject.ShowPrintPreview();

            base.Print();
        }

        private void frmProductStockDailySummary_KeyDown(object sender, KeyEventArgs e)
        {
            // F6 reopens the product list at any time, so the user can switch products without
            // closing the form.
            if (e.KeyCode == Keys.F6)
            {
                this.ShowProductList();
            }
        }

        private void frmInventoryDayBook_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // Tells WindowManager that the InventoryDayBook window has closed.
            WindowManager.WindowClosed(WindowManager.WindowInstances.InventoryDayBook);
        }

        private void tsbInventoryDayBookSummary_Click(object sender, System.EventArgs e)
        {
            // Opens the summary window and hands it this form's date range, with a null product
            // and an empty product name.
            var window = WindowManager.OpenWindow(WindowManager.WindowInstances.InventoryDayBookSummary, true, false, null, false) as
                             frmInventoryDayBookSummary;

            window.LoadInventoryDayBookSummary(null, string.Empty, this.StartDate, this.EndDate);
        }

        private void tsbProductPurchaseSalesSummary_Click(object sender, System.EventArgs e)
        {
            // Opens the purchase and sales summary window without passing a product or a date
            // range.
            var window = WindowManager.OpenWindow(WindowManager.WindowInstances.Product_Purchase_Sales_Summary, true, false, null, false) as
                             frmProductSalesPurSummary;
        }
    }
}
