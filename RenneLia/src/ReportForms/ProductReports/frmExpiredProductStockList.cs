/*
 * Shows a grid of products with expiry information, filled from
 * ProductListReportBAL.GetExpiredProductList with a cutoff 30 days after the current time, and
 * previews the same rows through an RDLC report. The constructor hooks the list's cell-format and
 * double-click events, then calls RefreshReport, which starts the asynchronous load.
 * DoLoadReportAsyncRecords stores the rows in lstEntity. LoadReportAsyncRecords_Completed builds
 * columns from ExpiredProductListEntity and binds those rows, and Print hands the same lstEntity
 * to the preview window. Double-clicking a row opens the product window for that row's ProductId.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Microsoft.Reporting.WinForms;
using RenneLia;
using RenneLia.Common;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.Reports.Entities.ListReportEntity;
using RenneLia.Reports.OnScreen.BAL.ProductReports;
using RenneLia.InventoryForms;
using System.Collections.Generic;

namespace RenneLia.ReportForms.ProductReports {

	public class frmExpiredProductStockList : BaseProductReportForm {
		/// <summary>
		/// The event handlers and ReportListViewControl are set before RefreshReport, so rows from
		/// the first load are already formatted by listControl_FormatCellEventArgs.
		/// </summary>
		public frmExpiredProductStockList() {
			InitializeComponent();
			DateFilter = DateFilterTypeEnum.Date;
			this.ListViewObject.FormatCellEventArgs += new EventHandler<FormatCellEventArgs>(this.listControl_FormatCellEventArgs);
			this.ListViewObject.DoubleClickEventArgs += new EventHandler<ReportListviewDoubleClickEventArgs>(this.listControl_DoubleClickEventArgs);
			this.ReportListViewControl = this.ListViewObject;

			this.RefreshReport();
		}

		public override void RefreshReport() {
			this.LoadReportAsync();

			base.RefreshReport();
		}

		/// <summary>
		/// The report file is looked up as ReportFiles\rptExpiredProductList.rdlc beside the
		/// executable. The ReportDataSource name has to match the dataset name declared inside that
		/// report definition.
		/// </summary>
		public override void Print() {
			frmReportPreview frmPreview = (frmReportPreview)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.ReportPreview, true, true);
			string strPath = Path.GetDirectoryName(Application.ExecutablePath);
			strPath = Path.Combine(strPath, @"ReportFiles");
			strPath = Path.Combine(strPath, @"rptExpiredProductList.rdlc");
			ReportDataSource rptSource;

			rptSource = new ReportDataSource("DataSetExpiredProduct", lstEntity);

			frmPreview.ReportData(this.Text, strPath, new List<ReportDataSource> { rptSource }, null);
			base.Print();
		}

		#region AsyncMehtods
		/// <summary>
		/// Its DoWorkEventArgs signature marks it as a BackgroundWorker work step. The cutoff
		/// passed is DateTime.Now plus 30 days, so the list is taken against a date one month ahead
		/// rather than today.
		/// </summary>
		protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e) {
			lstEntity = new ProductListReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetExpiredProductList(DateTime.Now.AddDays(30));
			base.DoLoadReportAsyncRecords(sender, e);
		}

		/// <summary>
		/// A null lstEntity skips grid binding but still focuses the list and runs the base
		/// completion. A cancelled run with rows returns before both of those.
		/// </summary>
		protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e) {
			if (lstEntity != null) {
				if (e.Cancelled) {
					return;
				}

				// Columns are generated from the entity type's properties. RebuildColumns runs
				// before SetObjects, so the rows bind to the new column set.
				Generator.GenerateColumns(ListViewObject.OLVListControl, typeof(ExpiredProductListEntity));
				ListViewObject.OLVListControl.ShowGroups = true;
				ListViewObject.OLVListControl.RebuildColumns();
				ListViewObject.OLVListControl.SetObjects(lstEntity);
			}
			ListViewObject.Focus();

			base.LoadReportAsyncRecords_Completed(sender, e);
		}
		#endregion

		/// <summary>
		/// Casts every model to ExpiredProductListEntity. Stock uses the row's own QuantityFormat,
		/// and ExpDate keeps only the month and a two-digit year, dropping the day.
		/// </summary>
		private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e) {
			ExpiredProductListEntity prod = (ExpiredProductListEntity)e.Model;
			if (e.Column.Name == "Stock") {
				e.SubItem.Text = prod.Stock.ToString(prod.QuantityFormat);
			}
			else if (e.Column.Name == "ExpDate") {
				e.SubItem.Text = prod.ExpDate.ToString("MM/yy");
			}
		}

		private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e) {
			if (e.SelectedItem != null) {
				ExpiredProductListEntity prod = (ExpiredProductListEntity)e.SelectedItem.RowObject;
				Guid ProductId = prod.ProductId;

				frmProduct frm = (frmProduct)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.Product, true, false);
				frm.LoadProduct(ProductId);
			}
		}

		private ReadOnlyCollection<ExpiredProductListEntity> lstEntity;

		private IContainer components = null;

		/// <summary>
		/// Cancels any running load, then reports the ExpiredProductStock instance as closed to the
		/// window manager.
		/// </summary>
		private void frmForm_FormClosed(object sender, FormClosedEventArgs e) {
			this.CancelAsync();
			clsWindowManager.WindowClosed(clsWindowManager.WindowInstances.ExpiredProductStock);
		}

		private void frmForm_Load(object sender, EventArgs e) {
			this.HideSplitBottomPanel();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			((ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			this.splitContainer1.SplitterDistance = 395;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1255, 654);
			this.Name = "frmExpiredProductStockList";
			this.Text = "Expired Product List";
			this.Title = "Expired Product List";
			this.WindowState = FormWindowState.Maximized;
			this.FormClosed += new FormClosedEventHandler(this.frmForm_FormClosed);
			this.Load += new EventHandler(this.frmForm_Load);
			this.splitContainer1.Panel1.ResumeLayout(false);
			((ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
