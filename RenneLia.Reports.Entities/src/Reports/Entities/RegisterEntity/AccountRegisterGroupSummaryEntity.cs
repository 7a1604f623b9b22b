/*
 * Rows for an account register: totals by account group, by voucher type and by date, plus a
 * detail row for each voucher entry. Each class exposes its visible figures through OLVColumn
 * attributes for ObjectListView. Each one also carries a short voucher type value and, in some
 * cases, identifiers that have no column and are never shown. Debit and credit amounts are always
 * right-aligned decimals, and names and dates are left-aligned.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.RegisterEntity
{
    public class AccountRegisterGroupSummaryEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "GroupName", Title = "Group Name", Width = 320, TextAlign = HorizontalAlignment.Left)]
        public string GroupName { get; set; }

        /// <summary>
        /// DisplayIndex jumps from 1 to 4 here. AccountRegisterSummaryEntity uses the same
        /// numbering, so debit and credit sit at indices 4 and 5 in both classes.
        /// </summary>
        [OLVColumn(DisplayIndex = 4, Name = "DebitAmount", Title = "Debit Amount", Width = 150, TextAlign = HorizontalAlignment.Right)]
        public decimal DebitAmount { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "CreditAmount", Title = "Credit Amount", Width = 150, TextAlign = HorizontalAlignment.Right)]
        public decimal CreditAmount { get; set; }

        /// <summary>
        /// This value is not displayed; it identifies the group that this summary row totals.
        /// </summary>
        public Guid GroupId { get; set; }

        /// <summary>
        /// This voucher type value has no column. Every other row class in this file holds a
        /// voucher type value in the same way.
        /// </summary>
        public short ParentVoucherTypeId { get; set; }
    }

    /// <summary>
    /// Totals per voucher type. The indices run from 1 to 3 with no gap, unlike the group and date
    /// summaries.
    /// </summary>
    public class AccountRegisterVoucherTypeEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "VoucherName", Title = "Voucher Type", Width = 300, TextAlign = HorizontalAlignment.Left)]
        public string VoucherName { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "DebitAmount", Title = "Debit Amount", Width = 150, TextAlign = HorizontalAlignment.Right)]
        public decimal DebitAmount { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "CreditAmount", Title = "Credit Amount", Width = 150, TextAlign = HorizontalAlignment.Right)]
        public decimal CreditAmount { get; set; }

        public short ParentVoucherTypeId { get; set; }
    }

    /// <summary>
    /// Daily totals: one date with its debit and credit amounts. The voucher type value has no
    /// column.
    /// </summary>
    public class AccountRegisterSummaryEntity
    {
        /// <summary>
        /// The column is named Date while the property is Dated, so anything that looks the column
        /// up by name must use Date.
        /// </summary>
        [OLVColumn(DisplayIndex = 1, Name = "Date", Title = "Dated", Width = 120, TextAlign = HorizontalAlignment.Left)]
        public DateTime Dated { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "DebitAmount", Title = "Debit Amount", Width = 150, TextAlign = HorizontalAlignment.Right)]
        public decimal DebitAmount { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "CreditAmount", Title = "Credit Amount", Width = 150, TextAlign = HorizontalAlignment.Right)]
        public decimal CreditAmount { get; set; }

        public short ParentVoucherTypeId { get; set; }
    }

    /// <summary>
    /// Detail row: one voucher entry with its date, number, account, amounts and narration. It also
    /// holds cheque fields that start hidden and a voucher type name that is shown.
    /// </summary>
    public class AccountRegisterEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "Dated", Title = "Dated", Width = 120, TextAlign = HorizontalAlignment.Left)]
        public DateTime Dated { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "VoucherNumber", Title = "Voucher Number", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public string VoucherNumber { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "AccountName", Title = "Account Name", Width = 250, TextAlign = HorizontalAlignment.Left)]
        public string AccountName { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "DebitAmount", Title = "Debit Amount", Width = 150, TextAlign = HorizontalAlignment.Right)]
        public decimal DebitAmount { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "CreditAmount", Title = "Credit Amount", Width = 150, TextAlign = HorizontalAlignment.Right)]
        public decimal CreditAmount { get; set; }

        [OLVColumn(DisplayIndex = 6, Name = "Narration", Title = "Narration", Width = 250, TextAlign = HorizontalAlignment.Left)]
        public string Narration { get; set; }

        /// <summary>
        /// BankName, ChequeDate and ChequeNumber all start hidden (IsVisible = false). ChequeDate
        /// is nullable, so a row can hold no cheque date instead of a default DateTime.
        /// </summary>
        [OLVColumn(DisplayIndex = 7, Name = "BankName", Title = "Bank Name", Width = 150, IsVisible = false, TextAlign = HorizontalAlignment.Left)]
        public string BankName { get; set; }

        [OLVColumn(DisplayIndex = 8, Name = "ChequeDate", Title = "Cheque Date", Width = 100, IsVisible = false, TextAlign = HorizontalAlignment.Left)]
        public DateTime? ChequeDate { get; set; }

        [OLVColumn(DisplayIndex = 9, Name = "ChequeNumber", Title = "Cheque#", Width = 100, IsVisible = false, TextAlign = HorizontalAlignment.Left)]
        public string ChequeNumber { get; set; }

        [OLVColumn(DisplayIndex = 10, Name = "VoucherTypeName", Title = "VoucherTypeName", Width = 120, TextAlign = HorizontalAlignment.Left)]
        public string VoucherTypeName { get; set; }

        /// <summary>
        /// VoucherId is nullable, so a register line can exist with no voucher identifier.
        /// VoucherTypeId, on the next property, is a plain short, is never null and also has no
        /// column.
        /// </summary>
        public Guid? VoucherId { get; set; }

        public short VoucherTypeId { get; set; }

    }
}
