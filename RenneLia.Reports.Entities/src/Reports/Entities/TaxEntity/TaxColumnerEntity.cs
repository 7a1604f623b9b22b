/*
 * Describes one voucher row of a columnar tax grid: identification and account columns, net,
 * discount and expense amounts, eight assessable-value slots and eight tax-amount slots, then
 * totals. The slot headers come from EntityFieldTitle members, which as attribute arguments must
 * be compile-time constants, so the headers are fixed per build and cannot change per report run.
 * TaxColumnerTopEntity pairs a list of these rows with a list of decimal tax percentages. The
 * identifier properties at the end have no OLVColumn attribute, so each row carries them without
 * showing them.
 */
using System;
using BrightIdeasSoftware;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.TaxEntity
{
    public class TaxColumnerEntity
    {
        #region Entity Properties

        [OLVColumn
         (
            DisplayIndex = 1,
            Name = "VoucherType",
            Title = "Voucher Type",
            Width = 100,
            TextAlign = HorizontalAlignment.Left
         )]
        public string VoucherType { get; set; }

        /// <summary>
        /// Non-nullable; an unset invoice date shows as DateTime.MinValue.
        /// </summary>
        [OLVColumn
        (
            DisplayIndex = 2,
            Name = "InvoiceDate",
            Title = "Invoice Date",
            Width = 100,
            TextAlign = HorizontalAlignment.Left
         )]
        public DateTime InvoiceDate { get; set; }

        [OLVColumn
        (
            DisplayIndex = 3,
            Name = "InvoiceNumber",
            Title = "Invoice Number",
            Width = 100,
            TextAlign = HorizontalAlignment.Left
         )]
        public string InvoiceNumber { get; set; }

        [OLVColumn
        (
            DisplayIndex = 4,
            Name = "AccountName",
            Title = "Account Name",
            Width = 200,
            TextAlign = HorizontalAlignment.Left
         )]
        public string AccountName { get; set; }

        /// <summary>
        /// IsEditable = false keeps this cell read-only even when the grid allows in-place editing,
        /// so the flag cannot be changed from the grid.
        /// </summary>
        [OLVColumn
       (
            DisplayIndex = 4,
            Name = "IsInterstate",
            Title = "Is Interstate",
            Width = 85,
            TextAlign = HorizontalAlignment.Left,
            IsEditable = false
       )]
        public bool IsInterstate { get; set; }

        /// <summary>
        /// Generated as a column but hidden at first through IsVisible = false; the value is still
        /// present on each row.
        /// </summary>
        [OLVColumn
        (
            DisplayIndex = 5,
            Name = "StateName",
            Title = "State Name",
            Width = 100,
            TextAlign = HorizontalAlignment.Left,
            IsVisible = false
        )]
        public string StateName { get; set; }


        /// <summary>
        /// Net, discount and expense amounts are plain decimals, so a voucher without discount or
        /// expenses shows 0 rather than a blank.
        /// </summary>
        [OLVColumn
        (
            DisplayIndex = 6,
            Name = "NetAmount",
            Title = "Net Amount",
            Width = 100,
            TextAlign = HorizontalAlignment.Right
         )]
        public decimal NetAmount { get; set; }

        [OLVColumn
        (
            DisplayIndex = 7,
            Name = "DiscountAmount",
            Title = "Disc. Amt",
            Width = 75,
            TextAlign = HorizontalAlignment.Right
         )]
        public decimal DiscountAmount { get; set; }

        [OLVColumn
        (
            DisplayIndex = 8,
            Name = "ExpensesAmount",
            Title = "Exp. Amt",
            Width = 75,
            TextAlign = HorizontalAlignment.Right
         )]
        public decimal ExpensesAmount { get; set; }

        /// <summary>
        /// First of eight numbered assessable-value slots. Its header is the constant
        /// EntityFieldTitle.Assess1, shared by every grid built from this type, and nothing on the
        /// row records what the slot holds beyond its position.
        /// </summary>
        [OLVColumn
        (
            DisplayIndex = 9,
            Name = "Assess1",
            Title = EntityFieldTitle.Assess1,
            Width = 80,
            TextAlign = HorizontalAlignment.Right,
            IsVisible = true
        )]
        public decimal Assess1 { get; set; }

        /// <summary>
        /// Assess2 to Assess8 follow the same pattern, each with its own EntityFieldTitle constant,
        /// width 80 and right alignment; a ninth slot would need a new property, attribute and
        /// constant.
        /// </summary>
        [OLVColumn
        (
            DisplayIndex = 10,
            Name = "Assess2",
            Title = EntityFieldTitle.Assess2,
            Width = 80,
            TextAlign = HorizontalAlignment.Right,
            IsVisible = true
        )]
        public decimal Assess2 { get; set; }

        [OLVColumn
        (
            DisplayIndex = 11,
            Name = "Assess3",
            Title = EntityFieldTitle.Assess3,
            Width = 80,
            TextAlign = HorizontalAlignment.Right,
            IsVisible = true
        )]
        public decimal Assess3 { get; set; }

        [OLVColumn
        (
            DisplayIndex = 12,
            Name = "Assess4",
            Title = EntityFieldTitle.Assess4,
            Width = 80,
            TextAlign = HorizontalAlignment.Right,
            IsVisible = true
        )]
        public decimal Assess4 { get; set; }

        [OLVColumn
        (
            DisplayIndex = 13,
            Name = "Assess5",
            Title = EntityFieldTitle.Assess5,
            Width = 80,
            TextAlign = HorizontalAlignment.Right,
            IsVisible = true
        )]
        public decimal Assess5 { get; set; }

        [OLVColumn
        (
            DisplayIndex = 14,
            Name = "Assess6",
            Title = EntityFieldTitle.Assess6,
            Width = 80,
            TextAlign = HorizontalAlignment.Right,
            IsVisible = true
        )]
        public decimal Assess6 { get; set; }

        [OLVColumn
        (
            DisplayIndex = 15,
            Name = "Assess7",
            Title = EntityFieldTitle.Assess7,
            Width = 80,
            TextAlign = HorizontalAlignment.Right,
            IsVisible = true
        )]
        public decimal Assess7 { get; set; }

        [OLVColumn
        (
            DisplayIndex = 16,
            Name = "Assess8",
            Title = EntityFieldTitle.Assess8,
            Width = 80,
            TextAlign = HorizontalAlignment.Right,
            IsVisible = true
        )]
        public decimal Assess8 { get; set; }

        /// <summary>
        /// First of eight tax-amount slots, mirroring the Assess slots with headers Tax1Amount to
        /// Tax8Amount from EntityFieldTitle. The rows hold no rate themselves; TaxColumnerTopEntity
        /// keeps decimal percentages in a separate list.
        /// </summary>
        [OLVColumn
        (
            DisplayIndex = 17,
            Name = "Tax1Amount",
            Title = EntityFieldTitle.Tax1Amount,
            Width = 80,
            TextAlign = HorizontalAlignment.Right,
            IsVisible = true
        )]
        public decimal Tax1Amount { get; set; }

        [OLVColumn
        (
            DisplayIndex = 18,
            Name = "Tax2Amount",
            Title = EntityFieldTitle.Tax2Amount,
            Width = 80,
            TextAlign = HorizontalAlignment.Right,
            IsVisible = true
        )]
        public decimal Tax2Amount { get; set; }

        [OLVColumn
        (
            DisplayIndex = 19,
            Name = "Tax3Amount",
            Title = EntityFieldTitle.Tax3Amount,
            Width = 80,
            TextAlign = HorizontalAlignment.Right,
            IsVisible = true
        )]
        public decimal Tax3Amount { get; set; }

        [OLVColumn
        (
            DisplayIndex = 20,
            Name = "Tax4Amount",
            Title = EntityFieldTitle.Tax4Amount,
            Width = 80,
            TextAlign = HorizontalAlignment.Right,
            IsVisible = true
        )]
        public decimal Tax4Amount { get; set; }

        [OLVColumn
        (
            DisplayIndex = 21,
            Name = "Tax5Amount",
            Title = EntityFieldTitle.Tax5Amount,
            Width = 80,
            TextAlign = HorizontalAlignment.Right,
            IsVisible = true
        )]
        public decimal Tax5Amount { get; set; }

        [OLVColumn
        (
            DisplayIndex = 22,
            Name = "Tax6Amount",
            Title = EntityFieldTitle.Tax6Amount,
            Width = 80,
            TextAlign = HorizontalAlignment.Right,
            IsVisible = true
        )]
        public decimal Tax6Amount { get; set; }

        [OLVColumn
        (
            DisplayIndex = 23,
            Name = "Tax7Amount",
            Title = EntityFieldTitle.Tax7Amount,
            Width = 80,
            TextAlign = HorizontalAlignment.Right,
            IsVisible = true
        )]
        public decimal Tax7Amount { get; set; }

        [OLVColumn
        (
            DisplayIndex = 24,
            Name = "Tax8Amount",
            Title = EntityFieldTitle.Tax8Amount,
            Width = 80,
            TextAlign = HorizontalAlignment.Right,
            IsVisible = true
        )]
        public decimal Tax8Amount { get; set; }

        /// <summary>
        /// Hidden at first like StateName. Nothing in this type keeps it equal to the sum of
        /// Assess1 to Assess8, so whoever builds the row must set it.
        /// </summary>
        [OLVColumn
        (
            DisplayIndex = 25,
            Name = "AssessTotal",
            Title = "Assess Ttl.",
            Width = 100,
            TextAlign = HorizontalAlignment.Right,
            IsVisible = false
        )]
        public decimal AssessTotal { get; set; }

        /// <summary>
        /// Also set by the producer; it is not derived from Tax1Amount to Tax8Amount inside this
        /// type.
        /// </summary>
        [OLVColumn
        (
            DisplayIndex = 26,
            Name = "TaxTotalAmount",
            Title = "Tax Total",
            Width = 100,
            TextAlign = HorizontalAlignment.Right
         )]
        public decimal TaxTotalAmount { get; set; }

        /// <summary>
        /// The account, voucher and voucher-type keys have no OLVColumn attribute, so they ride
        /// along with the row for lookups and are never generated as columns.
        /// </summary>
        public Guid AccountId { get; set;}

        public Guid VoucherId { get; set; }

        public Int16 VoucherTypeId { get; set; }

        /// <summary>
        /// Kept apart from VoucherTypeId so a row can carry both its own voucher type key and a
        /// parent type key, both as Int16.
        /// </summary>
        public Int16 ParentVoucherTypeId { get; set; }

        #endregion
    }
}
