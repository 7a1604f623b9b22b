/*
 * Header row for printing a batch of vouchers. A few properties are tagged as ObjectListView
 * columns so the batch can be listed, while the rest carry the party's address, registration
 * numbers, tax split and totals. Line items and tax summaries hang off the Products and Taxes
 * lists, whose entries each carry their own VoucherId.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace RenneLia.Vouchers.InventoryEntities
{
    public class MultiVoucherPrintEntity
    {
        public System.Guid VoucherId { get; set; }
        /// <summary>
        /// Only VoucherType, VoucherNumber, VoucherDate, AccountName, State and NetAmount get
        /// columns, and their DisplayIndex values run 1, then 3 to 7.
        /// </summary>
        [OLVColumn(DisplayIndex = 1, Name = "VoucherType", Title = "Voucher Type", TextAlign = HorizontalAlignment.Left, Width = 150)]
        public string VoucherType { get; set; }
        [OLVColumn(DisplayIndex = 3, Name = "VoucherNumber", Title = "VCH Number", TextAlign = HorizontalAlignment.Left, Width = 120)]
        public string VoucherNumber { get; set; }
        [OLVColumn(DisplayIndex = 4, Name = "VoucherDate", Title = "VCH Date", TextAlign = HorizontalAlignment.Left, Width = 110)]
        public DateTime VoucherDate { get; set; }
        [OLVColumn(DisplayIndex = 5, Name = "AccountName", Title = "Account Name", TextAlign = HorizontalAlignment.Left, Width = 350)]
        public string AccountName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        [OLVColumn(DisplayIndex = 6, Name = "State", Title = "State", TextAlign = HorizontalAlignment.Left, Width = 120)]
        public string State { get; set; }
        public string StateCode { get; set; }
        public string PinCode { get; set; }
        public string Phone { get; set; }
        public string TaxNumber { get; set; }
        public string Licence1 { get; set; }
        public string Licence2 { get; set; }
        public string CustomerPANNumber { get; set; }
        public string CustomerVATNumber { get; set; }
        public string CustomerCSTNumber { get; set; }
        /// <summary>
        /// Stored apart from the CGST, SGST and IGST amounts; nothing in this class ties the flag
        /// to which of those amounts is filled.
        /// </summary>
        public bool IsInterstate { get; set; }
        public decimal BasicAmount { get; set; }
        public decimal CGSTAmount { get; set; }
        public decimal SGSTAmount { get; set; }
        public decimal IGSTAmount { get; set; }
        public decimal ExpensesCGSTAmount { get; set; }
        public decimal ExpensesSGSTAmount { get; set; }
        public decimal ExpensesIGSTAmount { get; set; }
        public decimal TotalExpenses { get; set; }
        public decimal OtherCharges { get; set; }
        public decimal TotalTaxAmount { get; set; }
        public decimal TotalDiscountAmount { get; set; }
        /// <summary>
        /// RoundOff, like the other totals here, is stored as given; NetAmount is not computed from
        /// these fields.
        /// </summary>
        public decimal RoundOff { get; set; }
        [OLVColumn(DisplayIndex = 7, Name = "NetAmount", Title = "Net Amount", TextAlign = HorizontalAlignment.Right, Width = 110)]
        public decimal NetAmount { get; set; }
        public short VoucherTypeId { get; set; }
        /// <summary>
        /// Products and Taxes have no initializer, so they are null until assigned and must be set
        /// before anything enumerates them.
        /// </summary>
        public List<MultiVoucherProductPrintEntity> Products { get; set; }
        public List<MultiVoucherTaxPrintEntity> Taxes { get; set; }
    }
}
