/*
 * Describes one row per tax percentage in a tax computation grid, with sales and purchase
 * line-item values, assessable values and tax amounts beside a tax payable or refund figure. Apart
 * from the first column, the amount columns use the same names, titles, widths and visibility as
 * the month-wise row.
 */
using BrightIdeasSoftware;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.TaxEntity
{
    public class TaxComputationPercentageEntity
    {
        #region Entity Properties

        /// <summary>
        /// The rate is this row's label and is non-nullable, so an unset row shows 0; nothing in
        /// this type limits it to a range.
        /// </summary>
        [OLVColumn
        (
            DisplayIndex = 1,
            Name = "TaxPercentage",
            Title = "Tax %",
            Width = 110,
            TextAlign = HorizontalAlignment.Right
         )
         ]
        public decimal TaxPercentage { get; set; }

        /// <summary>
        /// Hidden at first; as in the month-wise row, the line-item amounts are generated as
        /// columns but are not shown until turned on.
        /// </summary>
        [OLVColumn
        (
            DisplayIndex = 2,
            Name = "SalesLineItemAmount",
            Title = "Sales Line Item Value",
            Width = 150,
            TextAlign = HorizontalAlignment.Right,
            IsVisible = false
         )]
        public decimal? SalesLineItemAmount { get; set; }

        /// <summary>
        /// Nullable, so a rate with no sales or no purchases can carry null rather than 0.
        /// </summary>
        [OLVColumn
        (
            DisplayIndex = 3,
            Name = "SalesAssessValue",
            Title = "Sales Assess Value",
            Width = 150,
            TextAlign = HorizontalAlignment.Right
         )]
        public decimal? SalesAssessValue { get; set; }

        [OLVColumn
        (
            DisplayIndex = 4,
            Name = "SalesTaxAmount",
            Title = "Sales Tax Amount",
            Width = 130,
            TextAlign = HorizontalAlignment.Right
         )]
        public decimal? SalesTaxAmount { get; set; }

        [OLVColumn
        (
            DisplayIndex = 5,
            Name = "PurchaseLineItemAmount",
            Title = "Pur Line Item Value",
            Width = 150,
            TextAlign = HorizontalAlignment.Right,
            IsVisible = false
         )]
        public decimal? PurchaseLineItemAmount { get; set; }

        [OLVColumn
        (
            DisplayIndex = 6,
            Name = "PurchaseAssessValue",
            Title = "Purchase Assess Value",
            Width = 150,
            TextAlign = HorizontalAlignment.Right
         )]
        public decimal? PurchaseAssessValue { get; set; }

        [OLVColumn
        (
            DisplayIndex = 7,
            Name = "PurchaseTaxAmount",
            Title = "Pur Tax Amount",
            Width = 130,
            TextAlign = HorizontalAlignment.Right
         )]
        public decimal? PurchaseTaxAmount { get; set; }

        /// <summary>
        /// A plain decimal, unlike the nullable amounts beside it, so it always holds a number.
        /// </summary>
        [OLVColumn
        (
            DisplayIndex = 8,
            Name = "TaxPayable",
            Title = "Tax Pay/Refund",
            Width = 130,
            TextAlign = HorizontalAlignment.Right
         )]
        public decimal TaxPayable { get; set; }

       

        #endregion

    }
}
