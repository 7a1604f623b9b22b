/*
 * Describes one state row of a tax computation grid: sales and purchase assessable values and tax
 * amounts, a tax payable or refund figure, hidden line-item values, and an integer state key
 * carried without a column. Unlike the month and percentage rows, this row puts the line-item
 * columns last in display order.
 */
using BrightIdeasSoftware;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.TaxEntity
{
    public class TaxComputationStateEntity
    {
        #region Entity Properties

        /// <summary>
        /// Text label for the row, 350 pixels wide; StateId holds the numeric key.
        /// </summary>
        [OLVColumn
        (
            DisplayIndex = 1,
            Name = "StateName",
            Title = "State",
            Width = 350,
            TextAlign = HorizontalAlignment.Left
        )]
        public string StateName { get; set; }

        /// <summary>
        /// Nullable amounts let a state with no sales or no purchases carry null instead of 0.
        /// </summary>
        [OLVColumn
        (
            DisplayIndex = 2,
            Name = "SalesAssessValue",
            Title = "Sales Assess Value",
            Width = 150,
            TextAlign = HorizontalAlignment.Right
         )]
        public decimal? SalesAssessValue { get; set; }

        [OLVColumn
        (
            DisplayIndex = 3,
            Name = "SalesTaxAmount",
            Title = "Sales Tax",
            Width = 130,
            TextAlign = HorizontalAlignment.Right
         )]
        public decimal? SalesTaxAmount { get; set; }

        [OLVColumn
        (
            DisplayIndex = 4,
            Name = "PurchaseAssessValue",
            Title = "Pur. Assess Value",
            Width = 150,
            TextAlign = HorizontalAlignment.Right
         )]
        public decimal? PurchaseAssessValue { get; set; }

        [OLVColumn
        (
            DisplayIndex = 5,
            Name = "PurchaseTaxAmount",
            Title = "Pur. Tax",
            Width = 130,
            TextAlign = HorizontalAlignment.Right
         )]
        public decimal? PurchaseTaxAmount { get; set; }

        /// <summary>
        /// Non-nullable, so it is 0 when unset.
        /// </summary>
        [OLVColumn
        (
            DisplayIndex = 6,
            Name = "TaxPayable",
            Title = "Tax Pay/Refund",
            Width = 130,
            TextAlign = HorizontalAlignment.Right
         )]
        public decimal TaxPayable { get; set; }

        /// <summary>
        /// Generated as a column but hidden at first, together with the purchase line-item value
        /// below.
        /// </summary>
        [OLVColumn
        (
            DisplayIndex = 7,
            Name = "SalesLineItemAmount ",
            Title = "Sales LI Value",
            Width = 130,
            TextAlign = HorizontalAlignment.Right,
            IsVisible = false
        )]
        public decimal? SalesLineItemAmount { get; set; }

        [OLVColumn
        (
            DisplayIndex = 8,
            Name = "PurchaseLineItemAmount ",
            Title = "Pur LI Value",
            Width = 130,
            TextAlign = HorizontalAlignment.Right,
            IsVisible = false
        )]
        public decimal? PurchaseLineItemAmount { get; set; }

        /// <summary>
        /// An int here, while the month row keys months with Int16; it has no OLVColumn attribute,
        /// so it is carried but not displayed.
        /// </summary>
        public int StateId { get; set; }

        #endregion

    }
}
