/*
 * Loads purchase register rows for the selected date range on a background worker and shows them
 * as a tree whose roots are the returned entries and whose children come from each entry's
 * PurchaseRelorraDorroducts. The Load handler attaches the DoWork and RunWorkerCompleted handlers
 * before starting the worker. DoWork fills lstPurchaseRegister and totalAmount, and the completed
 * handler builds columns, tree getters and roots on the UI thread. Print flattens the children
 * into lstPurchaseRegisterSubReport, and the subreport handler filters that list per voucher, so
 * printing relies on a finished load. Double-click or Enter opens the selected purchase, and the
 * toolbar buttons open related registers.
 */
using RenneLia.ReportForms;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Microsoft.Reporting.WinForms;
using RenneLia.BaseDialogs;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.Reports.Entities.RegisterEntity;
using RenneLia.Reports.OnScreen.BAL;
using RenneLia.Reports.Rdlc;

namespace RenneLia.Reports
{
    public partial class frmPurchaseRegister : BaseListReportForm
    {
        /// <summary>
        /// Assigned in Print; the subreport handler is attached to this preview's report viewer on
        /// each Print call.
        /// </summary>
        private frmReportPreview reportPreview;
        /// <summary>
        /// Bound to the current user, business and year ids when the form is built, so every query
        /// runs in that context.
        /// </summary>
        private PurchaseRegisterReportBAL purchaseRegisterOperations;
        /// <summary>
        /// Written on the worker thread in DoWork, then read by the completed handler and by Print.
        /// </summary>
        private ReadOnlyCollection<PurchaseRegisterEntity> lstPurchaseRegister;
        /// <summary>
        /// Rebuilt on each Print from all children, ordered by InvoiceDate then InvoiceNumber;
        /// LocalReport_SubreportProcessing filters it by voucher.
        /// </summary>
        private List<PurchaseRegisterEntity> lstPurchaseRegisterSubReport;

        private OLVColumn treeColumnSize;
        private OLVColumn treeColumnAttributes;
        /// <summary>
        /// Sum of Amount over rows with IsParent set; it keeps its previous value, initially 0,
        /// when the query returns null.
        /// </summary>
        private decimal totalAmount;

        /// <summary>
        ///     Constructor
        /// </summary>
        public frmPurchaseRegister()
            : base(true)
        {
            // Must run first, because the later lines use controls that are created during
            // initialization.
            InitializeComponent();
            DateFilter = Enums.DateFilterTypeEnum.Normal;
            purchaseRegisterOperations = new PurchaseRegisterReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            treeColumnSize = new OLVColumn();
            treeColumnAttributes = new OLVColumn();

            // Columns start empty here; the real columns are generated from PurchaseRegisterEntity
            // after loading finishes.
            TreeListViewObject.Columns.Clear();
            TreeListViewObject.KeyDown += treeListView_KeyDown;
            TreeListViewObject.DoubleClick += treeListView_DoubleClick;
            TreeListViewObject.FormatCell += TreeListViewObject_FormatCell;
            TreeListViewObject.FormatRow += TreeListViewObject_FormatRow;
        }

        /// <summary>
        /// ObjectListView raises FormatCell only for rows where UseCellFormatEvents is true, so
        /// this turns on the per-cell formatting below.
        /// </summary>
        private void TreeListViewObject_FormatRow(object sender, FormatRowEventArgs e)
        {
            e.UseCellFormatEvents = true;
        }

