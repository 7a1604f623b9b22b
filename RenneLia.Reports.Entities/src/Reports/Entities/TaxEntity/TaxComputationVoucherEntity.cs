/*
 * One voucher in a tax computation list: date, reference number, account, assessable value, tax
 * percentage, the IGGST, CGST and SGST amounts, net amount, state, GSTIN and voucher type. The
 * first three and last three columns set no TextAlign, so they take ObjectListView's default,
 * while the numeric columns are right-aligned. VoucherId, ParentVoucherTypeId and IsInterstate
 * have no column.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.TaxEntity
{
    public class TaxComputationVoucherEntity
    {
        /// <summary>
        /// InvoiceDate is shown under the title Dated and InvoiceNumber under Ref. Number, so the
        /// headers differ from the property names.
        /// </summary>
        [OLVColumn(DisplayIndex = 1, Name = "InvoiceDate", Title = "Dated", Width = 130)]
        public DateTime InvoiceDate { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "InvoiceNumber", Title = "Ref. Number", Width = 120)]
        public string InvoiceNumber { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "AccountName", Title = "Account Name", Width = 200)]
        public string AccountName { get; set; }
        
        [OLVColumn(DisplayIndex = 4, Name = "AssessValue", Title = "Assess Value", Width = 110, TextAlign = HorizontalAlignment.Right)]
        public decimal AssessValue { get; set; }

        /// <summary>
        /// TaxPercentage is a plain decimal, so every row holds some rate, which is zero when
        /// nothing sets it.
        /// </summary>
        [OLVColumn(DisplayIndex = 5, Name = "TaxPercentage", Title = "Tax %", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal TaxPercentage { get; set; }

        [OLVColumn(DisplayIndex = 6, Name = "IGGST", Title = "IGGST", Width = 110, TextAlign = HorizontalAlignment.Right)]
        public decimal IGGST { get; set; }

        [OLVColumn(DisplayIndex = 7, Name = "CGST", Title = "CGST", Width = 110, TextAlign = HorizontalAlignment.Right)]
        public decimal CGST { get; set; }

        [OLVColumn(DisplayIndex = 8, Name = "SGST", Title = "SGST", Width = 110, TextAlign = HorizontalAlignment.Right)]
        public decimal SGST { get; set; }

        [OLVColumn(DisplayIndex = 9, Name = "NetAmount", Title = "Net Amount", Width = 110, TextAlign = HorizontalAlignment.Right)]
        public decimal NetAmount { get; set; }

        [OLVColumn(DisplayIndex = 10, Name = "StateName", Title = "State", Width = 130)]
        public string StateName { get; set; }

        [OLVColumn(DisplayIndex = 11, Name = "GSTINTaxNumber", Title = "GSTIN/Tax#", Width = 130)]
        public string GSTINTaxNumber { get; set; }

        [OLVColumn(DisplayIndex = 12, Name = "VoucherType", Title = "Voucher Type", Width = 130)]
        public string VoucherType { get; set; }

        public Guid VoucherId { get; set; }

        public short ParentVoucherTypeId { get; set; }

        /// <summary>
        /// IsInterstate is not displayed. Nothing in this type links it to whether IGGST, or CGST
        /// and SGST, hold the amounts.
        /// </summary>
        public bool IsInterstate { get; set; }
    }
}
