/*
 * Shows one product's transactions of a single register kind (purchase, purchase return, sales or
 * sales return) for a date range, grouped in a list view and printable as a report. Loading the
 * form opens a product picker. Picking a product stores its id and name and calls RefreshReport,
 * which starts a background load. DoLoadReportAsyncRecords fills lstProductRegisterEntity on the
 * worker thread, and LoadReportAsyncRecords_Completed then builds the columns and binds the rows
 * on the UI thread. Print reuses the cached rows, F6 reopens the picker, and ProductRegisterType
 * must be set before loading, since it chooses both the query and the window instance released on
 * close.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using RenneLia.Controls;
using RenneLia.BAL.Reports;
using BrightIdeasSoftware;
using System.ComponentModel;
using RenneLia.Reports.Entities.InventoryReportEntity;
using RenneLia.Common;
using RenneLia.Common.Settings;
using System.IO;
using Microsoft.Reporting.WinForms;
using RenneLia.CoreControls.EventArguments;

namespace RenneLia.ReportForms.ProductReports
{
    public partial class frmProductRegister : RenneLia.CoreControls.BaseDialogs.BaseProductReportForm
    {

        /// <summary>
        /// The values start at 1, so a field left at its default 0 matches no switch case in this
        /// class: the title is not changed, no query runs, and closing releases no window instance.
        /// </summary>
        public enum ProductRegisterTypeEnum { ProductPurchaseRegister = 1, ProductPurchaseReturnRegister = 2, ProductSalesRegister = 3, ProductSalesReturnRegister = 4 }

        #region [Variables]
        /// <summary>
        /// Kept in a field so the double-click handler can unsubscribe from the same picker it was
        /// attached to.
        /// </summary>
        ctlSelectList selectList;
        ProductRegisterTypeEnum productRegisterTypeEnum;
        /// <summary>
        /// Set together with productName, and only when a product is picked in
        /// selectList_OnDoubleClick.
        /// </summary>
        private Guid productId;
        private string productName;
        /// <summary>
        /// Written on the worker thread and read on the UI thread by the completion handler and
        /// Print; it stays null until a load has assigned it, and Print relies on that as its
        /// guard.
        /// </summary>
        private ReadOnlyCollection<ProductRegisterEntity> lstProductRegisterEntity;
        #endregion

        #region [Properties]

        public ProductRegisterTypeEnum ProductRegisterType
        {
            get { return this.productRegisterTypeEnum; }
            // Besides storing the type, the setter retitles the window; a value outside the four
            // cases keeps the previous Title but still copies it into Text.
            set
            {
                this.productRegisterTypeEnum = value;
                switch (productRegisterTypeEnum)
                {
                    case ProductRegisterTypeEnum.ProductPurchaseRegister:
                        this.Title = "Product Purchase Register";
                        break;
                    case ProductRegisterTypeEnum.ProductPurchaseReturnRegister:
                        this.Title = "Product Purchase Return Register";
                        break;
                    case ProductRegisterTypeEnum.ProductSalesRegister:
                        this.Title = "Product Sales Register";
                        break;
                    case ProductRegisterTypeEnum.ProductSalesReturnRegister:
                        this.Title = "Product Sales Return Register";
                        break;
                }
                this.Text = this.Title;
            }
        }

        #endregion


        public frmProductRegister()
        {
            InitializeComponent();
            DateFilter = Enums.DateFilterTypeEnum.CurrentFinancialYear;
            // Only the first panel, which holds the list, is shown.
            this.splitContainer1.Panel2Collapsed=true;

            // These handlers are attached before the list control is handed to the base form as
            // ReportListViewControl.
            this.ListViewObject.FormatCellEventArgs += new EventHandler<FormatCellEventArgs>(listControl_FormatCellEventArgs);
            this.ListViewObject.BindGroupEventArgs += new EventHandler<CreateGroupsEventArgs>(listControl_BindGroupEventArgs);
            this.ListViewObject.DoubleClickEventArgs += new EventHandler<ReportListviewDoubleClickEventArgs>(listControl_DoubleClickEventArgs);
            base.ReportListViewControl = this.ListViewObject;
        }

        public override void RefreshReport()
        {
            // The label is updated here on the UI thread, because the background load must not
            // touch controls.
            this.lblProductName.Text = string.Format("Product : {0}  [F6-Change Product]", productName);
            LoadReportAsync();
            base.RefreshReport();
        }

        public override void Print()
        {
            // Nothing has been loaded yet, so there is nothing to print; the call returns without
            // a message.
            if (lstProductRegisterEntity == null)
            {
                return;
            }
            frmReportPreview frmReportPreview = (frmReportPreview)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.ReportPreview, true, true);
            // The RDLC file is looked up in a ReportFiles folder beside the running executable.
            string reportPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ReportFiles");
            reportPath = Path.Combine(reportPath, "rptProductRegister.rdlc");
            List<ReportParameter> parameters = new List<ReportParameter>();
            parameters.Add(new ReportParameter("StartDate", this.StartDate.ToString()));
            parameters.Add(new ReportParameter("EndDate", this.EndDate.ToString()));
            parameters.Add(new ReportParameter("ProductName", productName));
            // The boolean setting reaches the report as the text "True" or "False".
            parameters.Add(new ReportParameter("UnitConversion", Convert.ToString(SettingVariables.Product.ShowUnitConversation)));
            List<ReportDataSource> dataSources = new List<ReportDataSource>() 
            { 
                new ReportDataSource("DataSetProductRegister",
                    (from t in lstProductRegisterEntity
                          orderby t.AccountName
                          select t).ThenBy(t => t.Dated))
            };
            frmReportPreview.ReportData(this.Text, reportPath, dataSources, parameters);
            base.Print();
        }

        /// <summary>
        /// This executes on separate thread as it is called from DoOperationAysnc method.
        /// Do not update UI in this method other wise the application may crash
        /// </summary>
        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // A new BAL is built for each load from the global user, business and year ids.
            var bal = new ProductRegisterReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            // An unmatched type assigns nothing, so the rows from the previous load, if any, stay
            // in place.
            switch (ProductRegisterType)
            {
                case ProductRegisterTypeEnum.ProductPurchaseRegister:
                    lstProductRegisterEntity = bal.GetProductPurchaseRegister(StartDate, EndDate, productId);
                    break;
                case ProductRegisterTypeEnum.ProductPurchaseReturnRegister:
                    lstProductRegisterEntity = bal.GetProductPurchaseReturnRegister(StartDate, EndDate, productId);
                    break;
                case ProductRegisterTypeEnum.ProductSalesRegister:
                    lstProductRegisterEntity = bal.GetProductSalesRegister(StartDate, EndDate, productId);
                    break;
                case ProductRegisterTypeEnum.ProductSalesReturnRegister:
                    lstProductRegisterEntity = bal.GetProductSalesReturnRegister(StartDate, EndDate, productId);
                    break;
            }
            base.DoLoadReportAsyncRecords(sender, e);
        }

        /// <summary>
        /// This method is called from Load Report asynchronous operation is complete. This executes on parent thread
        /// and you can update UI elements.
        /// </summary>
        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // With no rows at all, column setup and binding are skipped, but focus and the base
            // completion still run.
            if (lstProductRegisterEntity != null)
            {
                // A cancelled load keeps the rows already shown and does not rebind them.
                if (e.Cancelled) return;

                // The columns are regenerated from the entity type on every load, so the
                // visibility settings below have to be applied again each time. The names looked
                // up must match generated column names.
                Generator.GenerateColumns(this.ListViewObject.OLVListControl, typeof(ProductRegisterEntity));

                ((OLVColumn)ListViewObject.OLVListControl.Columns["Deal"]).IsVisible = SettingVariables.Product.IsDealAllowed;
                ((OLVColumn)ListViewObject.OLVListControl.Columns["BatchNumber"]).IsVisible = SettingVariables.Product.IsBatchAllowed;
                // The batch column header is replaced with the caption configured for the
                // business.
                ListViewObject.OLVListControl.Columns["BatchNumber"].Text = SettingVariables.Product.BatchCaption;
                ((OLVColumn)ListViewObject.OLVListControl.Columns["ExpDate"]).IsVisible = SettingVariables.Product.IsExpiryDateAllowed;
                ((OLVColumn)ListViewObject.OLVListControl.Columns["ColorName"]).IsVisible = SettingVariables.Product.IsColorAllowed;
                ((OLVColumn)ListViewObject.OLVListControl.Columns["SizeName"]).IsVisible = SettingVariables.Product.IsSizeAllowed;
                ((OLVColumn)ListViewObject.OLVListControl.Columns["BulkQuantity"]).IsVisible = SettingVariables.Product.ShowUnitConversation;
                ((OLVColumn)ListViewObject.OLVListControl.Columns["BulkPurchaseRate"]).IsVisible = SettingVariables.Product.ShowUnitConversation;
                ((OLVColumn)ListViewObject.OLVListControl.Columns["BulkSalesRate"]).IsVisible = SettingVariables.Product.ShowUnitConversation;
                // Without a rebuild, the IsVisible changes above would not appear in the list.
                this.ListViewObject.OLVListControl.RebuildColumns();

                this.ListViewObject.OLVListControl.SetObjects(lstProductRegisterEntity);
            }
            base.ListViewObject.Focus();
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            // Each cell is formatted individually: money values use the business amount format,
            // and quantities use the row's own QuantityFormat, so rows can show different decimal
            // places.
            var obj = (ProductRegisterEntity)e.Model;
            if (e.Column.Name == "Amount")
            {
                e.SubItem.Text = obj.Amount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "Quantity")
            {
                e.SubItem.Text = obj.Quantity.ToString(obj.QuantityFormat);
            }
            else if (e.Column.Name == "BulkQuantity")
            {
                e.SubItem.Text = obj.BulkQuantity.ToString(obj.QuantityFormat);
            }
            else if (e.Column.Name == "PurchaseRate")
            {
                e.SubItem.Text = obj.PurchaseRate.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "BulkPurchaseRate")
            {
                e.SubItem.Text = obj.BulkPurchaseRate.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "SalesRate")
            {
                e.SubItem.Text = obj.SalesRate.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "BulkSalesRate")
            {
                e.SubItem.Text = obj.BulkSalesRate.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "MRP")
            {
                e.SubItem.Text = obj.MRP.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name == "Date")
            {
                e.SubItem.Text = obj.Dated.ToString(SettingVariables.Business.DateFormat);
            }
            else if (e.Column.Name == "ExpDate")
            {
                // The expiry date is shown only as month and two-digit year.
                e.SubItem.Text = string.Format("{0:MM/yy}", obj.ExpDate);
            }
        }

        private void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
        {
            // Each group's footer is built by summing Amount and Quantity over the rows in that
            // group. For example, amounts 100 and 250.5 with an AmountFormat of 0.00 give "total
            // =350.50". The quantity sum is printed with decimal's default formatting instead of a
            // format string.
            foreach (OLVGroup group in e.Groups)
            {
                decimal amount = 0;
                decimal qty = 0;
                foreach (OLVListItem item in group.Items)
                {
                    ProductRegisterEntity entity = item.RowObject as ProductRegisterEntity;

                    amount += entity.Amount;
                    qty += entity.Quantity;
                }
                group.Footer = string.Format("  {0} total ={1} quantity {2}", group.Header, amount.ToString(SettingVariables.Business.AmountFormat), qty);
            }
        }


        /// <summary>
        /// The window manager is told which register instance closed, chosen by the same type that
        /// selected the query; an unmatched type returns without notifying it.
        /// </summary>
        private void frmProductRegister_FormClosed(object sender, FormClosedEventArgs e)
        {
            switch (ProductRegisterType)
            {
                case ProductRegisterTypeEnum.ProductPurchaseRegister:
                    RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.ProductPurchaseRegister);
                    break;
                case ProductRegisterTypeEnum.ProductPurchaseReturnRegister:
                    RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.ProductPurchaseReturnRegister);
                    break;
                case ProductRegisterTypeEnum.ProductSalesRegister:
                    RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.ProductSalesRegister);
                    break;
                case ProductRegisterTypeEnum.ProductSalesReturnRegister:
                    RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.ProductSalesReturnRegister);
                    break;
                default:
                    return;
            }
        }

        private void frmProductRegister_Load(object sender, EventArgs e)
        {
            // The picker opens at once, because the report has no product to load until one is
            // chosen.
            ShowProductList();
        }

        private void ShowProductList()
        {
            selectList = ShowSelectList(ctlSelectList.TypeOfListEnum.Product);
            // The handler is attached on every call, including each F6 press, and it removes
            // itself on the first double-click, so every pick is handled once.
            selectList.OnDoubleClick += new EventHandler<ListviewDoubleClickEventArgs>(selectList_OnDoubleClick);
        }

        void selectList_OnDoubleClick(object sender, ListviewDoubleClickEventArgs e)
        {
            // The handler is detached before the picker is hidden, and focus goes back to the
            // report list.
            selectList.OnDoubleClick -= new EventHandler<ListviewDoubleClickEventArgs>(selectList_OnDoubleClick);
            HideSelectList(ListViewObject.OLVListControl);

            // Closing the picker without a selection leaves the product and the loaded rows
            // unchanged.
            if (e.SelectedItem != null)
            {
                productName = e.SelectedItem.Text;
                // The item's Tag must hold the product id as Guid text; Guid.Parse throws on
                // anything else.
                productId = Guid.Parse(e.Tag.ToString());

                RefreshReport();
            }
        }

        private void frmProductRegister_KeyDown(object sender, KeyEventArgs e)
        {
            // F6 matches the "[F6-Change Product]" hint written into the product label.
            if (e.KeyCode == Keys.F6)
            {
                ShowProductList();
            }
        }

        #region ListView Control Events

        private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                // Double-clicking a row opens the voucher alteration window that matches that
                // row's voucher type and id.
                var entity = (ProductRegisterEntity)e.SelectedItem.RowObject;
                var voucherId = entity.VoucherId;
                RenneLia.WindowManager.GetInventoryVoucherAlterInstanceByType(entity.VoucheTypeId, voucherId);
            }
        }
        #endregion

        private void tsbProductPurchaseSalesSummary_Click(object sender, EventArgs e)
        {
            // Opens the summary window; nothing about the current product or date range is passed
            // to it.
            RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Product_Purchase_Sales_Summary, true);
        }
    }
}
