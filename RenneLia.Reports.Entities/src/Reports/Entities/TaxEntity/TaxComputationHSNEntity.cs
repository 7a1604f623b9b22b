/*
 * Describes one row of a tax computation grid keyed by HSN code and product, with tax type, rate,
 * assessable value, tax amount, interstate flag, CGST, SGST and IGST amounts and a bill net
 * amount. OLVColumn attributes set each column's header, width and alignment, and ProductId
 * travels with the row without being shown.
 */
using System;
using BrightIdeasSoftware;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.TaxEntity
{
    public class TaxComputationHSNEntity
    {
        #region Entity Properties

        /// <summary>
        /// The column is named HSN while the property is HSNCode: the attribute's Name labels the
        /// column, and the displayed value comes from the property the attribute decorates.
        /// </summary>
        [OLVColumn
        (
           DisplayIndex = 1,
           Name = "HSN",
           Title = "HSN",
           Width = 80,
           TextAlign = HorizontalAlignment.Left
        )
        ]
        public string HSNCode { get; set; }

        [OLVColumn
        (
           DisplayIndex = 2,
           Name = "ProductName",
           Title = "Product Name",
           Width = 250,
           TextAlign = HorizontalAlignment.Left
        )
        ]
        public string ProductName { get; set; }

        [OLVColumn
        (
           DisplayIndex = 3,
           Name = "TaxType",
           Title = "Tax Type",
           Width = 100,
           TextAlign = HorizontalAlignment.Left
        )
        ]
        public string TaxType { get; set; }

        [OLVColumn
        (
            DisplayIndex = 5,
            Name = "TaxPercentage",
            Title = "Tax%",
            Width = 80,
            TextAlign = HorizontalAlignment.Right
         )
        ]
        public decimal TaxPercentage { get; set; }

        [OLVColumn
        (
            DisplayIndex = 6,
            Name = "AssessValue",
            Title = "Assess Value",
            Width = 100,
            TextAlign = HorizontalAlignment.Right
         )]
        public decimal AssessValue { get; set; }

        [OLVColumn
        (
            DisplayIndex = 7,
            Name = "TaxAmount",
            Title = "Tax Amount",
            Width = 100,
            TextAlign = HorizontalAlignment.Right
         )]
        public decimal TaxAmount { get; set; }


        /// <summary>
        /// Read-only in the grid through IsEditable = false.
        /// </summary>
        [OLVColumn
       (
            DisplayIndex = 8,
            Name = "IsInterstate",
            Title = "Is Interstate",
            Width = 85,
            TextAlign = HorizontalAlignment.Left,
            IsEditable = false
       )]
        public bool IsInterstate { get; set; }

        /// <summary>
        /// CGST, SGST and IGST are separate non-nullable amounts, so a row with no value in one of
        /// them shows 0 there; this type does not tie them to TaxAmount or IsInterstate.
        /// </summary>
        [OLVColumn
        (
            DisplayIndex = 7,
            Name = "CGST",
            Title = "CGST",
            Width = 100,
            TextAlign = HorizontalAlignment.Right
         )]
       
        public decimal CGST { get; set; }

        [OLVColumn
        (
            DisplayIndex = 7,
            Name = "SGST",
            Title = "SGST",
            Width = 100,
            TextAlign = HorizontalAlignment.Right
         )]
       
        public decimal SGST { get; set; }

        [OLVColumn
        (
            DisplayIndex = 7,
            Name = "IGST",
            Title = "IGST",
            Width = 100,
            TextAlign = HorizontalAlignment.Right
         )]
       
        public decimal IGST { get; set; }

        /// <summary>
        /// Column name NetAmount, property BillNetAmount: code that looks up the column uses the
        /// former, and code that reads the row uses the latter.
        /// </summary>
        [OLVColumn
        (
            DisplayIndex = 9,
            Name = "NetAmount",
            Title = "Net Amount",
            Width = 100,
            TextAlign = HorizontalAlignment.Right
         )]
        public decimal BillNetAmount { get; set; }

        /// <summary>
        /// Product key kept on the row without a column, as it has no OLVColumn attribute.
        /// </summary>
        public Guid ProductId { get; set; }
       

        #endregion
    }
}