        private void TreeListViewObject_FormatCell(object sender, FormatCellEventArgs e)
        {
            // Roots and children are both PurchaseRegisterEntity, because the children are the
            // elements that Print flattens into a List<PurchaseRegisterEntity>.
            var purchaseRegister = (PurchaseRegisterEntity)e.Model;
            // Column names match case-insensitively; the date uses the business date format, and
            // columns not listed here keep their default text.
            if (e.Column.Name.Equals("InvoiceDate", StringComparison.OrdinalIgnoreCase))
            {
                e.SubItem.Text = purchaseRegister.InvoiceDate.ToString(SettingVariables.Business.DateFormat);
            }

            else if (e.Column.Name.Equals("Amount", StringComparison.OrdinalIgnoreCase))
            {
                e.SubItem.Text = purchaseRegister.Amount.ToString(SettingVariables.Business.AmountFormat);

            }

            else if (e.Column.Name.Equals("Quantity", StringComparison.OrdinalIgnoreCase))
            {
                // Quantity is formatted with the amount format, not a separate quantity format.
                e.SubItem.Text = purchaseRegister.Quantity.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name.Equals("PurchaseRate", StringComparison.OrdinalIgnoreCase))
            {
                e.SubItem.Text = purchaseRegister.PurchaseRate.ToString(SettingVariables.Business.AmountFormat);
            }

            else if (e.Column.Name.Equals("MRP", StringComparison.OrdinalIgnoreCase))
            {
                e.SubItem.Text = purchaseRegister.MRP.ToString(SettingVariables.Business.AmountFormat);
            }

            else if (e.Column.Name.Equals("IGST", StringComparison.OrdinalIgnoreCase))
            {
                e.SubItem.Text = purchaseRegister.IGST.ToString(SettingVariables.Business.AmountFormat);
            }

            else if (e.Column.Name.Equals("CGST", StringComparison.OrdinalIgnoreCase))
            {
                e.SubItem.Text = purchaseRegister.CGST.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name.Equals("SGST", StringComparison.OrdinalIgnoreCase))
            {
                e.SubItem.Text = purchaseRegister.SGST.ToString(SettingVariables.Business.AmountFormat);
            }

            else if (e.Column.Name.Equals("Freight", StringComparison.OrdinalIgnoreCase))
            {
                e.SubItem.Text = purchaseRegister.Freight.ToString(SettingVariables.Business.AmountFormat);
            }

            else if (e.Column.Name.Equals("DiscountAmount", StringComparison.OrdinalIgnoreCase))
            {
                e.SubItem.Text = purchaseRegister.DiscountAmount.ToString(SettingVariables.Business.AmountFormat);
            }

            else if (e.Column.Name.Equals("TaxRoundOff", StringComparison.OrdinalIgnoreCase))
            {
                e.SubItem.Text = purchaseRegister.TaxRoundOff.ToString(SettingVariables.Business.AmountFormat);
            }

            else if (e.Column.Name.Equals("CESS", StringComparison.OrdinalIgnoreCase))
            {
                e.SubItem.Text = purchaseRegister.CESS.ToString(SettingVariables.Business.AmountFormat);
            }

            else if (e.Column.Name.Equals("OtherTax", StringComparison.OrdinalIgnoreCase))
            {
                e.SubItem.Text = purchaseRegister.OtherTax.ToString(SettingVariables.Business.AmountFormat);
            }
        }


        /// <summary>
        /// Opens up a Report Preview window with the Active Report list
        /// </summary>
        public override void Print()
        {
            //Open a Report Preview Window
            reportPreview = (frmReportPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.ReportPreview, true, true);

            //Set the RDLC Path
            string assemblyDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            string reportLocation = Path.Combine(assemblyDirectory, "ReportFiles");
            reportLocation = Path.Combine(reportLocation, "rptPurchaseRegister.rdlc");
            // Flattens every root's children into one list that the subreport reads later.
            lstPurchaseRegisterSubReport = lstPurchaseRegister.SelectMany(m => m.PurchaseRelorraDorroducts).OrderBy(o => o.InvoiceDate).ThenBy(t => t.InvoiceNumber).ToList();

            // The handler is added on every Print call, once for each preview opened.
            reportPreview.reportViewer1.LocalReport.SubreportProcessing += LocalReport_SubreportProcessing;

            // These names must match the dataset names declared in rptPurchaseRegister.rdlc.
            List<ReportDataSource> ListRptSource = new List<ReportDataSource>
            {
                new ReportDataSource("DataSetPurchaseRegister", lstPurchaseRegister)
            };

            //Report Header
            List<ReportHeaderEntity> lstReportHeader = new List<ReportHeaderEntity>
            {
                new ReportHeaderEntity
                {
                    // The header is a single row built from the form title and the business
                    // details held in settings.
                    ReportTitle = Title,
                    BusinessName = SettingVariables.Business.BusinessDetail.BusinessName,
                    BusinessAddress1 = SettingVariables.Business.BusinessDetail.Address1,
                    BusinessAddress2 = SettingVariables.Business.BusinessDetail.Address2,
                    BusinessCity = SettingVariables.Business.BusinessDetail.City,
                    BusinessEmail = SettingVariables.Business.BusinessDetail.Email,
                    BusinessPhone1 = SettingVariables.Business.BusinessDetail.Phone1,
                    BusinessPhone2 = SettingVariables.Business.BusinessDetail.Phone2,
                    BusinessState = SettingVariables.Business.BusinessDetail.State
                }
            };
            ListRptSource.Add(new ReportDataSource("DataSetReportHeader", lstReportHeader));

            // Passes the title, the rdlc path and both data sources to the preview window.
            reportPreview.ReportData(Title, reportLocation, ListRptSource);
            
            base.Print();
        }




