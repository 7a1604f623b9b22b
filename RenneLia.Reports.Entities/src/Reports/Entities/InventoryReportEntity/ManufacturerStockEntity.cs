/*
 * Describes one product row of a manufacturer stock grid: product and group names, then opening,
 * inward, outward and balance quantities, each given as a bulk figure and a plain figure. The
 * OLVColumn attributes drive ObjectListView column generation, ordering the columns by
 * DisplayIndex 1 to 10 and right-aligning the numbers. QuantityFormat and ProductId carry no
 * attribute and so get no generated column.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.InventoryReportEntity
{
    public class ManufacturerStockEntity
    {

        [OLVColumn(DisplayIndex = 1, Name = "ProductName", Title = "Product Name", TextAlign = HorizontalAlignment.Left, Width = 250)]
        public string ProductName { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "GroupName", Title = "Group Name", TextAlign = HorizontalAlignment.Left, Width = 150)]
        public string GroupName { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "BulkOpeningQuantity", Title = "Bulk Openining", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal BulkOpeningQuantity { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "OpeningQuantity", Title = "Opening Quantity", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal OpeningQuantity { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "BulkInwardQuantity", Title = "Bulk In. Quantity", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal BulkInwardQuantity { get; set; }

        [OLVColumn(DisplayIndex = 6, Name = "InwardQuantity", Title = "Inward Quantity", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal InwardQuantity { get; set; }

        [OLVColumn(DisplayIndex = 7, Name = "BulkOutwardQuantity", Title = "Bulk Out Quantity", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal BulkOutwardQuantity { get; set; }

        [OLVColumn(DisplayIndex = 8, Name = "OutwardQuantity", Title = "Outward Quantity", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal OutwardQuantity { get; set; }

        /// <summary>
        /// The balance pair lists the plain figure before the bulk one, the reverse of the opening,
        /// inward and outward pairs. The class does not compute the balance from the other
        /// quantities, so whatever fills the row must supply it.
        /// </summary>
        [OLVColumn(DisplayIndex = 9, Name = "BalanceQuantity", Title = "Balance Quantity", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal BalanceQuantity { get; set; }

        [OLVColumn(DisplayIndex = 10, Name = "BulkBalanceQuantity", Title = "Balance Bulk Qty", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal BulkBalanceQuantity { get; set; }

        public string QuantityFormat { get; set; }

        public Guid ProductId { get; set; }
    }
}
