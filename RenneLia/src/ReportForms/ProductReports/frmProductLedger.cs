/*
 * Shows one product's stock movements between two dates with a running balance quantity, and can
 * print them. LoadProductLedger, or a pick from the product select list, sets productId and
 * productName and calls RefreshReport. When no product is chosen, RefreshReport opens the select
 * list instead of loading. A load runs DoLoadReportAsyncRecords in the background, which fetches
 * the ledger rows and fills in each row's BalanceQuantity. LoadReportAsyncRecords_Completed then
 * generates columns, hides those turned off by settings and binds the rows. F6 or a click on the
 * product label reopens the select list, and double-clicking a row opens its voucher.
 */
using Microsoft.Reporting.WinForms;
using RenneLia.BAL.Reports;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.Reports.Entities;
using RenneLia.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace RenneLia.ReportForms.ProductReports
{
    public partial class frmProductLedger : RenneLia.CoreControls.BaseDialogs.BaseProductReportForm
    {
        /// <summary>
        /// The select list shown by ShowProductList; it is kept so its double-click handler can be
        /// detached after a pick.
        /// </summary>
        ctlSelectList selectList;
        /// <summary>
        /// Guid.Empty means no product has been chosen yet, which makes RefreshReport show the
        /// product list rather than load.
        /// </summary>
        Guid productId;
        string productName;
        /// <summary>
        /// Rows from the last fetch, with BalanceQuantity already filled in by
        /// DoLoadReportAsyncRecords.
        /// </summary>
        ReadOnlyCollection<ProductLedgerReportEntity> lstProductLedger;
        /// <summary>
        /// Running total used while filling BalanceQuantity.
        /// </summary>
        decimal balanceQuantity;

        public frmProductLedger()
        {
            InitializeComponent();
            this.DateFilter = Enums.DateFilterTypeEnum.FinancialYear;
            // Only the first panel of the split container is shown.
            this.splitContainer1.Panel2Collapsed = true;
            this.ListViewObject.FormatCellEventArgs += new EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(listControl_FormatCellEventArgs);
            this.ListViewObject.BindGroupEventArgs += new EventHandler<BrightIdeasSoftware.CreateGroupsEventArgs>(listControl_BindGroupEventArgs);
            this.ListViewObject.DoubleClickEventArgs += new EventHandler<RenneLia.CoreControls.EventArguments.ReportListviewDoubleClickEventArgs>(listControl_DoubleClickEventArgs);
            base.ReportListViewControl = this.ListViewObject;
        }

        public void LoadProductLedger(Guid productId, string productName, DateTime startDate, DateTime endDate)
        {
            this.StartDate = startDate;
            this.EndDate = endDate;

            this.productName = productName;
            this.productId = productId;
            this.SetDateCaption();
            this.RefreshReport();
        }

        public override void RefreshReport()
        {
            // Without a product there is nothing to fetch, so the select list is shown and the
            // load is skipped; a pick from that list calls RefreshReport again.
            if (this.productId == Guid.Empty)
            {
                this.ShowProductList();
                return;
            }
            this.lblProductName.Text = string.Format("Product : {0}  [F6-Change Product]", this.productName);
            balanceQuantity = 0;
            LoadReportAsync();
            base.RefreshReport();
        }

        /// <summary>
        /// Passes the last loaded rows to rptProductLedger.rdlc in ReportFiles beside the
        /// executable, with the date range and product name as report parameters; the preview is
        /// titled with the form's Text.
        /// </summary>
        public override void Print()
        {
            frmReportPreview frmPreview = (frmReportPreview)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.ReportPreview, true, true);

            string filePath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ReportFiles");
            filePath = Path.Combine(filePath, "rptProductLedger.rdlc");

            List<ReportParameter> reportParameters = new List<ReportParameter>();
            reportParameters.Add(new ReportParameter("StartDate", this.StartDate.ToString()));
            reportParameters.Add(new ReportParameter("EndDate", this.EndDate.ToString()));
            reportParameters.Add(new ReportParameter("ProductName", this.productName));
            List<ReportDataSource> reportDataSource = new List<ReportDataSource>();
            reportDataSource.Add(new ReportDataSource("DataSetProductLedger", this.lstProductLedger));
            frmPreview.ReportData(this.Text, filePath, reportDataSource, reportParameters);

            base.Print();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            ProductReportBAL BAL = new ProductReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            this.lstProductLedger = BAL.GetProductLedgerByDate(this.productId, this.StartDate, this.EndDate);
            // Reset here as well, so a load never continues a previous total.
            balanceQuantity = 0;
            // The balance is cumulative in the order the rows come back, so that order decides
            // every row's figure. For example, rows with inward 10, then outward 3, then outward 2
            // give balances of 10, 7 and 5. The entities are changed in place, so the printed data
            // carries the same balances.
            for (int i = 0; i < this.lstProductLedger.Count; i++)
            {
                ProductLedgerReportEntity Entity = this.lstProductLedger[i];
                balanceQuantity += Entity.InwardQuantity - Entity.OutwardQuantity;
                Entity.BalanceQuantity = balanceQuantity;
            }
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Nothing is rebuilt when no rows were fetched. On a cancelled load, the handler
            // returns before focusing the list or calling the base handler.
            if (this.lstProductLedger != null)
            {
                if (e.Cancelled)
                    return;

                BrightIdeasSoftware.Generator.GenerateColumns(this.ListViewObject.OLVListControl, typeof(ProductLedgerReportEntity));

                // Each optional column is shown only when its feature is enabled in settings; the
                // ContainsKey checks skip any column that the generated set lacks.
                if (this.ListViewObject.OLVListControl.Columns.ContainsKey("BatchNumber"))
                {
                    ((BrightIdeasSoftware.OLVColumn)this.ListViewObject.OLVListControl.Columns["BatchNumber"]).IsVisible = SettingVariables.Product.IsBatchAllowed;
                }
                if (this.ListViewObject.OLVListControl.Columns.ContainsKey("GodownName"))
                {
                    ((BrightIdeasSoftware.OLVColumn)this.ListViewObject.OLVListControl.Columns["GodownName"]).IsVisible = SettingVariables.Business.MultipleGodownAllowed;
                }
                if (this.ListViewObject.OLVListControl.Columns.ContainsKey("ExpDate"))
                {
                    ((BrightIdeasSoftware.OLVColumn)this.ListViewObject.OLVListControl.Columns["ExpDate"]).IsVisible = SettingVariables.Product.IsExpiryDateAllowed;
                }
                if (this.ListViewObject.OLVListControl.Columns.ContainsKey("ColorName"))
                {
                    ((BrightIdeasSoftware.OLVColumn)this.ListViewObject.OLVListControl.Columns["ColorName"]).IsVisible = SettingVariables.Product.IsColorAllowed;
                }
                if (this.ListViewObject.OLVListControl.Columns.ContainsKey("SizeName"))
                {
                    ((BrightIdeasSoftware.OLVColumn)this.ListViewObject.OLVListControl.Columns["SizeName"]).IsVisible = SettingVariables.Product.IsSizeAllowed;
                }
                if (this.ListViewObject.OLVListControl.Columns.ContainsKey("MRP"))
                {
                    ((BrightIdeasSoftware.OLVColumn)this.ListViewObject.OLVListControl.Columns["MRP"]).IsVisible = SettingVariables.Business.ShowMRP;
                }
                this.ListViewObject.OLVListControl.RebuildColumns();
                // The ledger is shown ungrouped.
                this.ListViewObject.OLVListControl.ShowGroups = false;
                this.ListViewObject.OLVListControl.SetObjects(this.lstProductLedger);
            }
            this.ListViewObject.Focus();
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        void listControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            // Column names match entity property names, since the columns are generated from
            // ProductLedgerReportEntity; each branch returns once it has set its text.
            ProductLedgerReportEntity Entity = (ProductLedgerReportEntity)((BrightIdeasSoftware.FormatRowEventArgs)e).Model;
            if (e.Column.Name == "Amount")
            {
                e.SubItem.Text = Entity.Amount.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            else if (e.Column.Name == "InwardQuantity")
            {
                // Zero inward or outward quantities show as blank cells and use each row's own
                // quantity format, while the balance is shown even when it is zero.
                e.SubItem.Text = Entity.InwardQuantity != decimal.Zero ? Entity.InwardQuantity.ToString(Entity.QuantityFormat) : string.Empty;
                return;
            }
            else if (e.Column.Name == "OutwardQuantity")
            {
                e.SubItem.Text = Entity.OutwardQuantity != decimal.Zero ? Entity.OutwardQuantity.ToString(Entity.QuantityFormat) : string.Empty;
                return;
            }
            else if (e.Column.Name == "BalanceQuantity")
            {
                e.SubItem.Text = Entity.BalanceQuantity.ToString(Entity.QuantityFormat);
                return;
            }
            else if (e.Column.Name == "PurRate")
            {
                e.SubItem.Text = Entity.PurRate.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            else if (e.Column.Name == "SalesRate")
            {
                e.SubItem.Text = Entity.SalesRate.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            else if (e.Column.Name == "MRP")
            {
                e.SubItem.Text = Entity.MRP.ToString(SettingVariables.Business.AmountFormat);
                return;
            }
            else if (e.Column.Name == "RefDate")
            {
                e.SubItem.Text = Entity.RefDate.ToString(SettingVariables.Business.DateFormat);
                return;
            }
            else if (e.Column.Name == "ExpDate")
            {
                // Expiry shows as month and two-digit year; when there is no expiry date, the cell
                // keeps its default text.
                if (Entity.ExpDate.HasValue)
                {
                    e.SubItem.Text = Entity.ExpDate.Value.ToString("MM/yy");
                }
            }
        }

        void listControl_BindGroupEventArgs(object sender, BrightIdeasSoftware.CreateGroupsEventArgs e)
        {
            // Each group's footer gets the sum of Amount over its rows, written as a plain decimal
            // without the amount format.
            foreach (BrightIdeasSoftware.OLVGroup g in e.Groups)
            {
                decimal amount = 0;
                foreach (BrightIdeasSoftware.OLVListItem item in g.Items)
                {
                    ProductLedgerReportEntity Entity = item.RowObject as ProductLedgerReportEntity;
                    amount += Entity.Amount;
                }
                g.Footer = string.Format("  {0} total ={1}", g.Header, amount);
            }
        }

        /// <summary>
        /// Reports closure under both the Product_Ledger and Product_Ledger_Display window entries.
        /// </summary>
        void frmProductRegister_FormClosed(object sender, FormClosedEventArgs e)
        {
            RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.Product_Ledger);
            RenneLia.WindowManager.WindowClosed(RenneLia.WindowManager.WindowInstances.Product_Ledger_Display);
        }

        void frmProductRegister_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each call attaches a new double-click handler to the returned list; the handler detaches
        /// itself only when the list is double-clicked.
        /// </summary>
        void ShowProductList()
        {
            this.selectList = this.ShowSelectList(ctlSelectList.TypeOfListEnum.Product);
            this.selectList.OnDoubleClick += new EventHandler<RenneLia.CoreControls.EventArguments.ListviewDoubleClickEventArgs>(this.selectList_OnDoubleClick);
        }

        /// <summary>
        /// Hides the list and detaches this handler first. If a row was picked, it takes the
        /// product name from the row text and the id from its tag, then reloads; Guid.Parse throws
        /// if the tag text is not a Guid.
        /// </summary>
        private void selectList_OnDoubleClick(object sender, RenneLia.CoreControls.EventArguments.ListviewDoubleClickEventArgs e)
        {
            this.selectList.OnDoubleClick -= new EventHandler<RenneLia.CoreControls.EventArguments.ListviewDoubleClickEventArgs>(this.selectList_OnDoubleClick);
            this.HideSelectList(this.ListViewObject.OLVListControl);
            if (e.SelectedItem != null)
            {
                this.productName = e.SelectedItem.Text;
                this.productId = Guid.Parse(e.Tag.ToString());
                this.RefreshReport();
            }
        }

        private void frmProductLedger_KeyDown(object sender, KeyEventArgs e)
        {
            // F6 is the key that the product label names for changing the product.
            if (e.KeyCode == Keys.F6)
            {
                this.ShowProductList();
            }
        }

        private void listControl_DoubleClickEventArgs(object sender, RenneLia.CoreControls.EventArguments.ReportListviewDoubleClickEventArgs e)
        {
            // Rows with an empty VoucherId are ignored; otherwise the window manager opens the
            // voucher by its type and id.
            if (e.SelectedItem != null)
            {
                ProductLedgerReportEntity Entity = (ProductLedgerReportEntity)e.SelectedItem.RowObject;
                if (Entity.VoucherId != Guid.Empty)
                {
                    Guid voucherId = Entity.VoucherId;
                    RenneLia.WindowManager.GetInventoryVoucherAlterInstanceByType(Entity.VoucherTypeId, voucherId);
                }
            }
        }

        private void lblProductName_Click(object sender, EventArgs e)
        {
            this.ShowProductList();
        }
    }
}
