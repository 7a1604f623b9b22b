/*
 * Describes one month row of a tax computation grid that sets sales figures against purchase
 * figures: line-item value, assessable value and tax amount for each side, plus a tax payable or
 * refund amount. The line-item columns are generated but hidden at first, and MonthId travels with
 * the row without a column.
 */
using System;
using BrightIdeasSoftware;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.TaxEntity
{
    public class TaxComputationMonthEntity
    {
        #region Entity Properties

        /// <summary>
        /// Month text is shown under a column named MonthName; sorting this text does not give
        /// calendar order, so code needing that order can use MonthId.
        /// </summary>
        [OLVColumn
        (
            DisplayIndex = 1,
            Name = "MonthName",
            Title = "Month",
            Width = 210,
            TextAlign = HorizontalAlignment.Left

        )
        ]
        public string Month { get; set; }

        /// <summary>
        /// Nullable, so a month with no sales can carry null instead of 0; all the sales and
        /// purchase amounts here follow that rule.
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
        /// Unlike the sales and purchase amounts this is a plain decimal, so it is 0 when unset and
        /// never empty.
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

        /// <summary>
        /// Numeric month key with no grid column.
        /// </summary>
        public Int16 MonthId{ get; set; }

        #endregion

    }
}
