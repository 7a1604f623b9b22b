/*
 * Three report list windows, for delivery challans, sales orders and purchase orders, plus two
 * serializable data holders for barcode data. Each list window puts an object list view in its
 * main panel, wires its cell-format, group-build and double-click events, then starts a load from
 * its constructor. The load fetches the records for the base form's date range on a background
 * worker into a list field. The completion handler, back on the UI thread, builds columns from the
 * entity type and binds that list. Double-clicking a row opens the matching document window, loads
 * that record by id and closes the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RenneLia;
using RenneLia.Common;
using RenneLia.CoreControls.ReportControls;
using RenneLia.Reports.BAL.InventoryReportsBL.VoucherReportsBL;
using RenneLia.Reports.Entities.ListReportEntity;

namespace RenneLia.ReportForms.ProductReports.Lists
{
    
    /// <summary>
    /// Holds one barcode Guid; the Serializable attribute lets the runtime serialize its instances.
    /// </summary>
    [Serializable]
    public class PrintedBarCodeHistoryEntity
    {
        public Guid BarcodeGuid { get; set; }
    }

    /// <summary>
    /// Layout values and print flags for barcode labels; the properties are plain integers and
    /// booleans with no range checks, so callers must supply consistent sizes, margins and counts.
    /// </summary>
    [Serializable]
    public class LocalBarcodeSettingEntity
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public int LeftMargin { get; set; }
        public int RightMargin { get; set; }
        public int TopMargin { get; set; }
        public int Columns { get; set; }
        public int Rows { get; set; }
        public int CopiesPerbarCode { get; set; }
        public int VerticleMargin { get; set; }
        public int HorizontalMargin { get; set; }
        public bool PrintBarcodeLabel { get; set; }
        public bool PrintBusinessName { get; set; }
        public bool PrintProductName { get; set; }
        public bool PrintSalesPrice { get; set; }
        public bool PrintMRP { get; set; }


    }
}
namespace RenneLia.ReportForms.Lists
{
    using RenneLia.Common.Resources;
    using RenneLia.Common.Settings;

    /// <summary>
    /// Delivery Challan List
    /// </summary>
    public class frmDeliveryChallanList : RenneLia.CoreControls.BaseDialogs.BaseReportForm
    {
        /// <summary>
        /// Written by the worker in DoLoadReportAsyncRecords and read by the completion handler and
        /// Print; it stays null until the first load's worker step has run.
        /// </summary>
        List<DeliveryChallanListEntity> lstDeliveryChallan;
        ctlCustomObjectListViewControl listControl;
        /// <summary>
        /// Keeps a reference to the last challan window opened by a double-click.
        /// </summary>
        RenneLia.InventoryForms.ChallanForms.frmDeliveryChallan deliveryChallanForm;
        private IContainer components;
        private RenneLia.CustomControls.NormalPanel pnlMain;

        #region [ Constructor ]

        /// <summary>
        /// InitializeComponent must run first so pnlMain exists before the list control is added to
        /// it, and the handlers are attached before RefreshReport starts the first load.
        /// </summary>
        public frmDeliveryChallanList()
        {
            this.InitializeComponent();
            // Set before RefreshReport so the first load already runs with this filter.
            base.DateFilter = DateFilterTypeEnum.CurrentFinancialYear;
            listControl = new ctlCustomObjectListViewControl();
            pnlMain.Controls.Add(listControl);
            listControl.Dock = DockStyle.Fill;
            listControl.BindGroupEventArgs += listControl_BindGroupEventArgs;
            listControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            listControl.DoubleClickEventArgs += listControl_DoubleClickEventArgs;
            // Grouping stays off until the completion handler has generated columns and turns it
            // back on.
            listControl.OLVListControl.ShowGroups = false;
            // Hands the list control to the base form as its report list view.
            this.ReportListViewControl = listControl;
            this.RefreshReport();

        }

        private void frmPurchaseReturnList_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.PurchaseReturn_Inventory_List);
        }

        /// <summary>
        /// Replaces the default cell text only for columns whose Name matches exactly; every other
        /// column keeps its default text.
        /// </summary>
        void listControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            DeliveryChallanListEntity item = e.Model as DeliveryChallanListEntity;
            if (e.Column.Name == "NetAmount")
            {
                e.SubItem.Text = item.NetAmount.ToString(SettingVariables.Business.AmountFormat);
            }
            if (e.Column.Name == "ChallanDate")
            {
                e.SubItem.Text = item.ChallanDate.ToString(SettingVariables.Business.DateFormat);
            }
        }

        /// <summary>
        /// For each group, adds up NetAmount over its rows, counts them and bolds marked rows, then
        /// writes the total into the footer and the count into the header.
        /// </summary>
        void listControl_BindGroupEventArgs(object sender, BrightIdeasSoftware.CreateGroupsEventArgs e)
        {
            foreach (BrightIdeasSoftware.OLVGroup group in e.Groups)
            {
                int count = 0;
                decimal totalValue = 0;
                foreach (BrightIdeasSoftware.OLVListItem lvitem in group.Items)
                {
                    var item = lvitem.RowObject as DeliveryChallanListEntity;
                    totalValue += item.NetAmount;
                    count++;
                    // A row is bolded only when its text both starts and ends with the character
                    // with code 18.
                    if (lvitem.Text.StartsWith(string.Format("{0}", (char)18)) && lvitem.Text.EndsWith(string.Format("{0}", (char)18)))
                    {
                        lvitem.Font = new Font(lvitem.Font, FontStyle.Bold);
                    }
                }
                // The footer must be built before the header is rewritten, or it would pick up the
                // count suffix. Example: header "North" with rows of 100 and 250.5 gives a footer
                // of "North total value=" plus 350.5 in the business amount format, then the
                // header "North..(count 2)".
                group.Footer = string.Format("{0} total value={1}", group.Header, totalValue.ToString(SettingVariables.Business.AmountFormat));
                group.Header = string.Format("{0}..(count {1})", group.Header, count);
            }
        }

        /// <summary>
        /// Starts the background load first, then lets the base form do its own refresh.
        /// </summary>
        public override void RefreshReport()
        {
            this.LoadReportAsync();
            base.RefreshReport();
        }

        /// <summary>
        /// The preview opens only once a load has filled the list; base.Print runs either way.
        /// </summary>
        public override void Print()
        {
            if (lstDeliveryChallan != null)
            {
                this.listControl.ShowPrintPreview();
            }
            base.Print();
        }
        #endregion

        #region [ WorkerThread Handlers ]

        /// <summary>
        /// Runs on the background worker, so it only fills the list field and touches no controls;
        /// the query uses the global user, business and year ids and the base form's start and end
        /// dates.
        /// </summary>
        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            DeliveryChallanReportBAL objBAL = new DeliveryChallanReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            lstDeliveryChallan = objBAL.GetAllChallans(base.StartDate, base.EndDate);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        /// <summary>
        /// Runs after the worker finishes. It regenerates columns from the entity's properties on
        /// every load, re-enables grouping, rebuilds the columns and replaces all rows with the new
        /// list.
        /// </summary>
        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            BrightIdeasSoftware.Generator.GenerateColumns(listControl.OLVListControl, typeof(DeliveryChallanListEntity));
            listControl.OLVListControl.ShowGroups = true;
            listControl.OLVListControl.RebuildColumns();
            listControl.OLVListControl.SetObjects(lstDeliveryChallan);
            this.listControl.Focus();
        }

        #endregion

        #region [ Event Handlers ]

        /// <summary>
        /// The row object is cast directly, so a row of another type would throw here; a null row
        /// object skips the open.
        /// </summary>
        private void listControl_DoubleClickEventArgs(object sender, RenneLia.CoreControls.EventArguments.ReportListviewDoubleClickEventArgs e)
        {
            DeliveryChallanListEntity entity = (DeliveryChallanListEntity)e.SelectedItem.RowObject;
            if (entity != null)
            {
                deliveryChallanForm = (RenneLia.InventoryForms.ChallanForms.frmDeliveryChallan)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.Delivery_Challan, true, false, null, false);
                deliveryChallanForm.LoadDeliveryChallan(entity.ChallanId);
                // The list closes only after the challan window has loaded the chosen record.
                this.Close();
            }
        }

        /// <summary>
        /// Gives focus to the main panel when the form first loads.
        /// </summary>
        private void frmChallanList_Load(object sender, EventArgs e)
        {
            this.pnlMain.Focus();
        }

        #endregion

        /// <summary>
        /// Standard dispose pattern: designer components are released only on explicit disposal,
        /// then the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while properties are set. Each SetChildIndex call to 0 brings a
        /// control to the front, so pnlMain ends up frontmost. WinForms docks controls in reverse
        /// z-order, so the Fill panel is docked last and takes the space between the header and the
        /// footer.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.pnlHeaderTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Location = new Point(0, 622);
            this.normalPanelFooter.Size = new Size(1255, 32);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new Point(0, 21);
            this.pnlHeaderTitle.Size = new Size(1255, 18);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 39);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(1255, 583);
            this.pnlMain.TabIndex = 36;
            // 
            // frmDeliveryChallanList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1255, 654);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmDeliveryChallanList";
            this.Text = "Challan List";
            this.Title = "Challan List";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosed += new FormClosedEventHandler(this.frmPurchaseReturnList_FormClosed);
            this.Load += new EventHandler(this.frmChallanList_Load);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Sales Order List
    /// </summary>
    public class frmSalesOrderList : RenneLia.CoreControls.BaseDialogs.BaseReportForm
    {
        /// <summary>
        /// Shared between the worker that fills it, the completion handler that binds it, and
        /// Print, which checks it for null.
        /// </summary>
        List<SalesOrderListEntity> lstSalesOrder;
        ctlCustomObjectListViewControl listControl;
        RenneLia.Forms.InventoryForms.OrderForms.frmSalesOrder salesOrderForm;
        private IContainer components;
        private RenneLia.CustomControls.NormalPanel pnlMain;

        #region [ Constructor ]

        /// <summary>
        /// Same setup order as the other lists: designer controls, date filter, list control and
        /// handlers, and only then the first load.
        /// </summary>
        public frmSalesOrderList()
        {
            this.InitializeComponent();
            base.DateFilter = DateFilterTypeEnum.CurrentFinancialYear;
            listControl = new ctlCustomObjectListViewControl();
            pnlMain.Controls.Add(listControl);
            listControl.Dock = DockStyle.Fill;
            listControl.BindGroupEventArgs += listControl_BindGroupEventArgs;
            listControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            listControl.DoubleClickEventArgs += listControl_DoubleClickEventArgs;
            listControl.OLVListControl.ShowGroups = false;
            this.ReportListViewControl = listControl;
            this.RefreshReport();

        }

        /// <summary>
        /// The amount check stands alone, while the two date checks are chained, so a column
        /// matches at most one date branch.
        /// </summary>
        void listControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            SalesOrderListEntity item = e.Model as SalesOrderListEntity;
            if (e.Column.Name == "OrderValue")
            {
                e.SubItem.Text = item.OrderValue.ToString(SettingVariables.Business.AmountFormat);
            }
            if (e.Column.Name == "OrderDate")
            {
                e.SubItem.Text = item.OrderDate.ToString(SettingVariables.Business.DateFormat);
            }
            else if (e.Column.Name == "DueDate")
            {
                // DueDate is nullable; a missing due date shows as an empty cell instead of a
                // formatted date.
                e.SubItem.Text = item.DueDate != null ? item.DueDate.Value.ToString(SettingVariables.Business.DateFormat) : string.Empty;
            }
        }

        /// <summary>
        /// Sums OrderValue per group; the footer and header text follow the same order as in the
        /// challan list.
        /// </summary>
        void listControl_BindGroupEventArgs(object sender, BrightIdeasSoftware.CreateGroupsEventArgs e)
        {
            foreach (BrightIdeasSoftware.OLVGroup group in e.Groups)
            {
                int count = 0;
                decimal totalValue = 0;
                foreach (BrightIdeasSoftware.OLVListItem lvitem in group.Items)
                {
                    var item = lvitem.RowObject as SalesOrderListEntity;
                    totalValue += item.OrderValue;
                    count++;
                    if (lvitem.Text.StartsWith(string.Format("{0}", (char)18)) && lvitem.Text.EndsWith(string.Format("{0}", (char)18)))
                    {
                        lvitem.Font = new Font(lvitem.Font, FontStyle.Bold);
                    }
                }
                // Footer first, while the header still has its plain group name.
                group.Footer = string.Format("{0} total value={1}", group.Header, totalValue.ToString(SettingVariables.Business.AmountFormat));
                group.Header = string.Format("{0}..(count {1})", group.Header, count);
            }
        }

        public override void RefreshReport()
        {
            this.LoadReportAsync();
            base.RefreshReport();
        }

        /// <summary>
        /// Shows the order list in a report preview window built from an RDLC file, instead of the
        /// list control's own print preview.
        /// </summary>
        public override void Print()
        {
            if (lstSalesOrder != null)
            {
                frmReportPreview form = (frmReportPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.ReportPreview, true, true, null, false);
                // The report file is looked up in a ReportFiles folder next to the running
                // executable.
                string path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "ReportFiles");
                path = System.IO.Path.Combine(path, "rptSalesOrderList.rdlc");
                List<Microsoft.Reporting.WinForms.ReportDataSource> lstDataSources = new List<Microsoft.Reporting.WinForms.ReportDataSource>();
                // The data source name must match the dataset name defined in the RDLC file, or
                // the report finds no data.
                lstDataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSetSalesList", lstSalesOrder));
                form.ReportData(this.Title, path, lstDataSources, null);
            }
            base.Print();
        }
        #endregion

        #region [ WorkerThread Handlers ]

        /// <summary>
        /// Background step: it only queries and stores the orders for the current date range.
        /// </summary>
        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            SalesOrderReportBAL objBAL = new SalesOrderReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            lstSalesOrder = objBAL.GetAllSalesOrder(StartDate, EndDate);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        /// <summary>
        /// Columns are generated from SalesOrderListEntity, so entity properties decide which
        /// columns appear.
        /// </summary>
        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            BrightIdeasSoftware.Generator.GenerateColumns(listControl.OLVListControl, typeof(SalesOrderListEntity));
            listControl.OLVListControl.ShowGroups = true;
            listControl.OLVListControl.RebuildColumns();
            listControl.OLVListControl.SetObjects(lstSalesOrder);
            this.listControl.Focus();
        }

        #endregion

        #region [ Event Handlers ]

        /// <summary>
        /// Opens the sales order window, loads the selected order by its id, then closes this list.
        /// </summary>
        private void listControl_DoubleClickEventArgs(object sender, RenneLia.CoreControls.EventArguments.ReportListviewDoubleClickEventArgs e)
        {
            SalesOrderListEntity entity = (SalesOrderListEntity)e.SelectedItem.RowObject;
            if (entity != null)
            {
                salesOrderForm = (RenneLia.Forms.InventoryForms.OrderForms.frmSalesOrder)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.SalesOrder, true, false, null, false);
                salesOrderForm.LoadOrder(entity.OrderId);
                this.Close();
            }
        }

        /// <summary>
        /// Lets WindowManager know this list window has closed.
        /// </summary>
        private void frmSalesOrderList_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.Sales_Order_List);
        }

        private void frmSalesOrderList_Load(object sender, EventArgs e)
        {
            this.pnlMain.Focus();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking and z-order are handled as in the challan list: pnlMain is brought to the front
        /// last, so it fills the space left by the header and the footer.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 42);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(1255, 578);
            this.pnlMain.TabIndex = 36;
            // 
            // frmSalesList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1255, 654);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmSalesList";
            this.Text = "Sales List";
            this.Title = "Sales List";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosed += new FormClosedEventHandler(this.frmSalesOrderList_FormClosed);
            this.Load += new EventHandler(this.frmSalesOrderList_Load);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.ResumeLayout(false);
        }

    }

    /// <summary>
    /// Purchase Order List
    /// </summary>
    public class frmPurchaseOrderList : RenneLia.CoreControls.BaseDialogs.BaseReportForm
    {
        /// <summary>
        /// Null until the first worker run stores the query result; Print depends on that.
        /// </summary>
        List<PurchaseOrderListEntity> lstPurchaseOrder;
        ctlCustomObjectListViewControl listControl;
        RenneLia.Forms.InventoryForms.OrderForms.frmPurchaseOrder purchaseOrderForm;
        private IContainer components;
        private RenneLia.CustomControls.NormalPanel pnlMain;

        #region [ Constructor ]

        /// <summary>
        /// Same order of setup as the sales order list, ending with the first asynchronous load.
        /// </summary>
        public frmPurchaseOrderList()
        {
            this.InitializeComponent();
            base.DateFilter = DateFilterTypeEnum.CurrentFinancialYear;
            listControl = new ctlCustomObjectListViewControl();
            pnlMain.Controls.Add(listControl);
            listControl.Dock = DockStyle.Fill;
            listControl.BindGroupEventArgs += listControl_BindGroupEventArgs;
            listControl.FormatCellEventArgs += listControl_FormatCellEventArgs;
            listControl.DoubleClickEventArgs += listControl_DoubleClickEventArgs;
            listControl.OLVListControl.ShowGroups = false;
            this.ReportListViewControl = listControl;
            this.RefreshReport();

        }

        /// <summary>
        /// Formats the order value with the business amount format and the dates with the business
        /// date format, matching columns by name.
        /// </summary>
        void listControl_FormatCellEventArgs(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            PurchaseOrderListEntity item = e.Model as PurchaseOrderListEntity;
            if (e.Column.Name == "OrderValue")
            {
                e.SubItem.Text = item.OrderValue.ToString(SettingVariables.Business.AmountFormat);
            }
            if (e.Column.Name == "OrderDate")
            {
                e.SubItem.Text = item.OrderDate.ToString(SettingVariables.Business.DateFormat);
            }
            else if (e.Column.Name == "DueDate")
            {
                // A null due date gives an empty string, so the cell is blank.
                e.SubItem.Text = item.DueDate != null ? item.DueDate.Value.ToString(SettingVariables.Business.DateFormat) : string.Empty;
            }
        }

        /// <summary>
        /// Adds up OrderValue and the row count for each group and bolds rows whose text is wrapped
        /// in the marker character.
        /// </summary>
        void listControl_BindGroupEventArgs(object sender, BrightIdeasSoftware.CreateGroupsEventArgs e)
        {
            foreach (BrightIdeasSoftware.OLVGroup group in e.Groups)
            {
                int count = 0;
                decimal totalValue = 0;
                foreach (BrightIdeasSoftware.OLVListItem lvitem in group.Items)
                {
                    var item = lvitem.RowObject as PurchaseOrderListEntity;
                    totalValue += item.OrderValue;
                    count++;
                    if (lvitem.Text.StartsWith(string.Format("{0}", (char)18)) && lvitem.Text.EndsWith(string.Format("{0}", (char)18)))
                    {
                        lvitem.Font = new Font(lvitem.Font, FontStyle.Bold);
                    }
                }
                // Built before the header changes, so the footer keeps the plain group name next
                // to the total.
                group.Footer = string.Format("{0} total value={1}", group.Header, totalValue.ToString(SettingVariables.Business.AmountFormat));
                group.Header = string.Format("{0}..(count {1})", group.Header, count);
            }
        }

        public override void RefreshReport()
        {
            this.LoadReportAsync();
            base.RefreshReport();
        }

        /// <summary>
        /// Opens the report preview with the purchase order RDLC only when data has been loaded;
        /// base.Print is always called afterwards.
        /// </summary>
        public override void Print()
        {
            if (lstPurchaseOrder != null)
            {
                frmReportPreview form = (frmReportPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.ReportPreview, true, true, null, false);
                string path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "ReportFiles");
                path = System.IO.Path.Combine(path, "rptPurchaseOrderList.rdlc");
                List<Microsoft.Reporting.WinForms.ReportDataSource> lstDataSources = new List<Microsoft.Reporting.WinForms.ReportDataSource>();
                // The name passed here has to match the dataset in rptPurchaseOrderList.rdlc.
                lstDataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSetPurchaseList", lstPurchaseOrder));
                form.ReportData(this.Title, path, lstDataSources, null);
            }
            base.Print();
        }
        #endregion

        #region [ WorkerThread Handlers ]

        /// <summary>
        /// Worker thread: it fetches the purchase orders for StartDate to EndDate into the shared
        /// field.
        /// </summary>
        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            PurchaseOrderReportBAL objBAL = new PurchaseOrderReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            lstPurchaseOrder = objBAL.GetAllPurchaseOrder(StartDate, EndDate);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        /// <summary>
        /// UI-thread completion: it regenerates columns for PurchaseOrderListEntity, turns grouping
        /// on and binds the fetched list.
        /// </summary>
        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            BrightIdeasSoftware.Generator.GenerateColumns(listControl.OLVListControl, typeof(PurchaseOrderListEntity));
            listControl.OLVListControl.ShowGroups = true;
            listControl.OLVListControl.RebuildColumns();
            listControl.OLVListControl.SetObjects(lstPurchaseOrder);
            this.listControl.Focus();
        }

        #endregion

        #region [ Event Handlers ]

        /// <summary>
        /// The purchase order window loads the chosen order before this list closes itself.
        /// </summary>
        private void listControl_DoubleClickEventArgs(object sender, RenneLia.CoreControls.EventArguments.ReportListviewDoubleClickEventArgs e)
        {
            PurchaseOrderListEntity entity = (PurchaseOrderListEntity)e.SelectedItem.RowObject;
            if (entity != null)
            {
                purchaseOrderForm = (RenneLia.Forms.InventoryForms.OrderForms.frmPurchaseOrder)RenneLia.WindowManager.OpenWindow(RenneLia.WindowManager.WindowInstances.PurchaseOrder, true, false, null, false);
                purchaseOrderForm.LoadOrder(entity.OrderId);
                this.Close();
            }
        }

        /// <summary>
        /// Reports the closing to WindowManager under the purchase order list instance.
        /// </summary>
        private void frmPurchaseOrderList_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.Purchase_Order_List);
        }

        private void frmPurchaseOrderList_Load(object sender, EventArgs e)
        {
            this.pnlMain.Focus();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up pnlMain as a Fill panel and moves it to the front, so it is docked after the
        /// header and the footer.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 42);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(1255, 578);
            this.pnlMain.TabIndex = 36;
            // 
            // frmPurchaseList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1255, 654);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmPurchaseList";
            this.Text = "Purchase List";
            this.Title = "Purchase List";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosed += new FormClosedEventHandler(this.frmPurchaseOrderList_FormClosed);
            this.Load += new EventHandler(this.frmPurchaseOrderList_Load);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.ResumeLayout(false);
        }
    }
}