        /// <summary>
        /// Runs once for each subreport instance. It reads the voucher id parameter as a Guid, so a
        /// value that is not a Guid makes Guid.Parse throw FormatException. It then supplies only
        /// the flattened rows whose VoucherId matches that Guid.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            Guid voucherId = Guid.Parse(e.Parameters["ReportParameterVoucherId"].Values[0]);
            var subRptDataPurchase = lstPurchaseRegisterSubReport.Where(w => w.VoucherId == voucherId).ToList();
            e.DataSources.Add(new ReportDataSource("DataSetPurchaseRegisterSubReport", subRptDataPurchase));
        }

        /// <summary>
        /// Form Load
        /// </summary>
        private void frmReport_Load(object sender, EventArgs e)
        {
            //Assign Triggers
            DoWorkEventArgs += frmPurchaseRegister_DoWorkEventArgs;
            // Both handlers are attached before the worker starts, so the completion callback
            // cannot be missed.
            RunWorkerCompletedEventArgs += frmPurchaseRegister_RunWorkerCompletedEventArgs;
            RunWorkerAsync();
            // Shows 20% right away; the completed handler moves the progress to 100%.
            SetProgress(string.Empty, 20);
        }

        /// <summary>
        /// Runs on the UI thread after DoWork, so all list view updates happen here.
        /// </summary>
        void frmPurchaseRegister_RunWorkerCompletedEventArgs(object sender, RunWorkerCompletedEventArgs e)
        {
            Generator.GenerateColumns(TreeListViewObject, typeof(PurchaseRegisterEntity));
            TreeListViewObject.HideSelection = false;

            // An entry is expandable only when its children are non-null and non-empty, so a leaf
            // row shows no expander.
            TreeListViewObject.CanExpandGetter = (x) => (((PurchaseRegisterEntity)x).PurchaseRelorraDorroducts != null && ((PurchaseRegisterEntity)x).PurchaseRelorraDorroducts.Count() > 0);
            TreeListViewObject.ChildrenGetter = (x) => ((PurchaseRegisterEntity)x).PurchaseRelorraDorroducts;
            SetProgress(string.Empty, 100);
            // Roots are assigned after the getters are set, so the tree can query expandability
            // when it draws.
            TreeListViewObject.Roots = lstPurchaseRegister;
            lblTotalAmount.Text = totalAmount.ToString(SettingVariables.Business.AmountFormat);
            TreeListViewObject.Focus();
        }

        /// <summary>
        /// Runs on the worker thread and touches only fields; the UI reads them in the completed
        /// handler.
        /// </summary>
        void frmPurchaseRegister_DoWorkEventArgs(object sender, DoWorkEventArgs e)
        {
            lstPurchaseRegister = purchaseRegisterOperations.GetPurchaseRegister(StartDate, EndDate);
            if (lstPurchaseRegister != null)
            {
                // For example, parent Amounts of 100 and 250.50 with child rows give 350.50, and
                // child rows are excluded by the IsParent filter.
                totalAmount = lstPurchaseRegister.Where(w => w.IsParent).Sum(s => s.Amount);
            }
        }

        private void frmReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Informs the window manager that the PurchaseRegister instance has closed.
            WindowManager.WindowClosed(WindowManager.WindowInstances.PurchaseRegister);
        }

        void treeListView_DoubleClick(object sender, EventArgs e)
        {
            if (TreeListViewObject.SelectedItems != null)
            {
                OLVListItem item = TreeListViewObject.SelectedItem;
               
                // Guards against no row being selected; child rows also open, using their own
                // PurchaseId.
                if (item != null && item.RowObject != null)
                {
                    var purchaseRegisterRpt = (PurchaseRegisterEntity)item.RowObject;
                    var frmpu = (RenneLia.InventoryForms.Purchase.frmPurchase)WindowManager.OpenWindow(WindowManager.WindowInstances.Purchase);
                    // Set before LoadPurchase so the purchase window closes once it is saved.
                    frmpu.CloseAfterSave = true;
                    frmpu.LoadPurchase(purchaseRegisterRpt.PurchaseId);
                }
            }
        }

        /// <summary>
        /// Enter takes the same path as double-click.
        /// </summary>
        void treeListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                treeListView_DoubleClick(sender, e);
            }
        }

        /// <summary>
        /// Set Focus to the List.
        /// </summary>
        private void frmReportList_Enter(object sender, EventArgs e)
        {
            // Gives focus to the tree when it exists, otherwise to the flat list.
            if (TreeListViewObject != null)
            {
                TreeListViewObject.Focus();
            }
            else
            {
                ListViewObject.Focus();
            }
        }

        private void tsbPurchaseRegisterWOItem_Click(object sender, EventArgs e)
        {
            // The toolbar buttons only open other register windows through the window manager.
            WindowManager.OpenWindow(WindowManager.WindowInstances.Purchase_Register_WOItems);
        }

        private void tsbSalesRegister_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.SalesRegister);
        }

        private void tsbSalesReturnRegister_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Sales_Return_Register);
        }
        
    }
}
