/*
 * Describes one product group's stock summary row for an ObjectListView. It holds inward, outward
 * and closing stock, closing stock purchase and sales values, voucher amount, and average purchase
 * and sales rates, with the two rate columns starting hidden. GroupId has no OLVColumn attribute
 * and carries no column settings.
 */
using System;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace RenneLia.Reports.ListView.Entities
{
    public class ProductGroupSummaryReportEntity
    {
		[OLVColumn(DisplayIndex = 1, Name = "GroupName", Title = "Group Name", Width = 200, TextAlign = HorizontalAlignment.Left)]
		public string GroupName { get; set; }

		[OLVColumn(DisplayIndex = 2, Name = "InwardStock", Title = "Inward Stock", Width = 120, TextAlign = HorizontalAlignment.Right)]
		public decimal InwardStock { get; set; }

		[OLVColumn(DisplayIndex = 3, Name = "OutwardStock", Title = "Outward Stock", Width = 120, TextAlign = HorizontalAlignment.Right)]
		public decimal OutwardStock { get; set; }

		/// <summary>
		/// ClosingStock is stored, not derived here from InwardStock and OutwardStock; the three
		/// hold whatever values fill the row.
		/// </summary>
		[OLVColumn(DisplayIndex = 4, Name = "ClosingStock", Title = "Closing Stock", Width = 120, TextAlign = HorizontalAlignment.Right)]
		public decimal ClosingStock { get; set; }

		/// <summary>
		/// The header the user sees is the Title, such as "Avg. Purchase Value", so renaming the
		/// property alone leaves the displayed text unchanged.
		/// </summary>
		[OLVColumn(DisplayIndex = 5, Name = "ClosingStockPurchaseValue", Title = "Avg. Purchase Value", Width = 150, TextAlign = HorizontalAlignment.Right)]
		public decimal ClosingStockPurchaseValue { get; set; }

		[OLVColumn(DisplayIndex = 6, Name = "ClosingStockSalesValue", Title = "Avg. Sales Value", Width = 150, TextAlign = HorizontalAlignment.Right)]
		public decimal ClosingStockSalesValue { get; set; }

		[OLVColumn(DisplayIndex = 7, Name = "VoucherAmount", Title = "Voucher Amount", Width = 150, TextAlign = HorizontalAlignment.Right)]
		public decimal VoucherAmount { get; set; }

		[OLVColumn(DisplayIndex = 8, Name = "PurchaseRate", Title = "Avg. Pur. Rate", Width = 100, TextAlign = HorizontalAlignment.Right, IsVisible = false)]
		public decimal PurchaseRate { get; set; }

		[OLVColumn(DisplayIndex = 9, Name = "SalesRate", Title = "Avg. Sale Rate", Width = 100, TextAlign = HorizontalAlignment.Right, IsVisible = false)]
		public decimal SalesRate { get; set; }

		public Guid GroupId { get; set; }
    }
}
