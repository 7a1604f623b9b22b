/*
 * One line of a purchase register. The type nests: a row flagged IsParent can hold child rows of
 * the same type in PurchaseRelorraDorroducts. The columns shown at first are voucher type, invoice
 * date and number, name, quantity, discount, IGST, CGST, SGST, cess, freight, net amount and the
 * interstate flag. Purchase rate, MRP, the discount and tax percentages, tax round-off, other tax,
 * HSN code, dealer type and state exist but start hidden. The identifiers and the parent flag have
 * no column.
 */
using BrightIdeasSoftware;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.RegisterEntity
{
    public class PurchaseRegisterEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "VoucherType", Title = "Voucher Type", Width = 110, TextAlign = HorizontalAlignment.Left)]
        public string VoucherType { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "InvoiceDate", Title = "Invoice Date", Width = 110, TextAlign = HorizontalAlignment.Left)]
        public DateTime InvoiceDate { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "InvoiceNumber", Title = "Invoice Number", Width = 110, TextAlign = HorizontalAlignment.Left)]
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// One property serves for either a product name or an account name, shown under the single
        /// title Name.
        /// </summary>
        [OLVColumn(DisplayIndex = 3, Name = "ProductOrAccountName", Title = "Name", Width = 250, TextAlign = HorizontalAlignment.Left)]
        public string ProductOrAccountName { get; set; }

        /// <summary>
        /// IsVisible = true restates the attribute's default. Only the columns marked false start
        /// hidden.
        /// </summary>
        [OLVColumn(DisplayIndex = 4, Name = "Quantity", Title = "Quantity", Width = 80, TextAlign = HorizontalAlignment.Right, IsVisible = true)]
        public Decimal Quantity { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "PurchaseRate", Title = "Pur Rate", Width = 100, TextAlign = HorizontalAlignment.Right, IsVisible = false)]
        public Decimal PurchaseRate { get; set; }

        [OLVColumn(DisplayIndex = 6, Name = "MRP", Title = "MRP", Width = 100, TextAlign = HorizontalAlignment.Right, IsVisible = false)]
        public decimal MRP { get; set; }

        /// <summary>
        /// This percentage is nullable so a line can carry no rate, while DiscountAmount is a plain
        /// decimal that defaults to zero.
        /// </summary>
        [OLVColumn(DisplayIndex = 7, Name = "DiscountPercentage", Title = "Disc%", Width = 70, TextAlign = HorizontalAlignment.Right, IsVisible = false)]
        public decimal? DiscountPercentage { get; set; }

        [OLVColumn(DisplayIndex = 8, Name = "DiscountAmount", Title = "Discount", Width = 80, TextAlign = HorizontalAlignment.Right, IsVisible = true)]
        public decimal DiscountAmount { get; set; }

        /// <summary>
        /// The property is named Tax, but the column is named TaxPercentage and titled Tax%. Like
        /// DiscountPercentage, it is nullable.
        /// </summary>
        [OLVColumn(DisplayIndex = 9, Name = "TaxPercentage", Title = "Tax%", Width = 70, TextAlign = HorizontalAlignment.Right, IsVisible = false)]
        public Decimal? Tax { get; set; }

        /// <summary>
        /// Under GST an interstate supply carries IGST and an intrastate one carries CGST and SGST.
        /// This type holds all three amounts and does not tie them to IsInterstate.
        /// </summary>
        [OLVColumn(DisplayIndex = 10, Name = "IGST", Title = "IGST", Width = 80, TextAlign = HorizontalAlignment.Right, IsVisible = true)]
        public Decimal IGST { get; set; }

        [OLVColumn(DisplayIndex = 11, Name = "CGST", Title = "CGST", Width = 80, TextAlign = HorizontalAlignment.Right, IsVisible = true)]
        public Decimal CGST { get; set; }

        [OLVColumn(DisplayIndex = 12, Name = "SGST", Title = "SGST", Width = 80, TextAlign = HorizontalAlignment.Right, IsVisible = true)]
        public Decimal SGST { get; set; }

        [OLVColumn(DisplayIndex = 13, Name = "TaxRoundOff", Title = "Tax RoundOff", Width = 80, TextAlign = HorizontalAlignment.Right, IsVisible = false)]
        public Decimal TaxRoundOff { get; set; }

        [OLVColumn(DisplayIndex = 13, Name = "CESS", Title = "CESS", Width = 80, TextAlign = HorizontalAlignment.Right, IsVisible = true)]
        public decimal CESS { get; set; }

        [OLVColumn(DisplayIndex = 14, Name = "OtherTax", Title = "Other Tax", Width = 100, TextAlign = HorizontalAlignment.Right, IsVisible = false)]
        public Decimal OtherTax { get; set; }

        [OLVColumn(DisplayIndex = 15, Name = "Freight", Title = "Freight/Others", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public Decimal Freight { get; set; }

        /// <summary>
        /// The column is named Amount but titled Net Amount.
        /// </summary>
        [OLVColumn(DisplayIndex = 16, Name = "Amount", Title = "Net Amount", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public Decimal Amount { get; set; }

        [OLVColumn(DisplayIndex = 17, Name = "IsInterstate", Title = "Interstate", Width = 60, TextAlign = HorizontalAlignment.Right, IsVisible = true)]
        public Boolean IsInterstate { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "HSNCode", Title = "HSN Code", Width = 100, TextAlign = HorizontalAlignment.Left, IsVisible = false)]
        public string HSNCode { get; set; }

        [OLVColumn(DisplayIndex = 18, Name = "DealerType", Title = "Dealer Type", Width = 100, TextAlign = HorizontalAlignment.Left, IsVisible = false)]
        public string DealerType { get; set; }

        [OLVColumn(DisplayIndex = 19, Name = "StateName", Title = "State Name", Width = 100, TextAlign = HorizontalAlignment.Left, IsVisible = false)]
        public string StateName { get; set; }

        /// <summary>
        /// These identifiers have no column. VoucheTypeId is spelt that way, so anything that
        /// refers to it by name must match that spelling.
        /// </summary>
        public Guid PurchaseId { get; set; }
        public Guid VoucherId { get; set; }
        public short VoucheTypeId { get; set; }

        /// <summary>
        /// This flag marks the row as a parent, the kind that holds child lines in the collection
        /// below. It has no column.
        /// </summary>
        public bool IsParent { get; set; }

        /// <summary>
        /// Child rows of this same type, with no column. Left unassigned it is null, so readers
        /// must check for null before enumerating it.
        /// </summary>
        public IEnumerable<PurchaseRegisterEntity> PurchaseRelorraDorroducts { get; set; }
    }
}
