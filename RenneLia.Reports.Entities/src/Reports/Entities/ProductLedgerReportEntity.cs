/*
 * Describes one stock movement line of a product ledger shown in an ObjectListView. Its columns
 * cover voucher type, reference date and number, batch, expiry, color and size, inward, outward
 * and balance quantities, godown, rates and amount. The product code, name and group, deal, units,
 * actual cost and narration columns are declared with IsVisible = false and start hidden. The
 * identifier fields and QuantityFormat have no OLVColumn attribute and carry no column settings.
 */
using System;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace RenneLia.Reports.Entities
{
    public class ProductLedgerReportEntity
    {
		[OLVColumn(DisplayIndex = 1, Name = "VoucherTypeName", Title = "Voucher Type", Width = 150, TextAlign = HorizontalAlignment.Left)]
		public string VoucherTypeName { get; set; }

		[OLVColumn(DisplayIndex = 2, Name = "RefDate", Title = "Ref. Date", Width = 120, TextAlign = HorizontalAlignment.Left)]
		public DateTime RefDate { get; set; }

		[OLVColumn(DisplayIndex = 3, Name = "RefNumber", Title = "Ref. Number", Width = 100, TextAlign = HorizontalAlignment.Left)]
		public string RefNumber { get; set; }

		[OLVColumn(DisplayIndex = 4, Name = "ProductCode", Title = "Product Code", Width = 75, TextAlign = HorizontalAlignment.Left, IsVisible = false)]
		public string ProductCode { get; set; }

		[OLVColumn(DisplayIndex = 5, Name = "ProductName", Title = "Product Name", Width = 150, TextAlign = HorizontalAlignment.Left, IsVisible = false)]
		public string ProductName { get; set; }

		[OLVColumn(DisplayIndex = 6, Name = "ProductGroupName", Title = "Group Name", Width = 150, TextAlign = HorizontalAlignment.Left, IsVisible = false)]
		public string ProductGroupName { get; set; }

		/// <summary>
		/// BatchNumber, ExpDate, ColorName, SizeName and GodownName set IsVisible = true
		/// explicitly. That matches the attribute's default, so they start shown just like the
		/// columns that leave it out.
		/// </summary>
		[OLVColumn(DisplayIndex = 7, Name = "BatchNumber", Title = "Batch No.", Width = 100, TextAlign = HorizontalAlignment.Left, IsVisible = true)]
		public string BatchNumber { get; set; }

		[OLVColumn(DisplayIndex = 8, Name = "ExpDate", Title = "Exp. Dt.", Width = 75, TextAlign = HorizontalAlignment.Left, IsVisible = true)]
		public DateTime? ExpDate { get; set; }

		[OLVColumn(DisplayIndex = 9, Name = "ColorName", Title = "Color", Width = 100, TextAlign = HorizontalAlignment.Left, IsVisible = true)]
		public string ColorName { get; set; }

		[OLVColumn(DisplayIndex = 10, Name = "SizeName", Title = "Size", Width = 100, TextAlign = HorizontalAlignment.Left, IsVisible = true)]
		public string SizeName { get; set; }

		/// <summary>
		/// Nothing here derives BalanceQuantity from the inward and outward quantities; all three
		/// hold whatever values fill the row.
		/// </summary>
		[OLVColumn(DisplayIndex = 11, Name = "InwardQuantity", Title = "Inward Qty.", Width = 100, TextAlign = HorizontalAlignment.Right)]
		public decimal InwardQuantity { get; set; }

		[OLVColumn(DisplayIndex = 12, Name = "OutwardQuantity", Title = "Outward Qty.", Width = 100, TextAlign = HorizontalAlignment.Right)]
		public decimal OutwardQuantity { get; set; }

		[OLVColumn(DisplayIndex = 13, Name = "BalanceQuantity", Title = "Balance Qty.", Width = 100, TextAlign = HorizontalAlignment.Right)]
		public decimal BalanceQuantity { get; set; }

		[OLVColumn(DisplayIndex = 13, Name = "Deal", Title = "Deal", Width = 75, TextAlign = HorizontalAlignment.Left, IsVisible = false)]
		public string Deal { get; set; }

		[OLVColumn(DisplayIndex = 14, Name = "GodownName", Title = "Godown Name", Width = 100, TextAlign = HorizontalAlignment.Left, IsVisible = true)]
		public string GodownName { get; set; }

		[OLVColumn(DisplayIndex = 15, Name = "PurchaseUnitName", Title = "Pur. Unit", Width = 75, TextAlign = HorizontalAlignment.Left, IsVisible = false)]
		public string PurchaseUnitName { get; set; }

		[OLVColumn(DisplayIndex = 16, Name = "SalesUnitName", Title = "Sales Unit", Width = 75, TextAlign = HorizontalAlignment.Left, IsVisible = false)]
		public string SalesUnitName { get; set; }

		/// <summary>
		/// Rates and MRP are plain decimals and read zero when unset.
		/// </summary>
		[OLVColumn(DisplayIndex = 17, Name = "PurRate", Title = "Pur. Rate", Width = 100, TextAlign = HorizontalAlignment.Right)]
		public decimal PurRate { get; set; }

		[OLVColumn(DisplayIndex = 18, Name = "SalesRate", Title = "Sales Rate", Width = 100, TextAlign = HorizontalAlignment.Right)]
		public decimal SalesRate { get; set; }

		[OLVColumn(DisplayIndex = 19, Name = "MRP", Title = "MRP", Width = 100, TextAlign = HorizontalAlignment.Right)]
		public decimal MRP { get; set; }

		/// <summary>
		/// Unlike the other rates, ActualCostPerQty is nullable, so a line without a cost can hold
		/// null; its column starts hidden.
		/// </summary>
		[OLVColumn(DisplayIndex = 20, Name = "ActualCostPerQty", Title = "Actual Cost", Width = 75, TextAlign = HorizontalAlignment.Right, IsVisible = false)]
		public decimal? ActualCostPerQty { get; set; }

		/// <summary>
		/// Amount is stored as given and is not computed here from quantity and rate.
		/// </summary>
		[OLVColumn(DisplayIndex = 21, Name = "Amount", Title = "Amount", Width = 100, TextAlign = HorizontalAlignment.Right)]
		public decimal Amount { get; set; }

		[OLVColumn(DisplayIndex = 22, Name = "Narration", Title = "Narration", Width = 200, TextAlign = HorizontalAlignment.Left, IsVisible = false)]
		public string Narration { get; set; }

        /// <summary>
        /// The unit, voucher, batch line, product and godown ids carry no column settings.
        /// PurchaseUnitId, SalesUnitId and GodownId are nullable and can be null when a line has no
        /// such value.
        /// </summary>
        public Guid? PurchaseUnitId { get; set; }
        public Guid? SalesUnitId { get; set; }
        public Guid VoucherId { get; set; }
        public short VoucherTypeId { get; set; }
        public Guid BatchLineItemId { get; set; }
        public Guid ProductId { get; set; }
        public Guid? GodownId { get; set; }

        /// <summary>
        /// QuantityFormat has no column of its own, and nothing in this class applies it to the
        /// quantity columns.
        /// </summary>
        public string QuantityFormat { get; set; }
    }
}
