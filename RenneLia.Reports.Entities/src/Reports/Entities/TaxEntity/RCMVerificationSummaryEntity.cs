/*
 * Defines two grid row types for reverse-charge verification. RCMVerificationEntity describes one
 * voucher line: its type, date and number, the reverse-charge type as text, the account, the
 * daily-limit, compulsory and import-service amounts, ITC eligibility, tax rate and interstate
 * flag, plus identifiers that are not shown. RCMVerificationSummaryEntity carries a date, a text
 * payable flag, the same three amount buckets and IGST, CGST and SGST payable amounts. Both rely
 * on ObjectListView OLVColumn attributes, so column order, header text, width and alignment come
 * from the attributes rather than from grid setup code.
 */
using System;
using BrightIdeasSoftware;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.TaxEntity
{
    public class RCMVerificationSummaryEntity
    {
        #region Entity Properties

        /// <summary>
        /// Kept as text rather than a bool, so the grid shows whatever string the producer sets,
        /// and sorting on this column compares text.
        /// </summary>
        [OLVColumn
         (
            DisplayIndex = 1,
            Name = "IsRCMPayable",
            Title = "Is RCM Payable",
            Width = 150,
            TextAlign = HorizontalAlignment.Left
         )
         ]
        public string IsRCMPayable { get; set; }

        /// <summary>
        /// Non-nullable, so a row whose date was never set shows DateTime.MinValue instead of a
        /// blank cell.
        /// </summary>
        [OLVColumn
         (
            DisplayIndex = 2,
            Name = "VoucherDate",
            Title = "Date",
            Width = 120,
            TextAlign = HorizontalAlignment.Left
         )
         ]
        public DateTime VoucherDate { get; set; }

        /// <summary>
        /// These three bucket amounts use the same column Names and titles as in
        /// RCMVerificationEntity, so both grids label them alike; as plain decimals they show 0
        /// when a bucket has nothing.
        /// </summary>
        [OLVColumn
         (
            DisplayIndex = 3,
            Name = "DailyAmount",
            Title = "Daily Limit Amount",
            Width = 120,
            TextAlign = HorizontalAlignment.Right
         )
         ]
        public decimal DailyAmount { get; set; }

        [OLVColumn
         (
            DisplayIndex = 4,
            Name = "RCMCompulsoryAmount",
            Title = "Compulsory Amount",
            Width = 120,
            TextAlign = HorizontalAlignment.Right
         )
         ]
        public decimal RCMCompulsoryAmount { get; set; }

        [OLVColumn
         (
            DisplayIndex = 5,
            Name = "RCMImportAmount",
            Title = "Import Service Amount",
            Width = 120,
            TextAlign = HorizontalAlignment.Right
         )
         ]
        public decimal RCMImportAmount { get; set; }

        [OLVColumn
         (
            DisplayIndex = 6,
            Name = "IGSTPayable",
            Title = "IGST Payable",
            Width = 150,
            TextAlign = HorizontalAlignment.Right
         )
         ]
        public decimal IGSTPayable { get; set; }

        [OLVColumn
         (
            DisplayIndex = 7,
            Name = "CGSTPayable",
            Title = "CGST Payable",
            Width = 150,
            TextAlign = HorizontalAlignment.Right
         )
         ]
        public decimal CGSTPayable { get; set; }

        [OLVColumn
         (
            DisplayIndex = 8,
            Name = "SGSTPayable",
            Title = "SGST Payable",
            Width = 150,
            TextAlign = HorizontalAlignment.Right
         )
         ]
        public decimal SGSTPayable { get; set; }
        #endregion
    }

    /// <summary>
    /// One row per voucher line in the verification grid. Only properties with an OLVColumn
    /// attribute become columns when columns are generated from attributes, so the three
    /// identifiers at the end stay off the grid but travel with the row.
    /// </summary>
    public class RCMVerificationEntity
    {
        #region Entity Properties

        [OLVColumn
        (
           DisplayIndex = 1,
           Name = "VoucherType",
           Title = "Voucher Type",
           Width = 110,
           TextAlign = HorizontalAlignment.Left
        )
        ]
        public string VoucherType { get; set; }

        [OLVColumn
        (
           DisplayIndex = 2,
           Name = "VoucherDate",
           Title = "Voucher Date",
           Width = 90,
           TextAlign = HorizontalAlignment.Left
        )
        ]
        public DateTime VoucherDate { get; set; }

        [OLVColumn
        (
           DisplayIndex = 3,
           Name = "VoucherNumber",
           Title = "Voucher Number",
           Width = 120,
           TextAlign = HorizontalAlignment.Left
        )
        ]
        public string VoucherNumber { get; set; }

        /// <summary>
        /// The column is named ReverseChargeType but reads this string property, while the numeric
        /// ReverseChargeType below has no attribute; the grid shows only the text form, so a
        /// producer that fills just one of the two leaves the other empty or 0.
        /// </summary>
        [OLVColumn
        (
           DisplayIndex = 4,
           Name = "ReverseChargeType",
           Title = "Reverse Charge Type",
           Width = 150,
           TextAlign = HorizontalAlignment.Left
        )
        ]
        public string ReverseChargeTypeStr { get; set; }

        [OLVColumn
        (
           DisplayIndex = 5,
           Name = "AccountName",
           Title = "Account Name",
           Width = 250,
           TextAlign = HorizontalAlignment.Left
        )
        ]
        public string AccountName { get; set; }

        [OLVColumn
        (
           DisplayIndex = 6,
           Name = "DailyAmount",
           Title = "Daily Limit Amount",
           Width = 140,
           TextAlign = HorizontalAlignment.Right
        )
        ]
        public decimal DailyAmount { get; set; }

        [OLVColumn
        (
           DisplayIndex = 7,
           Name = "RCMCompulsoryAmount",
           Title = "Compulsory Amount",
           Width = 140,
           TextAlign = HorizontalAlignment.Right
        )
        ]
        public decimal RCMCompulsoryAmount { get; set; }

        [OLVColumn
        (
           DisplayIndex = 8,
           Name = "RCMImportAmount",
           Title = "Import Service Amount",
           Width = 140,
           TextAlign = HorizontalAlignment.Right
        )
        ]
        public decimal RCMImportAmount { get; set; }

        /// <summary>
        /// Text, not a flag, so any eligibility wording the producer sets is shown as it is.
        /// </summary>
        [OLVColumn
        (
           DisplayIndex = 9,
           Name = "ITCEligibility",
           Title = "ITC Eligibility",
           Width = 130,
           TextAlign = HorizontalAlignment.Left
        )
        ]
        public string ITCEligibility { get; set; }

        /// <summary>
        /// No format string is given in the attribute, so the rate is shown with the decimal's
        /// default text form.
        /// </summary>
        [OLVColumn
        (
           DisplayIndex = 10,
           Name = "TaxPercentage",
           Title = "Tax%",
           Width = 90,
           TextAlign = HorizontalAlignment.Right
        )
        ]
        public decimal TaxPercentage { get; set; }

        [OLVColumn
        (
           DisplayIndex = 11,
           Name = "IsInterstate",
           Title = "Is Interstate",
           Width = 90,
           TextAlign = HorizontalAlignment.Right
        )
        ]
        public bool IsInterstate { get; set; }

        /// <summary>
        /// Identifies the voucher behind the row; having no OLVColumn attribute it is not
        /// displayed, but code holding the row can read it.
        /// </summary>
        public Guid VoucherId { get; set; }

        /// <summary>
        /// Numeric voucher type key kept next to the displayed VoucherType text; not a grid column.
        /// </summary>
        public Int16 VoucheTypeId { get; set; }

        /// <summary>
        /// Numeric counterpart of ReverseChargeTypeStr, held off the grid.
        /// </summary>
        public Int16 ReverseChargeType { get; set; }

        #endregion
    }
}
