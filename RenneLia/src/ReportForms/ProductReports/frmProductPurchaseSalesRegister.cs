/*
 * Lists product purchase or sales lines for one debtor/creditor account over a date range. On
 * load, and again on F6, a debtors/creditors list opens; picking an entry stores the account and
 * calls RefreshReport, which sets the title, updates the account label and starts a background
 * load. DoLoadReportAsyncRecords fills lstProductRegisterEntity off the UI thread, and
 * LoadReportAsyncRecords_Completed builds the list-view columns and binds those rows. The
 * cell-format, grouping and double-click handlers shape and act on the bound rows, and Print sends
 * the same rows to an RDLC preview.
 */
#region using

using BrightIdeasSoftware;


using Microsoft.Reporting.WinForms;

using RenneLia;
using RenneLia.BAL.Reports;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.Reports.Entities.InventoryReportEntity;

using RenneLia.Controls;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

#endregion using

namespace RenneLia.ReportForms.ProductReports
{
	public partial class frmProductPurchaseSalesRegister : BaseProductReportForm
	{
		/// <summary>
		/// Picks the title in RefreshReport and the query in DoLoadReportAsyncRecords, so it must
		/// be set before the first refresh.
		/// </summary>
		public ProductRegisterTypeEnum ProductRegisterType { get; set; }

		#region private members

		/// <summary>
		/// Last fetched rows: written by the background load and read by the completion handler and
		/// Print; null until a load has run.
		/// </summary>
		private System.Collections.ObjectModel.ReadOnlyCollection<ProductPurchaseSalesRegisterEntity>
		lstProductRegisterEntity;

		private string accountName;
		private Guid accountId;
		private ctlSelectList selectList;

		#endregion private members

		#region constructor

		public frmProductPurchaseSalesRegister()
		{
			InitializeComponent();
			// The report opens on the current year; later changes to the range come through
			// OnDateRangeChange.
			DateFilter = DateFilterTypeEnum.ThisYear;

			// Only the list panel is shown.
			splitContainer1.Panel2Collapsed = true;

			OnDateRangeChange += frmProductPurchase_OnDateRangeChange;
			ListViewObject.FormatCellEventArgs += listControl_FormatCellEventArgs;
			ListViewObject.BindGroupEventArgs += listControl_BindGroupEventArgs;
			ListViewObject.DoubleClickEventArgs += listControl_DoubleClickEventArgs;
			ReportListViewControl = ListViewObject;
		}

		#endregion constructor

		#region events

		private void ShowDebtorCreditorsList()
		{
			selectList = ShowSelectList(ctlSelectList.TypeOfListEnum.DebtorsCreditors);
			selectList.OnDoubleClick += selectList_OnDoubleClick;
		}

		private void selectList_OnDoubleClick(object sender, ListviewDoubleClickEventArgs e)
		{
			// Unsubscribing first means one selection causes only one refresh.
			selectList.OnDoubleClick -= selectList_OnDoubleClick;
			HideSelectList(ListViewObject.OLVListControl);
			// With no selection the list is hidden but the previous account stays and nothing
			// reloads.
			if (e.SelectedItem != null)
			{
				accountName = e.SelectedItem.Text;
				// Guid.Parse throws if the tag is not a GUID string.
				accountId = Guid.Parse(e.Tag.ToString());
				RefreshReport();
			}
		}

		public override void RefreshReport()
		{
			switch (ProductRegisterType)
			{
				case ProductRegisterTypeEnum.Purchase:
					Title = "Product Purchase Details";
					Text = Title;
					break;

				case ProductRegisterTypeEnum.Sales:
					Title = "Product Sales Details";
					Text = Title;
					break;
			}
			// For example, "Account: Cash Sales [F6-Change]", pointing to the F6 key handler.
			lblAccountName.Text = string.Format("Account: {0} [F6-Change]", accountName);
			// Starts the worker; the rows are only bound later in
			// LoadReportAsyncRecords_Completed.
			LoadReportAsync();

			base.RefreshReport();
		}

		public override void Print()
		{
			// Nothing to print until a load has produced rows.
			if (lstProductRegisterEntity == null)
			{
				return;
			}

			var objfrmReportPreview = (frmReportPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.ReportPreview, true, true, null, false);
			var path = Path.GetDirectoryName(Application.ExecutablePath);
			path = Path.Combine(path, "ReportFiles");
			// Resolves to <exe folder>\ReportFiles\rptProductPurchaseSalesRegister.rdlc.
			path = Path.Combine(path, "rptProductPurchaseSalesRegister.rdlc");

			var parameters = new List<ReportParameter>();
			parameters.Add(new ReportParameter("StartDate", StartDate.ToString()));
			parameters.Add(new ReportParameter("EndDate", EndDate.ToString()));
			parameters.Add(new ReportParameter("AccountName", accountName));
			// Passed as "True" or "False" so the report can show or hide bulk columns.
			parameters.Add(new ReportParameter("UnitConversion", Convert.ToString(SettingVariables.Product.ShowUnitConversation)));

			var dataSources = new List<ReportDataSource>();
			// The printout is ordered by product, then by invoice date within each product.
			dataSources.Add(new ReportDataSource("DataSetProductPurchaseSalesRegister", lstProductRegisterEntity.OrderBy(o => o.ProductName).ThenBy(t => t.InvoiceDate)));

			objfrmReportPreview.ReportData(Text, path, dataSources, parameters);
			base.Print();
		}

		private void frmProductPurchase_OnDateRangeChange(object sender,
			FilterDateRangeEventArgs e)
		{
			RefreshReport();
		}

		#endregion events

		#region async

		protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
		{
			// A fresh BAL for each load, scoped to the global user, business and year.
			var reportBal = new ProductRegisterReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
			switch (ProductRegisterType)
			{
				case ProductRegisterTypeEnum.Purchase:
					lstProductRegisterEntity = reportBal.GetProductPurchaseDetail(StartDate, EndDate, accountId);
					break;

				case ProductRegisterTypeEnum.Sales:
					lstProductRegisterEntity = reportBal.GetProductSalesDetail(StartDate, EndDate, accountId);
					break;
			}
			// Runs on the worker thread, so it only fills the field and touches no controls.
			base.DoLoadReportAsyncRecords(sender, e);
		}

		protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
		{
			// With no rows the columns are not rebuilt, but focus and the base completion still
			// run.
			if (lstProductRegisterEntity != null)
			{
				// A cancelled load returns before the base completion handler is called.
				if (e.Cancelled)
				{
					return;
				}

				//USE Refelction to generate list view control
				BrightIdeasSoftware.Generator.GenerateColumns(ListViewObject.OLVListControl, typeof(ProductPurchaseSalesRegisterEntity));
				((OLVColumn)ListViewObject.OLVListControl.Columns["BulkQuantity"]).IsVisible = SettingVariables.Product.ShowUnitConversation;
				((OLVColumn)ListViewObject.OLVListControl.Columns["BulkRate"]).IsVisible = SettingVariables.Product.ShowUnitConversation;

				// Grouping is turned on here, which makes listControl_BindGroupEventArgs write the
				// group footers.
				ListViewObject.OLVListControl.ShowGroups = true;
				ListViewObject.OLVListControl.RebuildColumns();
				ListViewObject.OLVListControl.SetObjects(lstProductRegisterEntity);
			}
			ListViewObject.Focus();
			base.LoadReportAsyncRecords_Completed(sender, e);
		}

		private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
		{
			var ledgerEntity = (ProductPurchaseSalesRegisterEntity)e.Model;
			// Only the listed columns are reformatted; others keep the text the list view
			// generates.
			if (e.Column.Name == "Amount")
			{
				e.SubItem.Text = ledgerEntity.Amount.ToString(SettingVariables.Business.AmountFormat);
			}
			else if (e.Column.Name == "Rate")
			{
				e.SubItem.Text = ledgerEntity.Rate.ToString(SettingVariables.Business.AmountFormat);
			}
			else if (e.Column.Name == "BulkRate")
			{
				e.SubItem.Text = ledgerEntity.BulkRate.ToString(SettingVariables.Business.AmountFormat);
			}
			else if (e.Column.Name == "Quantity")
			{
				// Each row brings its own QuantityFormat, so decimal places can differ between
				// products.
				e.SubItem.Text = ledgerEntity.Quantity.ToString(ledgerEntity.QuantityFormat);
			}
			else if (e.Column.Name == "BulkQuantity")
			{
				e.SubItem.Text = ledgerEntity.BulkQuantity.ToString(ledgerEntity.QuantityFormat);
			}
			else if (e.Column.Name == "InvoiceDate")
			{
				e.SubItem.Text = ledgerEntity.InvoiceDate.ToString(SettingVariables.Business.DateFormat);
			}
		}

		private void listControl_BindGroupEventArgs(object sender, CreateGroupsEventArgs e)
		{
			foreach (var g in e.Groups)
			{
				// Totals restart for each group; rows with amounts 100 and 50 and quantities 2 and
				// 3 give a footer with 150 (in AmountFormat) and quantity 5.
				decimal amount = 0;
				decimal quantity = 0;
				foreach (OLVListItem item in g.Items)
				{
					var stockSummaryEntity = item.RowObject as ProductPurchaseSalesRegisterEntity;

					amount += stockSummaryEntity.Amount;
					quantity += stockSummaryEntity.Quantity;
				}
				g.Footer = string.Format("  {0} total ={1} quantity {2}", g.Header, amount.ToString(SettingVariables.Business.AmountFormat), quantity);
			}
		}

		private void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
		{
			if (e.SelectedItem != null)
			{
				var invoiceEntity = (ProductPurchaseSalesRegisterEntity)e.SelectedItem.RowObject;
				var voucherGuid = invoiceEntity.VoucherId;
				// Opens the voucher editor matching the row's voucher type for that voucher id.
				WindowManager.GetInventoryVoucherAlterInstanceByType(invoiceEntity.VoucherTypeId, voucherGuid);
			}
		}

		#endregion async

		#region form events

		private void frmProductPurchaseSalesRegister_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The form serves both register types, so both window entries are released.
			WindowManager.WindowClosed(WindowManager.WindowInstances.ProductPurchaseDetail);
			WindowManager.WindowClosed(WindowManager.WindowInstances.ProductSalesDetail);
		}

		private void frmProductPurchaseSalesRegister_Load(object sender, EventArgs e)
		{
			// An account is chosen as soon as the form loads.
			ShowDebtorCreditorsList();
		}

		#endregion form events

		#region ProductRegisterType

		/// <summary>
		///ProductRegisterTypeEnum
		/// </summary>
		public enum ProductRegisterTypeEnum : int
		{
			/// <summary>
			/// List all Purchase details
			/// </summary>
			Purchase = 1,

			/// <summary>
			/// List all Sales details
			/// </summary>
			Sales = 2
		}

		#endregion ProductRegisterType

		private void frmProductPurchaseSalesRegister_KeyDown(object sender, KeyEventArgs e)
		{
			// F6 reopens the account list so the report can be rerun for another account.
			if (e.KeyCode == Keys.F6)
			{
				ShowDebtorCreditorsList();
			}
		}
	}
}
