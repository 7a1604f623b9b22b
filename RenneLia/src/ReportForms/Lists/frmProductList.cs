namespace RenneLia.ReportForms.Lists
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    using BrightIdeasSoftware;

    using InventoryControls.BatchControls;
    using InventoryControls.MasterControls;

    using Microsoft.Reporting.WinForms;

    using RenneLia.BAL.Master.ProductBAL;
    using RenneLia.BAL.Reports;
    using RenneLia.Common;
    using RenneLia.Common.Settings;
    using RenneLia.CoreControls.BaseDialogs;
    using RenneLia.CoreControls.EventArguments;
    using RenneLia.CoreControls.ReportControls;
    using RenneLia.CoreControls.UserControls;
    using RenneLia.EventArguments;
    using RenneLia.Reports.ListView.Entities;
    using WindowManager = RenneLia.WindowManager;

    /// <summary>
    /// The frm product list.
    /// </summary>
    public partial class frmProductList : BaseReportForm
    {
        #region Fields

        /// <summary>
        /// The product form.
        /// </summary>
        private RenneLia.InventoryForms.frmProduct productForm;

        /// <summary>
        /// The merge batch control.
        /// </summary>
        private ctlMergeBatch mergeBatchControl;

        /// <summary>
        /// The list control.
        /// </summary>
        private ctlCustomObjectListViewControl listControl;

        /// <summary>
        /// The lst product list.
        /// </summary>
        private ReadOnlyCollection<ProductListEntity> lstProductList;

        /// <summary>
        /// The merge product c ontrol.
        /// </summary>
        private ctlMergeProductc mergeProductCOntrol;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="frmProductList"/> class.
        /// </summary>
        public frmProductList()
        {
            this.InitializeComponent();
            
            this.listControl = new ctlCustomObjectListViewControl();
            this.pnlMain.Controls.Add(this.listControl);
            this.listControl.Dock = DockStyle.Fill;
                        
            this.listControl.BindGroupEventArgs += this.listControl_BindGroupEventArgs;
            this.listControl.FormatCellEventArgs += this.listControl_FormatCellEventArgs;
            this.listControl.DoubleClickEventArgs += this.listControl_DoubleClickEventArgs;

            this.listControl.OLVListControl.ShowGroups = false;
            // Registered with the base report form as its list view, so the base class can act on
            // this control.
            this.ReportListViewControl = this.listControl;

            // The button caption follows the configured batch caption, replacing the designer
            // text.
            this.tsbBatch.Text = string.Format("Manage {0}", SettingVariables.Product.BatchCaption);
            // Loading starts here, so the list is filled whenever the form is constructed.
            this.RefreshReport();
        }

        /// <summary>
        /// The list control_ double click event args.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            // The product window is opened first and then told to load the double-clicked row's
            // product by its ProductId.
            this.productForm = (RenneLia.InventoryForms.frmProduct)WindowManager.OpenWindow(WindowManager.WindowInstances.Product, true, false, null, false);
            // With CloseAfterSave set, the product window closes itself after a save.
            this.productForm.CloseAfterSave = true;
            ProductListEntity entity = (ProductListEntity)e.SelectedItem.RowObject;
            this.productForm.LoadProduct(entity.ProductId);
        }

        /// <summary>
        /// The list control_ format cell event args.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            // Columns are matched by their generated names; amounts use the business amount
            // format, and quantities use each row's own QuantityFormat.
            var item = (ProductListEntity)e.Model;

            if (e.Column.Name == "MRP")
            {
                e.SubItem.Text = item.MRP.ToString(SettingVariables.Business.AmountFormat);
                return;
            }

            if (e.Column.Name == "PurRate")
            {
                e.SubItem.Text = item.PurchaseRate.ToString(SettingVariables.Business.AmountFormat);
                return;
            }

            if (e.Column.Name == "SalesRate")
            {
                e.SubItem.Text = item.SalesRate.ToString(SettingVariables.Business.AmountFormat);
                return;
            }

            if (e.Column.Name == "BulkPurRate")
            {
                e.SubItem.Text = item.BulkPurchaseRate.ToString(SettingVariables.Business.AmountFormat);
                return;
            }

            if (e.Column.Name == "BulkSalesRate")
            {
                e.SubItem.Text = item.BulkSalesRate.ToString(SettingVariables.Business.AmountFormat);
                return;
            }

            if (e.Column.Name == "OpeningValue")
            {
                e.SubItem.Text = item.OpeningValue.ToString(SettingVariables.Business.AmountFormat);
                return;
            }

            // P.Tax, S.Tax and OpeningDate change the text only when the value has a value; a null
            // leaves the cell text as ObjectListView set it.
            if (e.Column.Name == "P.Tax")
            {
                if (item.PurTax != null)
                {
                    e.SubItem.Text = item.PurTax.Value.ToString(SettingVariables.Business.AmountFormat);
                    return;
                }
            }

            if (e.Column.Name == "S.Tax")
            {
                if (item.SalesTax != null)
                {
                    e.SubItem.Text = item.SalesTax.Value.ToString(SettingVariables.Business.AmountFormat);
                    return;
                }
            }

            if (e.Column.Name == "Opening")
            {
                e.SubItem.Text = item.Opening.ToString(item.QuantityFormat);
                return;
            }

            if (e.Column.Name == "OpeningDate")
            {
                if (item.OpeningDate != null)
                {
                    e.SubItem.Text = item.OpeningDate.Value.ToString(SettingVariables.Business.DateFormat);
                    return;
                }
            }

            // BulkOpening is the last check, so it needs no return.
            if (e.Column.Name == "BulkOpening")
            {
                e.SubItem.Text = item.BulkOpening.ToString(item.QuantityFormat);
            }
        }

        /// <summary>
        /// The list control_ bind group event args.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
        {
            // Each group's opening values are summed and its rows counted, then shown in the
            // header and footer. For example, rows worth 100 and 250 give a count of 2 and a total
            // of 350.
            foreach (var group in e.Groups)
            {
                int count = 0;
                decimal amount = default(decimal);
                foreach (OLVListItem item in group.Items)
                {
                    // The as-cast yields null for a row that is not a ProductListEntity, and the
                    // next line then throws.
                    ProductListEntity lstEntity = item.RowObject as ProductListEntity;
                    amount += lstEntity.OpeningValue;
                    count++;

                    // A row whose text both starts and ends with the character code 18 is drawn in
                    // bold.
                    if ((item.Text.StartsWith(string.Format("{0}", (char)18)) && item.Text.EndsWith(string.Format("{0}", (char)18))))
                    {
                        item.Font = new Font(item.Font, FontStyle.Bold); 
                    }
                }

                // The footer is built before the header is rewritten, so it still uses the plain
                // group name without the count suffix.
                group.Footer = string.Format("{0} total opening value={1:C}", group.Header, amount);
                group.Header = string.Format("{0}..(count {1})", group.Header, count);
            }
        }

        /// <summary>
        /// The refresh report.
        /// </summary>
        public override void RefreshReport()
        {
            // Loading starts asynchronously, so the list may still hold old data when
            // base.RefreshReport runs.
            this.LoadReportAsync();
            base.RefreshReport();
        }

        /// <summary>
        /// The print.
        /// </summary>
        public override void Print()
        {
            // Printing does nothing until the first load has set lstProductList; base.Print always
            // runs.
            if (this.lstProductList != null)
            {
                var reportPreview = (frmReportPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.ReportPreview, true, true, null, false);

                // The report definition is read from a ReportFiles folder beside the executable.
                string reportFilePath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ReportFiles");
                reportFilePath = Path.Combine(reportFilePath, "rptProductList.rdlc");

                var reportParameters = new List<ReportParameter>();

                // The UnitConversion parameter passes the ShowUnitConversation setting as its
                // string form, as Convert.ToString gives it ("True" or "False").
                ReportParameter showUnitConversationRp = new ReportParameter("UnitConversion", Convert.ToString(SettingVariables.Product.ShowUnitConversation));
                reportParameters.Add(showUnitConversationRp);

                var reportDataSource = new List<ReportDataSource>();
                // Printed rows are sorted by group name, then product name, whatever sort the
                // on-screen list uses.
                reportDataSource.Add(new ReportDataSource("DataSetProductList", this.lstProductList.OrderBy(o => o.GroupName).ThenBy(t => t.ProductName)));

                reportPreview.ReportData(this.Title, reportFilePath, reportDataSource, reportParameters);
            }

            base.Print();
        }

        /// <summary>
        /// The do load report async records.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            var productReportsBAL = new ProductReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // This runs on the background worker, so it only stores the list; all control updates
            // wait for the completed handler.
            this.lstProductList = productReportsBAL.GetProductList();

            base.DoLoadReportAsyncRecords(sender, e);
        }

        /// <summary>
        /// The load report async records completed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Columns are generated again on every load, so the visibility settings below are
            // reapplied after each refresh.
            Generator.GenerateColumns(this.listControl.OLVListControl, typeof(ProductListEntity));
            // Column visibility follows the business and product settings; the three Bulk columns
            // show only when unit conversion is turned on.
            this.listControl.OLVListControl.Columns["Batch"].IsVisible = SettingVariables.Product.IsBatchAllowed;
            this.listControl.OLVListControl.Columns["Godown"].IsVisible = SettingVariables.Business.MultipleGodownAllowed;
            this.listControl.OLVListControl.Columns["MRP"].IsVisible = SettingVariables.Business.ShowMRP;
            this.listControl.OLVListControl.Columns["Color"].IsVisible = SettingVariables.Product.IsColorAllowed;
            this.listControl.OLVListControl.Columns["Size"].IsVisible = SettingVariables.Product.IsSizeAllowed;
            this.listControl.OLVListControl.Columns["BulkPurRate"].IsVisible = SettingVariables.Product.ShowUnitConversation;
            this.listControl.OLVListControl.Columns["BulkSalesRate"].IsVisible = SettingVariables.Product.ShowUnitConversation;
            this.listControl.OLVListControl.Columns["BulkOpening"].IsVisible = SettingVariables.Product.ShowUnitConversation;

            // RebuildColumns must run after the IsVisible changes, or the hidden columns would
            // still show.
            this.listControl.OLVListControl.RebuildColumns();
            this.listControl.OLVListControl.SetObjects(this.lstProductList);
            this.listControl.Focus();

            if (this.lstProductList != null)
            {
                this.lblProductCount.Text = string.Format("Product Count: {0}", this.lstProductList.Count);
                // A product counts as zero stock when Opening plus BulkOpening is zero or less.
                // For example, Opening 5 with BulkOpening -5 counts; Opening 0 with BulkOpening 1
                // does not.
                this.lblProductZeroStockCOunt.Text = string.Format("Zero Stock Count: {0}", (from w in this.lstProductList where (w.Opening + w.BulkOpening) <= 0 select w).Count());
                
                this.lblOpeningValue.Text = string.Format("Total Opening Value: {0}", (from m in this.lstProductList select m.OpeningValue).Sum().ToString(SettingVariables.Business.AmountFormat));
            }
        }

        /// <summary>
        /// The frm product list_ form closed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void frmProductList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Tells WindowManager that this form has closed.
            WindowManager.WindowClosed(WindowManager.WindowInstances.ProductList);
        }

        /// <summary>
        /// The tsb monthly balance summary_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void tsbMonthlyBalanceSummary_Click(object sender, EventArgs e)
        {
             WindowManager.OpenWindow(WindowManager.WindowInstances.MISProductMonthlyBalance, true, false, null, false);
        }

        /// <summary>
        /// The tsb product profit_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void tsbProductProfit_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.MISProductProfit, true, false, null, false);
        }

        /// <summary>
        /// The tsb party product profit_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void tsbPartyProductProfit_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.MISAccountWiseProductProfit, true, false, null, false);
        }

        /// <summary>
        /// The tsb mark_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void tsbMark_Click(object sender, EventArgs e)
        {
            // Mark switches the check-box column on and off; delete works only while it is on.
            this.listControl.OLVListControl.CheckBoxes = !this.listControl.OLVListControl.CheckBoxes;
        }

        /// <summary>
        /// The tsb delete_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void tsbDelete_Click(object sender, EventArgs e)
        {
            if (!this.listControl.OLVListControl.CheckBoxes)
            {
                this.ShowMessage("First click on mark");
                return;
            }

            // If nothing is checked, the delete stops silently with no message.
            if (this.listControl.OLVListControl.CheckedObjects == null || this.listControl.OLVListControl.CheckedObjects.Count == 0)
            {
                return;
            }

            // The deletion itself runs in AfterYesNoMessageClose when the user answers Yes.
            this.ShowConfirmationMessage(this, "Multiple Product Delete", "Do you want to delete marked product(s)?");
        }

        /// <summary>
        /// Override after yes no message close.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        public override void AfterYesNoMessageClose(WindowCloseEventArgs e)
        {
            if (e.Result == DialogResult.Yes)
            {
                // Delete
                int failedCount = 0;
                var productOperationBal = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

                // Each product is deleted on its own. Only an associated-transaction or
                // dependent-entry status counts as a failure; any other status counts as success.
                foreach (ProductListEntity item in this.listControl.OLVListControl.CheckedObjects)
                {
                    var result = productOperationBal.Delete(item.ProductId);
                    if (result.Status == RenneLia.Common.DeleteOperations.DeleteResult.DeleteState.DeleteFail
                        || result.Status == RenneLia.Common.DeleteOperations.DeleteResult.DeleteState.DeleteError)
                    {
                        failedCount++;
                    }
                }

                // Show messages
                if (failedCount > 0)
                {
                    this.ShowMessage(string.Format("Failed to delete for {0} .", failedCount));
                }
                else
                {
                    this.ShowMessage(string.Format($"Delete was successful."));
                }

                // The list reloads after the batch delete, whether any products failed or not.
                this.RefreshReport();
            }
        }

        /// <summary>
        /// The tsb merge product_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void tsbMergeProduct_Click(object sender, EventArgs e)
        {
            // The merge control is created once, hidden, and reused; its handlers are attached
            // only at that first creation.
            if (this.mergeProductCOntrol == null)
            {
                this.mergeProductCOntrol = new ctlMergeProductc { Visible = false };
                this.mergeProductCOntrol.ControlCloseEvent += MergerProductControl_ControlCloseEvent;
                this.mergeProductCOntrol.SaveEvent += this.MergerProductControl_SaveEvent;
                this.Controls.Add(this.mergeProductCOntrol);
            }

            this.ShowPopup(this.mergeProductCOntrol);
            // The product list is bound again each time the popup opens.
            this.mergeProductCOntrol.BindProductsList();
            this.mergeProductCOntrol.Visible = true;
            this.mergeProductCOntrol.BringToFront();
            this.mergeProductCOntrol.Focus();
        }

        /// <summary>
        /// The merger product control_ save event.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void MergerProductControl_SaveEvent(object sender, SaveEventArgs e)
        {
            this.HidePopup();
            // After a merge is saved, this list form closes instead of refreshing.
            this.Close();
        }

        /// <summary>
        /// The merger product control_ control close event.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void MergerProductControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            this.HidePopup();
        }

        /// <summary>
        /// The tsb batch_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void tsbBatch_Click(object sender, EventArgs e)
        {
            // With no selected row the click does nothing.
            if (this.listControl.OLVListControl.SelectedItem != null)
            {
                var productEntity = (ProductListEntity)this.listControl.OLVListControl.SelectedItem.RowObject;
                var productBatch = (RenneLia.InventoryForms.frmProductBatch)WindowManager.OpenWindow(WindowManager.WindowInstances.ProductBatch, true, false, null, false);
                productBatch.LoadBatch(productEntity.ProductId);
            }
        }

        /// <summary>
        /// The frm product list_ enter.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void frmProductList_Enter(object sender, EventArgs e)
        {
            // The Merge Batch button's visibility is set from the batch setting whenever the form
            // is entered; the designer starts it hidden.
            this.tsbMergeBatch.Visible = SettingVariables.Product.IsBatchAllowed;
        }

        /// <summary>
        /// The tsb merge batch_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void tsbMergeBatch_Click(object sender, EventArgs e)
        {
            // The check uses SelectedItems, and the row is read from the first selected item.
            if (this.listControl.OLVListControl.SelectedItems != null && this.listControl.OLVListControl.SelectedItems.Count > 0)
            {
                var productEntity = (ProductListEntity)((OLVListItem)this.listControl.OLVListControl.SelectedItems[0]).RowObject;

                if (this.mergeBatchControl == null)
                {
                    this.mergeBatchControl = new ctlMergeBatch();
                    this.mergeBatchControl.SaveEvent += this.MergeBatchControl_SaveEvent;
                    this.mergeBatchControl.ControlCloseEvent += MergeBatchControl_ControlCloseEvent;
                    // The merge batch control is added to the parent form, not to this form,
                    // unlike the merge product control.
                    this.ParentForm.Controls.Add(this.mergeBatchControl);
                }

                this.mergeBatchControl.BindBatch(productEntity.ProductId, productEntity.ProductName);
                this.mergeBatchControl.BringToFront();
                this.mergeBatchControl.Visible = true;

                this.ShowPopup(this.mergeBatchControl);
            }
        }

        /// <summary>
        /// The merge batch control_ control close event.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void MergeBatchControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            this.HidePopup();
            this.listControl.Focus();
        }

        /// <summary>
        /// The merge batch control_ save event.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void MergeBatchControl_SaveEvent(object sender, SaveEventArgs e)
        {
            this.HidePopup();
            // After a batch merge the list is reloaded, since opening values can change.
            this.RefreshReport();
            this.listControl.Focus();
        }
    }
}
