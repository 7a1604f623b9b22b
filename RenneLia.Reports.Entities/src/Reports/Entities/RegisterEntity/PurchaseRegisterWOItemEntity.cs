/*
 * Defines row types for purchase and sales return registers shown without item lines in an
 * ObjectListView, one row per voucher. Both classes carry the same attributed columns in the same
 * order. These run from voucher type and invoice details through basic amount, discount, IGST,
 * CGST, SGST, tax round off, cess, freight and round off to net amount. After that come the
 * interstate flag, dealer type, state and tax/GSTIN number. The classes differ in the Guid that
 * names the source document, PurchaseId or SalesId, and in the header of the account column,
 * Supplier Name or Buyer Name.
 */
using System;
using BrightIdeasSoftware;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.RegisterEntity
{
    /// <summary>
    /// A purchase register row that splits its amounts into basic, discount, tax parts, freight and
    /// round off beside the net amount. Nothing in the class computes Amount from the parts, so any
    /// agreement between them rests on the code that fills the row.
    /// </summary>
    public class PurchaseRegisterWOItemEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "VoucherType", Title = "Voucher Type", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public string VoucherType { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "InvoiceDate", Title = "Invoice Date", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public DateTime InvoiceDate { get; set; }
        /// <summary>
        /// PurchaseId has no column attribute; it identifies the purchase document behind the row
        /// and is Guid.Empty unless set.
        /// </summary>
        public Guid PurchaseId { get; set; }
        [OLVColumn(DisplayIndex = 2, Name = "InvoiceNumber", Title = "Invoice Number", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public string InvoiceNumber { get; set; }
        [OLVColumn(DisplayIndex = 3, Name = "AccountName", Title = "Supplier Name", Width = 200, TextAlign = HorizontalAlignment.Left)]
        public string AccountName { get; set; }
        [OLVColumn(DisplayIndex = 4, Name = "BasicAmount", Title = "Basic Amount", Width = 80, TextAlign = HorizontalAlignment.Right, IsVisible=true)]
        public decimal BasicAmount { get; set; }
        [OLVColumn(DisplayIndex = 5, Name = "DiscountAmount", Title = "Disc.Amt.", Width = 70, TextAlign = HorizontalAlignment.Right, IsVisible = true)]
        public decimal DiscountAmount { get; set; }
        /// <summary>
        /// IGST, CGST and SGST are separate columns, and IsInterstate is carried as its own column;
        /// nothing here makes one set of tax columns exclusive of the other.
        /// </summary>
        [OLVColumn(DisplayIndex = 6, Name = "IGST", Title = "IGST", Width = 80, TextAlign = HorizontalAlignment.Right, IsVisible = true)]
        public decimal IGST { get; set; }
        [OLVColumn(DisplayIndex = 7, Name = "CGST", Title = "CGST", Width = 80, TextAlign = HorizontalAlignment.Right, IsVisible = true)]
        public decimal CGST { get; set; }
        [OLVColumn(DisplayIndex = 8, Name = "SGST", Title = "SGST", Width = 80, TextAlign = HorizontalAlignment.Right, IsVisible = true)]
        public decimal SGST { get; set; }
        /// <summary>
        /// TaxRoundOff, CESS and TaxOrGSTINNumber start hidden through IsVisible = false but remain
        /// in the list's columns, so they can be shown without changing this class.
        /// </summary>
        [OLVColumn(DisplayIndex = 9, Name = "TaxRoundOff", Title = "Tax RoundOff", Width = 80, TextAlign = HorizontalAlignment.Right, IsVisible = false)]
        public decimal TaxRoundOff { get; set; }
        [OLVColumn(DisplayIndex = 10, Name = "CESS", Title = "CESS", Width = 70, TextAlign = HorizontalAlignment.Right, IsVisible = false)]
        public decimal CESS { get; set; }
        [OLVColumn(DisplayIndex = 11, Name = "Freight", Title = "Freight/Others", Width = 90, TextAlign = HorizontalAlignment.Right)]
        public decimal Freight { get; set; }
        /// <summary>
        /// RoundOff is separate from TaxRoundOff; both are decimals that read zero when not set.
        /// </summary>
        [OLVColumn(DisplayIndex = 12, Name = "RoundOff", Title = "Round Off", Width = 70, TextAlign = HorizontalAlignment.Right)]
        public decimal RoundOff { get; set; }
        [OLVColumn(DisplayIndex = 13, Name = "Amount", Title = "Net Amount", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal Amount { get; set; }
        [OLVColumn(DisplayIndex = 14, Name = "IsInterstate", Title = "Interstate", Width = 60, TextAlign = HorizontalAlignment.Right, IsVisible = true)]
        public bool IsInterstate { get; set; }
        [OLVColumn(DisplayIndex = 15, Name = "DealerType", Title = "Dealer Type", Width = 80, TextAlign = HorizontalAlignment.Left, IsVisible = true)]
        public string DealerType { get; set; }
        [OLVColumn(DisplayIndex = 16, Name = "StateName", Title = "State Name", Width = 80, TextAlign = HorizontalAlignment.Left, IsVisible = true)]
        public string StateName { get; set; }
        [OLVColumn(DisplayIndex = 17, Name = "TaxOrGSTINNumber", Title = "Tax/GSTIN#", Width = 80, TextAlign = HorizontalAlignment.Left, IsVisible = false)]
        public string TaxOrGSTINNumber { get; set; }
        /// <summary>
        /// VoucherId and VoucherTypeId identify the voucher behind the row without grid columns;
        /// VoucherTypeId is a short code, separate from the VoucherType text shown in the first
        /// column.
        /// </summary>
        public Guid VoucherId { get; set; }
        public short VoucherTypeId { get; set; }
    }


    /// <summary>
    /// Has the same column layout as the purchase row. The document Guid is SalesId instead, the
    /// account column is titled Buyer Name, and BasicAmount is 90 wide here against 80 on the
    /// purchase row.
    /// </summary>
    public class SalesReturnRegisterWOItemEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "VoucherType", Title = "Voucher Type", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public string VoucherType { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "InvoiceDate", Title = "Invoice Date", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public DateTime InvoiceDate { get; set; }
        /// <summary>
        /// SalesId has no column attribute and is Guid.Empty unless set; it plays the part that
        /// PurchaseId plays on the purchase row.
        /// </summary>
        public Guid SalesId { get; set; }
        [OLVColumn(DisplayIndex = 2, Name = "InvoiceNumber", Title = "Invoice Number", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// The property is AccountName on both classes, so code that maps accounts by property name
        /// serves both; only Title changes the header.
        /// </summary>
        [OLVColumn(DisplayIndex = 3, Name = "AccountName", Title = "Buyer Name", Width = 200, TextAlign = HorizontalAlignment.Left)]
        public string AccountName { get; set; }
        [OLVColumn(DisplayIndex = 4, Name = "BasicAmount", Title = "Basic Amount", Width = 90, TextAlign = HorizontalAlignment.Right)]
        public decimal BasicAmount { get; set; }
        [OLVColumn(DisplayIndex = 5, Name = "DiscountAmount", Title = "Disc.Amt.", Width = 70, TextAlign = HorizontalAlignment.Right, IsVisible = true)]
        public decimal DiscountAmount { get; set; }
        [OLVColumn(DisplayIndex = 6, Name = "IGST", Title = "IGST", Width = 80, TextAlign = HorizontalAlignment.Right, IsVisible = true)]
        public decimal IGST { get; set; }
        [OLVColumn(DisplayIndex = 7, Name = "CGST", Title = "CGST", Width = 80, TextAlign = HorizontalAlignment.Right, IsVisible = true)]
        public decimal CGST { get; set; }
        [OLVColumn(DisplayIndex = 8, Name = "SGST", Title = "SGST", Width = 80, TextAlign = HorizontalAlignment.Right, IsVisible = true)]
        public decimal SGST { get; set; }
        /// <summary>
        /// TaxRoundOff, CESS and, further down, TaxOrGSTINNumber start hidden, as on the purchase
        /// row.
        /// </summary>
        [OLVColumn(DisplayIndex = 9, Name = "TaxRoundOff", Title = "Tax RoundOff", Width = 80, TextAlign = HorizontalAlignment.Right, IsVisible = false)]
        public decimal TaxRoundOff { get; set; }
        [OLVColumn(DisplayIndex = 10, Name = "CESS", Title = "CESS", Width = 70, TextAlign = HorizontalAlignment.Right, IsVisible = false)]
        public decimal CESS { get; set; }
        [OLVColumn(DisplayIndex = 11, Name = "Freight", Title = "Freight/Others", Width = 90, TextAlign = HorizontalAlignment.Right)]
        public decimal Freight { get; set; }
        [OLVColumn(DisplayIndex = 12, Name = "RoundOff", Title = "Round Off", Width = 70, TextAlign = HorizontalAlignment.Right)]
        public decimal RoundOff { get; set; }
        [OLVColumn(DisplayIndex = 13, Name = "Amount", Title = "Net Amount", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal Amount { get; set; }
        [OLVColumn(DisplayIndex = 14, Name = "IsInterstate", Title = "Interstate", Width = 60, TextAlign = HorizontalAlignment.Right, IsVisible = true)]
        public bool IsInterstate { get; set; }
        [OLVColumn(DisplayIndex = 15, Name = "DealerType", Title = "Dealer Type", Width = 80, TextAlign = HorizontalAlignment.Left, IsVisible = true)]
        public string DealerType { get; set; }
        [OLVColumn(DisplayIndex = 16, Name = "StateName", Title = "State Name", Width = 80, TextAlign = HorizontalAlignment.Left, IsVisible = true)]
        public string StateName { get; set; }
        [OLVColumn(DisplayIndex = 17, Name = "TaxOrGSTINNumber", Title = "Tax/GSTIN#", Width = 80, TextAlign = HorizontalAlignment.Left, IsVisible = false)]
        public string TaxOrGSTINNumber { get; set; }
        /// <summary>
        /// VoucherId and VoucherTypeId are kept off the grid, with the same names as on the
        /// purchase row.
        /// </summary>
        public Guid VoucherId { get; set; }
        public short VoucherTypeId { get; set; }
    }
}
