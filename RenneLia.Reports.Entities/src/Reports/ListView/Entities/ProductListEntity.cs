/*
 * Describes one product row of a product list in an ObjectListView. It covers name, alias, group,
 * unit, batch, opening quantity, purchase, sales and bulk rates, MRP, godown, color, size, opening
 * value, and purchase and sales tax percentages. The MFD, compositions, rack, opening date and
 * category columns start hidden. ProductId and QuantityFormat carry no OLVColumn attribute and no
 * column settings.
 */
using System;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace RenneLia.Reports.ListView.Entities
{
    public class ProductListEntity
    {
		[OLVColumn(DisplayIndex = 1, Name = "ProductName", Title = "Product Name", Width = 300, TextAlign = HorizontalAlignment.Left)]
		public string ProductName { get; set; }

		/// <summary>
		/// Alias and GroupName write the alignment with its full namespace; it is the same
		/// HorizontalAlignment type as the shorter form used elsewhere.
		/// </summary>
		[OLVColumn(DisplayIndex = 2, Name = "Alias", Title = "Alias", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
		public string Alias { get; set; }

		[OLVColumn(DisplayIndex = 3, Name = "GroupName", Title = "Group Name", Width = 150, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
		public string GroupName { get; set; }

		/// <summary>
		/// Several columns take a Name that differs from their property, as here MFD for MFDName,
		/// and likewise PurRate for PurchaseRate and P.Tax for PurTax. The attribute's Name, not
		/// the property name, is the column name it sets.
		/// </summary>
		[OLVColumn(DisplayIndex = 4, Name = "MFD", Title = "MFD", Width = 100, TextAlign = HorizontalAlignment.Left, IsVisible = false)]
		public string MFDName { get; set; }

		[OLVColumn(DisplayIndex = 5, Name = "Unit", Title = "Unit", Width = 85, TextAlign = HorizontalAlignment.Left)]
		public string Unit { get; set; }

		[OLVColumn(DisplayIndex = 6, Name = "Batch", Width = 75, TextAlign = HorizontalAlignment.Left)]
		public string Batch { get; set; }

		[OLVColumn(DisplayIndex = 7, Name = "Opening", Title = "Opening Qty.", Width = 100, TextAlign = HorizontalAlignment.Right)]
		public decimal Opening { get; set; }

		[OLVColumn(DisplayIndex = 8, Name = "PurRate", Title = "Pur.Rate", Width = 100, TextAlign = HorizontalAlignment.Right)]
		public decimal PurchaseRate { get; set; }

		[OLVColumn(DisplayIndex = 9, Name = "SalesRate", Title = "Sales Rate", Width = 100, TextAlign = HorizontalAlignment.Right)]
		public decimal SalesRate { get; set; }

		[OLVColumn(DisplayIndex = 7, Name = "BulkOpening", Title = "Bulk Opening Qty.", Width = 100, TextAlign = HorizontalAlignment.Right)]
		public decimal BulkOpening { get; set; }

		[OLVColumn(DisplayIndex = 8, Name = "BulkPurRate", Title = "Bulk Pur.Rate", Width = 100, TextAlign = HorizontalAlignment.Right)]
		public decimal BulkPurchaseRate { get; set; }

		[OLVColumn(DisplayIndex = 9, Name = "BulkSalesRate", Title = "Bulk Sales Rate", Width = 100, TextAlign = HorizontalAlignment.Right)]
		public decimal BulkSalesRate { get; set; }

		[OLVColumn(DisplayIndex = 10, Name = "MRP", Title = "MRP", Width = 100, TextAlign = HorizontalAlignment.Right)]
		public decimal MRP { get; set; }

		[OLVColumn(DisplayIndex = 11, Name = "Godown", Title = "Godown", Width = 100, TextAlign = HorizontalAlignment.Left)]
		public string Godown { get; set; }

		[OLVColumn(DisplayIndex = 12, Name = "Color", Title = "Color", Width = 75, TextAlign = HorizontalAlignment.Left)]
		public string Color { get; set; }

		[OLVColumn(DisplayIndex = 13, Name = "Size", Title = "Size", Width = 75, TextAlign = HorizontalAlignment.Left)]
		public string Size { get; set; }

		[OLVColumn(DisplayIndex = 14, Name = "OpeningValue", Title = "Opening Vlu.", Width = 100, TextAlign = HorizontalAlignment.Right)]
		public decimal OpeningValue { get; set; }

		/// <summary>
		/// PurTax and SalesTax are nullable, so a product without a tax percentage can hold null
		/// rather than zero. Opening quantities, rates, MRP and opening value are plain decimals
		/// that read zero when unset.
		/// </summary>
		[OLVColumn(DisplayIndex = 15, Name = "P.Tax", Title = "P. Tax %", Width = 75, TextAlign = HorizontalAlignment.Right)]
		public decimal? PurTax { get; set; }

		[OLVColumn(DisplayIndex = 16, Name = "S.Tax", Title = "S. Tax %", Width = 75, TextAlign = HorizontalAlignment.Right)]
		public decimal? SalesTax { get; set; }

		/// <summary>
		/// Compositions, Rack and OpeningDate leave TextAlign unset, so their columns keep whatever
		/// alignment a column gets by default.
		/// </summary>
		[OLVColumn(DisplayIndex = 17, Name = "Compositions", Title = "Compositions", Width = 200, IsVisible = false)]
		public string Compositions { get; set; }

		[OLVColumn(DisplayIndex = 18, Name = "Rack", Title = "Rack", Width = 100, IsVisible = false)]
		public string Rack { get; set; }

		/// <summary>
		/// Nullable, so a product without an opening date can hold null.
		/// </summary>
		[OLVColumn(DisplayIndex = 19, Name = "OpeningDate", Title = "Opening Date", Width = 100, IsVisible = false)]
		public DateTime? OpeningDate { get; set; }

		[OLVColumn(DisplayIndex = 20, Name = "Category", Title = "Category", Width = 100, TextAlign = HorizontalAlignment.Left, IsVisible = false)]
		public string CategoryName { get; set; }

		public Guid ProductId { get; set; }

        public string QuantityFormat { get; set; }
    }
}
