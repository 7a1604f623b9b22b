/*
 * Defines two sales register row shapes for ObjectListView. SalesRegisterEntity carries item-level
 * columns such as quantity, sales rate, MRP, discount and tax percentage, other tax and HSN code.
 * SalesRegisterWOItemEntity is a flat form with one row per voucher and no line data. The flat
 * form has exactly the same properties and column attributes as the sales return row.
 */
using System;
using System.Collections.Generic;
using BrightIdeasSoftware;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.RegisterEntity
{
    /// <summary>
    /// A sales register row used both for the invoice and for its product lines: IsParent marks the
    /// invoice row and SalesRelorraDorroducts holds its lines, which have the same type.
    /// </summary>
    public class SalesRegisterEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "VoucherType", Title = "Voucher Type", Width = 110, TextAlign = HorizontalAlignment.Left)]
        public string VoucherType { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "InvoiceDate", Title = "Invoice Date", Width = 110, TextAlign = HorizontalAlignment.Left)]
        public DateTime InvoiceDate { get; set; }
        /// <summary>
        /// SalesId, VoucherId and VoucheTypeId get no grid column. This class names the type id
        /// VoucheTypeId while the flat rows name it VoucherTypeId, so code that maps by property
        /// name needs each name as written.
        /// </summary>
        public Guid SalesId { get; set; }
        public Guid VoucherId { get; set; }
        public short VoucheTypeId { get; set; }
        [OLVColumn(DisplayIndex = 2, Name = "InvoiceNumber", Title = "Invoice Number", Width = 110, TextAlign = HorizontalAlignment.Left)]
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// One Name column serves both the invoice row and the line rows, so the meaning of the
        /// string follows the kind of row; at 250 it is the widest column in the class.
        /// </summary>
        [OLVColumn(DisplayIndex = 3, Name = "ProductOrAccountName", Title = "Name", Width = 250, TextAlign = HorizontalAlignment.Left)]
        public string ProductOrAccountName { get; set; }
        /// <summary>
        /// Quantity is shown, while SalesRate and MRP start hidden; all three are non-nullable and
        /// read zero when unset.
        /// </summary>
        [OLVColumn(DisplayIndex = 4, Name = "Quantity", Title = "Quantity", Width = 80, TextAlign = HorizontalAlignment.Right, IsVisible = true)]
        public decimal Quantity { get; set; }
        [OLVColumn(DisplayIndex = 5, Name = "SalesRate", Title = "Sales Rate", Width = 100, TextAlign = HorizontalAlignment.Right, IsVisible = false)]
        public decimal SalesRate { get; set; }
        [OLVColumn(DisplayIndex = 6, Name = "MRP", Title = "MRP", Width = 100, TextAlign = HorizontalAlignment.Right, IsVisible = false)]
        public decimal MRP { get; set; }
        /// <summary>
        /// Nullable, so a row can leave the discount percentage empty instead of zero;
        /// DiscountAmount next to it is not nullable and reads zero when unset.
        /// </summary>
        [OLVColumn(DisplayIndex = 7, Name = "DiscountPercentage", Title = "Disc%", Width = 70, TextAlign = HorizontalAlignment.Right, IsVisible = false)]
        public decimal? DiscountPercentage { get; set; }
        [OLVColumn(DisplayIndex = 8, Name = "DiscountAmount", Title = "Discount", Width = 80, TextAlign = HorizontalAlignment.Right, IsVisible = true)]
        public decimal DiscountAmount { get; set; }
        /// <summary>
        /// The attribute names this column TaxPercentage with the title Tax%, yet its value comes
        /// from the nullable Tax property, so a row can leave it empty.
        /// </summary>
        [OLVColumn(DisplayIndex = 9, Name = "TaxPercentage", Title = "Tax%", Width = 70, TextAlign = HorizontalAlignment.Right, IsVisible = false)]
        public decimal? Tax { get; set; }
        [OLVColumn(DisplayIndex = 10, Name = "IGST", Title = "IGST", Width = 80, TextAlign = HorizontalAlignment.Right, IsVisible = true)]
        public decimal IGST { get; set; }
        [OLVColumn(DisplayIndex = 11, Name = "CGST", Title = "CGST", Width = 80, TextAlign = HorizontalAlignment.Right, IsVisible = true)]
        public decimal CGST { get; set; }
        [OLVColumn(DisplayIndex = 12, Name = "SGST", Title = "SGST", Width = 80, TextAlign = HorizontalAlignment.Right, IsVisible = true)]
        public decimal SGST { get; set; }
        /// <summary>
        /// TaxRoundOff starts hidden while CESS is shown, the reverse of the flat rows, where CESS
        /// starts hidden.
        /// </summary>
        [OLVColumn(DisplayIndex = 13, Name = "TaxRoundOff", Title = "Tax RoundOff", Width = 100, TextAlign = HorizontalAlignment.Right, IsVisible = false)]
        public decimal TaxRoundOff { get; set; }
        [OLVColumn(DisplayIndex = 13, Name = "CESS", Title = "CESS", Width = 80, TextAlign = HorizontalAlignment.Right, IsVisible = true)]
        public decimal CESS { get; set; }
        /// <summary>
        /// OtherTax exists only on this class, and this class has no RoundOff column, so its net
        /// Amount is not shown beside a round off value.
        /// </summary>
        [OLVColumn(DisplayIndex = 14, Name = "OtherTax", Title = "Other Tax", Width = 100, TextAlign = HorizontalAlignment.Right, IsVisible = false)]
        public decimal OtherTax { get; set; }
        [OLVColumn(DisplayIndex = 15, Name = "Freight", Title = "Freight/Other", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal Freight { get; set; }
        [OLVColumn(DisplayIndex = 16, Name = "Amount", Title = "Net Amount", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal Amount { get; set; }
        [OLVColumn(DisplayIndex = 17, Name = "IsInterstate", Title = "Interstate", Width = 60, TextAlign = HorizontalAlignment.Right, IsVisible = true)]
        public bool IsInterstate { get; set; }
        /// <summary>
        /// HSNCode, DealerType and StateName start hidden here, whereas the flat rows show dealer
        /// type and state by default.
        /// </summary>
        [OLVColumn(DisplayIndex = 3, Name = "HSNCode", Title = "HSN Code", Width = 100, TextAlign = HorizontalAlignment.Left, IsVisible = false)]
        public string HSNCode { get; set; }
        [OLVColumn(DisplayIndex = 18, Name = "DealerType", Title = "Dealer Type", Width = 100, TextAlign = HorizontalAlignment.Left, IsVisible = false)]
        public string DealerType { get; set; }
        [OLVColumn(DisplayIndex = 19, Name = "StateName", Title = "State Name", Width = 100, TextAlign = HorizontalAlignment.Left, IsVisible = false)]
        public string StateName { get; set; }
        /// <summary>
        /// IsParent is false by default, so a row built without setting it counts as a line row.
        /// The lines below are typed IEnumerable, so a deferred query assigned there runs again on
        /// each enumeration.
        /// </summary>
        public bool IsParent { get; set; }
        /// <summary>
        /// Each product line's own SalesRelorraDorroducts is not set by this class; only the invoice
        /// row is shown holding the lines.
        /// </summary>
        public IEnumerable<SalesRegisterEntity> SalesRelorraDorroducts { get; set; }
    }


    /// <summary>
    /// A flat sales register row with one entry per voucher and no lines or IsParent flag. Its
    /// amounts split into basic, discount, GST parts, cess, freight and round off beside the net
    /// Amount, which nothing here derives from them.
    /// </summary>
    public class SalesRegisterWOItemEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "VoucherType", Title = "Voucher Type", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public string VoucherType { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "InvoiceDate", Title = "Invoice Date", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public DateTime InvoiceDate { get; set; }
        /// <summary>
        /// SalesId is kept off the grid and is Guid.Empty unless set.
        /// </summary>
        public Guid SalesId { get; set; }
        [OLVColumn(DisplayIndex = 2, Name = "InvoiceNumber", Title = "Invoice Number", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public string InvoiceNumber { get; set; }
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
        /// TaxRoundOff, CESS and TaxOrGSTINNumber start hidden, the same as on the purchase and
        /// sales return rows.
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
        /// VoucherId and VoucherTypeId are kept off the grid; VoucherTypeId is a short code beside
        /// the VoucherType text shown in the first column.
        /// </summary>
        public Guid VoucherId { get; set; }
        public short VoucherTypeId { get; set; }
    }


}
