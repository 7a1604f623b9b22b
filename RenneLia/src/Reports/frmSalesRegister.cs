/*
 * Loads the sales register for the chosen date range on a background worker and shows it as an
 * expandable tree, with dates and amounts formatted by business settings and a footer total. It
 * can also render the same rows into an RDLC report with a per-voucher subreport. The load handler
 * hooks the worker events and starts the worker; the DoWork handler fills lstSalesRegister and
 * totalAmount; the completion handler builds columns, tree getters and roots. Print flattens the
 * child rows into lstSalesRegisterSubReport, which the subreport handler filters per voucher, so
 * it needs lstSalesRegister already loaded. Double-click or Enter opens the selected row's sale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.Common;
using RenneLia.ReportForms;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.IO;
using RenneLia.Reports.Entities.RegisterEntity;
using RenneLia.Reports.Rdlc;
using RenneLia.Reports.OnScreen.BAL;
using RenneLia.Common.Settings;
using BrightIdeasSoftware;
using RenneLia.InventoryForms.SalesForm;


namespace RenneLia.Reports
{
    public partial class frmSalesRegister : BaseDialogs.BaseListReportForm
    {
        /// <summary>
        /// Reassigned on each Print; the subreport handler is attached to this preview's report
        /// viewer.
        /// </summary>
        private frmReportPreview reportPreview;
        private SalesRegisterReportBAL salesRegisterOperations;

        /// <summary>
        /// Filled on the worker thread and used both as the tree roots and as the main report
        /// dataset; Print reads it, so loading must have finished first.
        /// </summary>
        private System.Collections.ObjectModel.ReadOnlyCollection<SalesRegisterEntity> lstSalesRegister;
        /// <summary>
        /// Every child row of lstSalesRegister in one flat list, rebuilt on each Print and searched
        /// by voucher id when subreports are rendered.
        /// </summary>
        private List<SalesRegisterEntity> lstSalesRegisterSubReport;

        private OLVColumn treeColumnSize;
        private OLVColumn treeColumnAttributes;

        /// <summary>
        /// Sum of Amount over the parent rows, computed in DoWork and written to lblTotalAmount
        /// once the worker completes.
        /// </summary>
        private decimal totalAmount = 0.0m;
        public frmSalesRegister() : base(true)
        {
            this.InitializeComponent();

            DateFilter = Enums.DateFilterTypeEnum.DateRange;
            salesRegisterOperations = new SalesRegisterReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            treeColumnSize = new OLVColumn();
            treeColumnAttributes = new OLVColumn();

            // Designer columns are dropped because columns are generated from SalesRegisterEntity
            // once data arrives.
            TreeListViewObject.Columns.Clear();
            // The Enter key is routed to the double-click handler, so both open the selected sale.
            this.TreeListViewObject.KeyDown += treeListView_KeyDown;
            this.TreeListViewObject.DoubleClick += treeListView_DoubleClick;

            this.TreeListViewObject.FormatCell += TreeListViewObject_FormatCell;
            this.TreeListViewObject.FormatRow += TreeListViewObject_FormatRow;
        }


        /// <summary>
        /// Without this flag ObjectListView would not raise FormatCell, and the date and amount
        /// columns would show unformatted values.
        /// </summary>
        private void TreeListViewObject_FormatRow(object sender, FormatRowEventArgs e)
        {
            e.UseCellFormatEvents = true;
        }

        /// <summary>
        /// Matches the column name case-insensitively against known properties and replaces the
        /// cell text with the business date or amount format; Quantity also uses the amount format.
        /// Any other column keeps its default text. The cast holds for root and child rows alike,
        /// since both are SalesRegisterEntity.
        /// </summary>
        private void TreeListViewObject_FormatCell(object sender, FormatCellEventArgs e)
        {
            SalesRegisterEntity rowObject = (SalesRegisterEntity)e.Model;

            if (e.Column.Name.Equals("InvoiceDate", StringComparison.OrdinalIgnoreCase))
            {
                e.SubItem.Text = rowObject.InvoiceDate.ToString(SettingVariables.Business.DateFormat);
            }
            else if (e.Column.Name.Equals("Amount", StringComparison.OrdinalIgnoreCase))
            {
                e.SubItem.Text = rowObject.Amount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name.Equals("Quantity", StringComparison.OrdinalIgnoreCase))
            {
                e.SubItem.Text = rowObject.Quantity.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name.Equals("SalesRate", StringComparison.OrdinalIgnoreCase))
            {
                e.SubItem.Text = rowObject.SalesRate.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name.Equals("MRP", StringComparison.OrdinalIgnoreCase))
            {
                e.SubItem.Text = rowObject.MRP.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name.Equals("IGST", StringComparison.OrdinalIgnoreCase))
            {
                e.SubItem.Text = rowObject.IGST.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name.Equals("CGST", StringComparison.OrdinalIgnoreCase))
            {
                e.SubItem.Text = rowObject.CGST.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name.Equals("SGST", StringComparison.OrdinalIgnoreCase))
            {
                e.SubItem.Text = rowObject.SGST.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name.Equals("Freight", StringComparison.OrdinalIgnoreCase))
            {
                e.SubItem.Text = rowObject.Freight.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name.Equals("DiscountAmount", StringComparison.OrdinalIgnoreCase))
            {
                e.SubItem.Text = rowObject.DiscountAmount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name.Equals("TaxRoundOff", StringComparison.OrdinalIgnoreCase))
            {
                e.SubItem.Text = rowObject.TaxRoundOff.ToString(SettingVariables.Business.AmountFormat);

            }
            else if (e.Column.Name.Equals("CESS", StringComparison.OrdinalIgnoreCase))
            {
                e.SubItem.Text = rowObject.CESS.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (e.Column.Name.Equals("OtherTax", StringComparison.OrdinalIgnoreCase))
            {
                e.SubItem.Text = rowObject.OtherTax.ToString(SettingVariables.Business.AmountFormat);
            }
        }

        /// <summary>
        /// Opens the preview window, locates rptSalesRegister.rdlc in the ReportFiles folder beside
        /// the executable, and hands the preview two data sources plus the subreport handler before
        /// calling the base Print.
        /// </summary>
        public override void Print()
        {
            reportPreview = (frmReportPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.ReportPreview, true, true);

            string path = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "ReportFiles");
            path = Path.Combine(path, "rptSalesRegister.rdlc");

            // A parent with no children (null list) contributes nothing. For example, parents A
            // (children a1, a2) and B (child b1) give a1, a2, b1, sorted by invoice date and then
            // invoice number.
            lstSalesRegisterSubReport = lstSalesRegister.SelectMany(m => m.SalesRelorraDorroducts ?? Enumerable.Empty<SalesRegisterEntity>()).OrderBy(o => o.InvoiceDate).ThenBy(t => t.InvoiceNumber).ToList();

            reportPreview.reportViewer1.LocalReport.SubreportProcessing += new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(this.LocalReport_SubreportProcessing);


            List<ReportDataSource> reportDataSources = new List<ReportDataSource>();
            // The data source names must match the dataset names defined in the RDLC file, or the
            // report cannot bind them.
            reportDataSources.Add(new ReportDataSource("DataSetSalesRegister", lstSalesRegister));

            //ReportHeader
            List<ReportHeaderEntity> lstReportHeaderEntityList = new List<ReportHeaderEntity>();

            lstReportHeaderEntityList.Add(new ReportHeaderEntity
            {
                ReportTitle = Title,
                BusinessName = SettingVariables.Business.BusinessDetail.BusinessName,
                BusinessAddress1 = SettingVariables.Business.BusinessDetail.Address1,
                BusinessAddress2 = SettingVariables.Business.BusinessDetail.Address2,
                BusinessCity = SettingVariables.Business.BusinessDetail.City,
                BusinessEmail = SettingVariables.Business.BusinessDetail.Email,
                BusinessPhone1 = SettingVariables.Business.BusinessDetail.Phone1,
                BusinessPhone2 = SettingVariables.Business.BusinessDetail.Phone2,
                BusinessState = SettingVariables.Business.BusinessDetail.State
            });

            reportDataSources.Add(new ReportDataSource("DataSetReportHeader", lstReportHeaderEntityList));

            reportPreview.ReportData(this.Title, path, reportDataSources);
            base.Print();
        }

        /// <summary>
        /// Runs once per subreport instance. The report passes the voucher id as the first value of
        /// ReportParameterVoucherId; Guid.Parse throws if it is not a GUID. The handler then
        /// supplies only the flattened child rows with that VoucherId, an empty list when none
        /// match.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {

            Guid voucherId = System.Guid.Parse(e.Parameters["ReportParameterVoucherId"].Values[0]);

            var voucherReport = lstSalesRegisterSubReport.Where(w => w.VoucherId == voucherId).ToList();

            e.DataSources.Add(new ReportDataSource("DataSetSalesRegisterSubReport", voucherReport));
        }

        /// <summary>
        /// The handlers are subscribed before the worker starts so DoWork and completion are not
        /// missed; progress shows 20 while loading.
        /// </summary>
        private void frmReport_Load(object sender, EventArgs e)
        {
            this.DoWorkEventArgs += frmSalesRegister_DoWorkEventArgs;
            this.RunWorkerCompletedEventArgs += frmSalesRegister_RunWorkerCompletedEventArgs;

            //start worker thread for background data loading.
            this.RunWorkerAsync();

            this.SetProgress(string.Empty, 20);
        }

        /// <summary>
        /// Runs after DoWork, where the tree controls are updated from the loaded fields.
        /// </summary>
        private void frmSalesRegister_RunWorkerCompletedEventArgs(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            Generator.GenerateColumns(TreeListViewObject, typeof(SalesRegisterEntity));
            TreeListViewObject.HideSelection = false;

            this.TreeListViewObject.CanExpandGetter = delegate (object x)
            {
                // A row gets an expand arrow only when its child collection is non-null and holds
                // at least one row.
                return (((SalesRegisterEntity)x).SalesRelorraDorroducts != null && ((SalesRegisterEntity)x).SalesRelorraDorroducts.Count() > 0);
            };

            this.TreeListViewObject.ChildrenGetter = delegate (object x)
            {
                return ((SalesRegisterEntity)x).SalesRelorraDorroducts;
            };

            SetProgress(string.Empty, 100);

            TreeListViewObject.Roots = lstSalesRegister;

            // Shows the total computed in DoWork, formatted with the business amount format.
            lblTotalAmount.Text = totalAmount.ToString(SettingVariables.Business.AmountFormat);

            TreeListViewObject.Focus();
        }

        /// <summary>
        /// Touches only fields, not controls. If the call returns null, the roots become null and
        /// totalAmount keeps its previous value, 0 on the first load.
        /// </summary>
        private void frmSalesRegister_DoWorkEventArgs(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            lstSalesRegister = salesRegisterOperations.GetSalesRegister(this.StartDate, this.EndDate);
            if (lstSalesRegister != null)
            {
                // Only rows flagged IsParent are summed; for example parents of 100 and 250 give
                // 350 whatever other rows hold.
                totalAmount = lstSalesRegister.Where(w => w.IsParent).Sum(s => s.Amount);
            }
        }

        /// <summary>
        /// Lets WindowManager know the SalesRegister window has closed.
        /// </summary>
        private void frmReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.SalesRegister);
        }

        /// <summary>
        /// Opens the sales form for the selected row's SalesId, flagged to close after saving;
        /// child rows open their own SalesId in the same way.
        /// </summary>
        private void treeListView_DoubleClick(object sender, EventArgs e)
        {
            if (TreeListViewObject.SelectedItems != null)
            {
                var selectedRow = TreeListViewObject.SelectedItem;
                // Nothing happens when no row is selected or the item carries no model object.
                if (selectedRow != null && selectedRow.RowObject != null)
                {
                    var selectedRowData = (SalesRegisterEntity)selectedRow.RowObject;

                    frmSales frmSales = (frmSales)WindowManager.OpenWindow(WindowManager.WindowInstances.Sales, true, false);
                    frmSales.CloseAfterSave = true;
                    frmSales.LoadSales(selectedRowData.SalesId);
                }
            }
        }

        private void treeListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                treeListView_DoubleClick(sender, e);
            }
        }

        /// <summary>
        /// Gives keyboard focus to the tree when the form is entered, falling back to the flat list
        /// view only when there is no tree.
        /// </summary>
        private void frmReportList_Enter(object sender, EventArgs e)
        {
            if (TreeListViewObject != null)
            {
                this.TreeListViewObject.Focus();
            }
            else
            {
                ListViewObject.Focus();
            }
        }

        /// <summary>
        /// Opens the purchase register through WindowManager.
        /// </summary>
        private void tsbPurchaseRegister_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.PurchaseRegister, true, false);
        }


        /// <summary>
        /// Opens the window registered as SalesReturn_RegisterWOItem.
        /// </summary>
        private void tsbSalesReturnRegister_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.SalesReturn_RegisterWOItem, true, false);
        }

        /// <summary>
        /// Opens the window registered as Sales_Register_WOItems.
        /// </summary>
        private void tsbSalesRegisterWOItem_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Sales_Register_WOItems, true, false);
        }
    }
}
