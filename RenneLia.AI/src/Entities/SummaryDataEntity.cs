/*
 * Defines three more comma-delimited FileHelpers record types: a product master row, a product
 * ledger row, and a daily row of sales, purchase, payment and receipt totals. As with the sales
 * records, column order follows property order, dates use yyyy-MM-dd, decimals use a dot
 * separator, and FieldCaption supplies the header names.
 */
using FileHelpers;
using System;

namespace RenneLia.AI.Entities
{
    /// <summary>
    /// Product and group ids must be valid Guid text, because both use the Guid converter.
    /// </summary>
    [DelimitedRecord(",")]
    public class ProductMaster
    {
        [FieldConverter(ConverterKind.Guid)]
        [FieldCaption("ProductId")]
        public Guid ProductId { get; set; }

        [FieldConverter(ConverterKind.Guid)]
        [FieldCaption("GroupId")]
        public Guid GroupId { get; set; }

        [FieldCaption("ProductName")]
        public string ProductName { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("PurRate")]
        public decimal PurRate { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("SalesRate")]
        public decimal SalesRate { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("MRP")]
        public decimal MRP { get; set; }
    }

    /// <summary>
    /// One ledger movement per row, with inward and outward quantities, rates, the Btch rates, tax
    /// and amount.
    /// </summary>
    [DelimitedRecord(",")]
    public class ProductLedgerEntity
    {
        /// <summary>
        /// Unlike ProductMaster, ProductId here is plain text with no Guid converter, so any text
        /// is accepted, and comparing it with ProductMaster.ProductId needs a conversion between
        /// string and Guid.
        /// </summary>
        [FieldCaption("ProductId")]
        public string ProductId { get; set; }

        [FieldCaption("ProductName")]
        public string ProductName { get; set; }

        [FieldCaption("GroupName")]
        public string GroupName { get; set; }

        [FieldCaption("VoucherType")]
        public string VoucherType { get; set; }

        [FieldCaption("RefNumber")]
        public string RefNumber { get; set; }

        /// <summary>
        /// RefDated must be in yyyy-MM-dd form or the record fails to parse, and since it is a
        /// non-nullable DateTime the cell cannot be left empty.
        /// </summary>
        [FieldConverter(ConverterKind.Date, "yyyy-MM-dd")]
        [FieldCaption("RefDated")]
        public DateTime RefDated { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("InwardQuantity")]
        public decimal InwardQuantity { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("OutwardQuantity")]
        public decimal OutwardQuantity { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("PurchaseRate")]
        public decimal PurchaseRate { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("SalesRate")]
        public decimal SalesRate { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("MRP")]
        public decimal MRP { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("BtchPurchaseRate")]
        public decimal BtchPurchaseRate { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("BtchSalesRate")]
        public decimal BtchSalesRate { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("BtchMRP")]
        public decimal BtchMRP { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("Tax")]
        public decimal Tax { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("Amount")]
        public decimal Amount { get; set; }
    }

    /// <summary>
    /// The first two columns match the layout of SalesDailyDataEntity, Dated then TotalSalesValue,
    /// and three more totals follow.
    /// </summary>
    [DelimitedRecord(",")]
    public class SummaryDataEntity
    {
        [FieldConverter(ConverterKind.Date, "yyyy-MM-dd")]
        [FieldCaption("Dated")]
        public DateTime Dated { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("TotalSalesValue")]
        public decimal TotalSalesValue { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("TotalPurchaseValue")]
        public decimal TotalPurchaseValue { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("TotalPayments")]
        public decimal TotalPayments { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("TotalReceipts")]
        public decimal TotalReceipts { get; set; }
    }
}
