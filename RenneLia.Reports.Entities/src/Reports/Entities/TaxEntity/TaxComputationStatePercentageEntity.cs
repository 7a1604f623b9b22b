/*
 * Describes one row of a tax computation grid that splits sales and purchase tax into IGST, CGST
 * and SGST amounts, next to each side's assessable value and a hidden line-item value. Every
 * amount is a nullable decimal, so a row can leave any figure empty rather than forcing 0. The
 * type holds exactly these ten amounts, with no label, key or tax payable property.
 */
using BrightIdeasSoftware;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.TaxEntity
{
    public class TaxComputationStatePercentageEntity
    {
        #region Entity Properties

        [OLVColumn
        (
            DisplayIndex = 2,
            Name = "SalesAssessValue",
            Title = "Sales Assess Value",
            Width = 130,
            TextAlign = HorizontalAlignment.Right
         )]
        public decimal? SalesAssessValue { get; set; }

        /// <summary>
        /// IGST, CGST and SGST for sales are separate columns; this type does not derive one from
        /// another or check them against SalesAssessValue.
        /// </summary>
        [OLVColumn
        (
            DisplayIndex = 3,
            Name = "IGSTSales",
            Title = "IGST - Sales",
            Width = 130,
            TextAlign = HorizontalAlignment.Right
         )]
        public decimal? IGSTSales { get; set; }

        [OLVColumn
        (
            DisplayIndex = 4,
            Name = "CGSTSales",
            Title = "CGST - Sales",
            Width = 130,
            TextAlign = HorizontalAlignment.Right
         )]
        public decimal? CGSTSales { get; set; }

        [OLVColumn
        (
            DisplayIndex = 5,
            Name = "SGSTSales",
            Title = "SGST - Sales",
            Width = 130,
            TextAlign = HorizontalAlignment.Right
         )]
        public decimal? SGSTSales { get; set; }

        /// <summary>
        /// Hidden at first, and placed after the three sales tax columns rather than beside the
        /// sales assessable value.
        /// </summary>
        [OLVColumn
        (
            DisplayIndex = 6,
            Name = "SalesLineItemAmount",
            Title = "Sales LI Value",
            Width = 130,
            TextAlign = HorizontalAlignment.Right,
            IsVisible = false
         )]
        public decimal? SalesLineItemAmount { get; set; }

        /// <summary>
        /// The purchase columns follow the same order as the sales ones: assessable value, IGST,
        /// CGST, SGST, then the hidden line-item value.
        /// </summary>
        [OLVColumn
        (
            DisplayIndex = 7,
            Name = "PurchaseAssessValue",
            Title = "Pur Assess Value",
            Width = 130,
            TextAlign = HorizontalAlignment.Right
         )]
        public decimal? PurchaseAssessValue { get; set; }

        [OLVColumn
        (
            DisplayIndex = 8,
            Name = "IGSTPurchase",
            Title = "IGST - Purchase",
            Width = 130,
            TextAlign = HorizontalAlignment.Right
         )]
        public decimal? IGSTPurchase { get; set; }

        [OLVColumn
        (
            DisplayIndex = 9,
            Name = "CGSTPurchase",
            Title = "CGST - Purchase",
            Width = 130,
            TextAlign = HorizontalAlignment.Right
         )]
        public decimal? CGSTPurchase { get; set; }

        [OLVColumn
        (
            DisplayIndex = 10,
            Name = "SGSTPurchase",
            Title = "SGST - Purchase",
            Width = 130,
            TextAlign = HorizontalAlignment.Right
         )]
        public decimal? SGSTPurchase { get; set; }

        /// <summary>
        /// Hidden at first, like the sales line-item value.
        /// </summary>
        [OLVColumn
        (
            DisplayIndex = 11,
            Name = "PurchaseLineItemAmount ",
            Title = "Pur LI Value",
            Width = 130,
            TextAlign = HorizontalAlignment.Right,
            IsVisible = false
         )]
        public decimal? PurchaseLineItemAmount { get; set; }

        #endregion

    }
}
