using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using RenneLia.Common;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.Reports.Entities.ListReportEntity;
using RenneLia.Reports.OnScreen.BAL.ProductReports;

namespace RenneLia.ReportForms.ProductReports.Lists
{
    /// <summary>
    /// The product batches that carry a barcode, with their stock; the ticked rows (or all rows
    /// when none is ticked) go to the label preview on F5, as many labels as the stock or the
    /// configured default quantity when there is no stock.
    /// </summary>
    public class frmPrintProductBarCode : BaseProductReportForm
    {
        private ReadOnlyCollection<ProductBarcodeListEntity> lstBarcode;

        public frmPrintProductBarCode()
        {
            DateFilter = Enums.DateFilterTypeEnum.None;
            Text = "Print Product Barcode";
            Title = "Print Product Barcode";
            WindowState = FormWindowState.Maximized;
            HideSplitBottomPanel();
            ListViewObject.OLVListControl.CheckBoxes = true;
            ReportListViewControl = ListViewObject;
            ReportListViewControl.BringToFront();
            RefreshReport();
        }

        public override void RefreshReport()
        {
            LoadReportAsync();
            base.RefreshReport();
        }

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            lstBarcode = new ProductListReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetProductBarcodeList(true);
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null && !e.Cancelled && lstBarcode != null)
            {
                Generator.GenerateColumns(ListViewObject.OLVListControl, typeof(ProductBarcodeListEntity));
                ListViewObject.OLVListControl.ShowGroups = false;
                ListViewObject.OLVListControl.RebuildColumns();
                ListViewObject.OLVListControl.SetObjects(lstBarcode);
            }
            ListViewObject.Focus();
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        /// <summary>
        /// The number of labels of a row: its stock rounded up, or the BarCodeDefaultQuantity
        /// setting (1 when absent) when there is no stock.
        /// </summary>
        internal static int GetLabelCount(ProductBarcodeListEntity product)
        {
            if (product.Stock > 0)
                return (int)Math.Ceiling(product.Stock);
            int defaultQuantity;
            return int.TryParse(ConfigurationManager.AppSettings["BarCodeDefaultQuantity"], out defaultQuantity) && defaultQuantity > 0 ? defaultQuantity : 1;
        }

        public override void Print()
        {
            var products = ListViewObject.OLVListControl.CheckedObjects.Cast<ProductBarcodeListEntity>().ToList();
            if (products.Count == 0 && lstBarcode != null)
                products = lstBarcode.ToList();
            if (products.Count > 0)
            {
                var preview = (RenneLia.ReportForms.Invoices.frmBarcodePrintPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.BarcodePreview, true);
                preview.LoadLabels(products, products.Select(GetLabelCount).ToList());
            }
            base.Print();
        }
    }
}
