/*
 * Describes one hit of a product search shown in an ObjectListView, with columns for group, name,
 * unit, rates, composition, batch and expiry in that DisplayIndex order. ProductId and
 * QuantityFormat have no OLVColumn attribute, so they carry no column settings and stay with the
 * row as data.
 */
using System;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace RenneLia.Reports.Entities
{
    public class ProductGlobalSearchEntity
    {
		public Guid ProductId { get; set; }

		[OLVColumn(DisplayIndex = 1, Name = "GroupName", Title = "Group", Width = 100, TextAlign = HorizontalAlignment.Left)]
		public string GroupName { get; set; }

		[OLVColumn(DisplayIndex = 2, Name = "ProductName", Title = "Name", Width = 200, TextAlign = HorizontalAlignment.Left)]
		public string ProductName { get; set; }

		[OLVColumn(DisplayIndex = 3, Name = "UnitName", Title = "Unit", Width = 75, TextAlign = HorizontalAlignment.Left)]
		public string UnitName { get; set; }

        public string QuantityFormat { get; set; }

		/// <summary>
		/// Both rates are nullable, so a product without a rate can hold null here rather than
		/// zero.
		/// </summary>
		[OLVColumn(DisplayIndex = 4, Name = "SalesRate", Title = "Sales Rate", Width = 100, TextAlign = HorizontalAlignment.Right)]
		public decimal? SalesRate { get; set; }

		[OLVColumn(DisplayIndex = 5, Name = "PurchaseRate", Title = "Purchase Rate", Width = 100, TextAlign = HorizontalAlignment.Right)]
		public decimal? PurchaseRate { get; set; }

		[OLVColumn(DisplayIndex = 6, Name = "Composition", Title = "Composition", Width = 150, TextAlign = HorizontalAlignment.Left)]
		public string Composition { get; set; }

		[OLVColumn(DisplayIndex = 7, Name = "BatchNumber", Title = "Batch", Width = 80, TextAlign = HorizontalAlignment.Left)]
		public string BatchNumber { get; set; }

		/// <summary>
		/// Nullable, so a hit without a batch expiry can hold null.
		/// </summary>
		[OLVColumn(DisplayIndex = 8, Name = "ExpDate", Title = "Exp Date", Width = 65, TextAlign = HorizontalAlignment.Left)]
		public DateTime? ExpDate { get; set; }
    }
}
