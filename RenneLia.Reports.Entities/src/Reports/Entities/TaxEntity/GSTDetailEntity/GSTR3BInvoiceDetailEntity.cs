/*
 * One invoice line behind a GSTR-3B figure: date, particulars, number, party, GSTIN, dealer type
 * and state, then the invoice amount, assessable value and the IGST, SGST, CGST and cess amounts.
 * Each of these is an ObjectListView column with an explicit alignment and width. VoucherTypeId
 * and VoucherId have no column and carry the invoice's voucher identity.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.TaxEntity.GSTDetailEntity
{
    public class GSTR3BInvoiceDetailEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "InvoiceDate", Title = "Invoice Date", TextAlign = HorizontalAlignment.Left, Width = 110)]
        public DateTime InvoiceDate { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "Particulars", Title = "Particulars", TextAlign = HorizontalAlignment.Left, Width = 350)]
        public string Particulars { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "InvoiceNumber", Title = "Invoice Number", TextAlign = HorizontalAlignment.Left, Width = 120)]
        public string InvoiceNumber { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "AccountName", Title = "Party Name", TextAlign = HorizontalAlignment.Left, Width = 250)]
        public string AccountName { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "GSTIN", Title = "Tax/GSTIN#", TextAlign = HorizontalAlignment.Left, Width = 110)]
        public string GSTIN { get; set; }

        [OLVColumn(DisplayIndex = 6, Name = "DealerTypeName", Title = "Dealer Type", TextAlign = HorizontalAlignment.Left, Width = 120)]
        public string DealerTypeName { get; set; }

        /// <summary>
        /// The property is named State but the column is named StateName, so code that refers to
        /// the column by name must use StateName.
        /// </summary>
        [OLVColumn(DisplayIndex = 7, Name = "StateName", Title = "State", TextAlign = HorizontalAlignment.Left, Width = 150)]
        public string State { get; set; }

        /// <summary>
        /// The invoice amount and the assessable value are stored as given. This type computes
        /// neither figure, nor any tax amount from them.
        /// </summary>
        [OLVColumn(DisplayIndex = 8, Name = "InvoiceAmount", Title = "Invoice Amount", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal InvoiceAmount { get; set; }

        [OLVColumn(DisplayIndex = 9, Name = "AssessValue", Title = "Assess Value", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal AssessValue { get; set; }

        [OLVColumn(DisplayIndex = 10, Name = "IGSTTaxValue", Title = "IGST", TextAlign = HorizontalAlignment.Right, Width = 100)]
        public decimal IGSTTaxValue { get; set; }
        
        [OLVColumn(DisplayIndex = 10, Name = "SGSTTaxValue", Title = "SGST", TextAlign = HorizontalAlignment.Right, Width = 100)]
        public decimal SGSTTaxValue { get; set; }

        [OLVColumn(DisplayIndex = 10, Name = "CGSTTaxValue", Title = "CGST", TextAlign = HorizontalAlignment.Right, Width = 100)]
        public decimal CGSTTaxValue { get; set; }

        [OLVColumn(DisplayIndex = 10, Name = "Cess", Title = "Cess", TextAlign = HorizontalAlignment.Right, Width = 100)]
        public decimal Cess { get; set; }

        /// <summary>
        /// These are not displayed. Together with VoucherId, this value lets a selected row be
        /// traced back to its voucher.
        /// </summary>
        public short VoucherTypeId { get; set; }

        public Guid VoucherId { get; set; }
    }
}
