/*
 * Lists product stock per batch from ProductListReportBAL.GetProductBatchStockList, grouped by
 * godown, and previews the same rows through an RDLC report. The constructor wires cell formatting
 * and double-click handling, then calls RefreshReport to start the asynchronous load.
 * DoLoadReportAsyncRecords fills lstEntity, LoadReportAsyncRecords_Completed binds it to the grid,
 * and Print reuses that same collection as the report's data source. Double-clicking a row opens
 * the product window for the row's ProductId.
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
	public class frmProductBatchList : BaseProductReportForm {
		/// <summary>
		/// The handlers are attached and ReportListViewControl is set before RefreshReport, so the
		/// first load's rows go through the same formatting as later refreshes.
		/// </summary>
		public frmProductBatchList() {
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
		/// Reads ReportFiles\rptProductBatchList.rdlc next to the executable. The data source name
		/// "DataSetProductBatchList" must match the dataset name in that report definition.
		/// </summary>
		public override void Print() {
			frmReportPreview frmPreview = (frmReportPreview)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.ReportPreview, true, true);
			string strPath = Path.GetDirectoryName(Application.ExecutablePath);
			strPath = Path.Combine(strPath, @"ReportFiles");
			strPath = Path.Combine(strPath, @"rptProductBatchList.rdlc");
			ReportDataSource rptSource;

			rptSource = new ReportDataSource("DataSetProductBatchList", lstEntity);

			frmPreview.ReportData(this.Text, strPath, new List<ReportDataSource> { rptSource }, null);
			base.Print();
		}

		#region AsyncMehtods
		/// <summary>
		/// Unlike the expiry list, no cutoff date is passed here, so the fetch depends only on the
		/// user, business and year ids.
		/// </summary>
		protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e) {
			lstEntity = new ProductListReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetProductBatchStockList();
			base.DoLoadReportAsyncRecords(sender, e);
		}

		/// <summary>
		/// When lstEntity is null the grid is left as it was, but focus and the base completion
		/// still run. A cancelled run with data returns early and skips both.
		/// </summary>
		protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e) {
			if (lstEntity != null) {
				if (e.Cancelled) {
					return;
				}

				Generator.GenerateColumns(ListViewObject.OLVListControl, typeof(ProductBatchStockList));
				ListViewObject.OLVListControl.ShowGroups = true;
				ListViewObject.OLVListControl.RebuildColumns();
				// The grouping column is looked up by key only after RebuildColumns has created
				// the generated columns. Every row is then grouped under its GodownName value.
				ListViewObject.OLVListControl.AlwaysGroupByColumn = (OLVColumn)ListViewObject.OLVListControl.Columns["GodownName"];
				ListViewObject.OLVListControl.SetObjects(lstEntity);
			}
			ListViewObject.Focus();

			base.LoadReportAsyncRecords_Completed(sender, e);
		}
		#endregion

		/// <summary>
		/// ExpDate is nullable on this entity. A batch without an expiry shows an empty cell, and
		/// one with an expiry shows only the month and a two-digit year.
		/// </summary>
		private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e) {
			ProductBatchStockList prod = (ProductBatchStockList)e.Model;
			if (e.Column.Name == "Stock") {
				e.SubItem.Text = prod.Stock.ToString(prod.QuantityFormat);
			}
			else if (e.Column.Name == "ExpDate") {
				e.SubItem.Text = prod.ExpDate.HasValue ? prod.ExpDate.Value.ToString("MM/yy") : string.Empty;
			}
		}

		/// <summary>
		/// The row object is cast to ProductBatchStockList. Only its ProductId is used, so the
		/// product window opens on the product rather than on the batch.
		/// </summary>
		private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e) {
			if (e.SelectedItem != null) {
				ProductBatchStockList prod = (ProductBatchStockList)e.SelectedItem.RowObject;
				Guid ProductId = prod.ProductId;

				frmProduct frm = (frmProduct)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.Product, true, false);
				frm.LoadProduct(ProductId);
			}
		}

		private ReadOnlyCollection<ProductBatchStockList> lstEntity;

		private IContainer components = null;

		/// <summary>
		/// Stops any pending load before telling the window manager that the ProductBatchStock
		/// window has closed.
		/// </summary>
		private void frmForm_FormClosed(object sender, FormClosedEventArgs e) {
			this.CancelAsync();
			clsWindowManager.WindowClosed(clsWindowManager.WindowInstances.ProductBatchStock);
		}

		/// <summary>
		/// Hides the bottom split panel once the form loads, leaving the grid in the upper panel.
		/// </summary>
		private void frmFrom_Load(object sender, EventArgs e) {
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
			this.Name = "frmProductBatchList";
			this.Text = "Product Batch List";
			this.Title = "Product Batch List";
			this.WindowState = FormWindowState.Maximized;
			this.FormClosed += new FormClosedEventHandler(this.frmForm_FormClosed);
			this.Load += new EventHandler(this.frmFrom_Load);
			this.splitContainer1.Panel1.ResumeLayout(false);
			((ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
