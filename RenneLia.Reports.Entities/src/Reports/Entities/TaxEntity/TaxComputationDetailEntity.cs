/*
 * Row shapes for tax computation: voucher-level detail rows and per-tax-account summary rows. The
 * detail class uses ObjectListView column attributes to set column order, header text, alignment
 * and width.
 */
using System;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace RenneLia.Reports.Entities.TaxEntity {
    public class TaxComputationDetailEntity {

        /// <summary>
        /// DisplayIndex values 1 to 4 fix the left-to-right order of the attributed columns.
        /// </summary>
        [OLVColumn(DisplayIndex = 1, Name = "Dated", Title = "Dated", TextAlign = HorizontalAlignment.Left, Width = 150)]
        public DateTime Dated { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "VoucherNumber", Title = "VoucherNumber", TextAlign = HorizontalAlignment.Left, Width = 150)]
        public string VoucherNumber { get; set; }

        /// <summary>
        /// Money columns are right-aligned so the amounts line up, while the date and voucher text
        /// columns stay left-aligned.
        /// </summary>
        [OLVColumn(DisplayIndex = 3, Name = "AssessValue", Title = "Assess Value", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal AssessValue { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "TaxValue", Title = "Tax Amount", TextAlign = HorizontalAlignment.Right, Width = 100)]
        public decimal TaxValue { get; set; }

        /// <summary>
        /// VoucherId and VoucherTypeId have no OLVColumn attribute, so they get no column settings
        /// here, yet each row still carries them.
        /// </summary>
        public Guid VoucherId { get; set; }
        public short VoucherTypeId { get; set; }
    }

    public class TaxComputationSummaryEntity {
        public string TaxTypeName { get; set; }
        public Guid TaxAccountId { get; set; }
        public string TaxAccountName { get; set; }
        public decimal AssessValue { get; set; }
        public decimal TaxValue { get; set; }
        public bool IsInput { get; set; }

    }


}
