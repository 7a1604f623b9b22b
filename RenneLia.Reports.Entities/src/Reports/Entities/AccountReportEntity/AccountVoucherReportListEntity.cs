/*
 * Holds one voucher row for an ObjectListView grid. Eight attributed properties form columns 1 to
 * 8, and the two unattributed ones stay on the row without a column.
 */
namespace RenneLia.Reports.Entities.AccountReportEntity
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using BrightIdeasSoftware;

    public class AccountVoucherReportListEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "VoucherType", Title = "Voucher Type", Width = 150, TextAlign = HorizontalAlignment.Left)]
        public string VoucherType { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "VoucherDate", Title = "Voucher Date", Width = 110, TextAlign = HorizontalAlignment.Left)]
        public DateTime VoucherDate { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "VoucherNumber", Title = "Vourcher Number", Width = 110, TextAlign = HorizontalAlignment.Left)]
        public string VoucherNumber { get; set; }

        /// <summary>
        /// The column is named RefNumber but takes its value from ManualNumber, so code that looks
        /// the column up by name must use RefNumber.
        /// </summary>
        [OLVColumn(DisplayIndex = 4, Name = "RefNumber", Title = "Ref. Number", Width = 110, TextAlign = HorizontalAlignment.Left)]
        public string ManualNumber { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "Accounts", Title = "Accounts", Width = 250, TextAlign = HorizontalAlignment.Left)]
        public string Accounts { get; set; }

        [OLVColumn(DisplayIndex = 6, Name = "Amount", Title = "Amount", Width = 110, TextAlign = HorizontalAlignment.Right)]
        public decimal Amount { get; set; }

        /// <summary>
        /// A text column next to the decimal Amount. Nothing here derives it from Amount, so
        /// whoever fills the row must set both.
        /// </summary>
        [OLVColumn(DisplayIndex = 7, Name = "StrAmount", Title = "Amount Breakup", Width = 200, TextAlign = HorizontalAlignment.Right)]
        public string StrAmount { get; set; }

        [OLVColumn(DisplayIndex = 8, Name = "Narration", Title = "Narration", Width = 150, TextAlign = HorizontalAlignment.Left)]
        public string Narration { get; set; }

        //  These properties will be used to show voucher view. Hidden from the User
        public Guid VoucherId { get; set; }
        /// <summary>
        /// Int16, so voucher type ids must fit between -32768 and 32767.
        /// </summary>
        public Int16 VoucherTypeId { get; set; }
    }
}
