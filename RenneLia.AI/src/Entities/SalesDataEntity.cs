/*
 * Defines comma-delimited record classes that FileHelpers reads or writes for sales data, plus a
 * SalesDataEntity container that holds one list of each record type. Each record class maps its
 * properties to columns in declaration order. FieldConverter fixes how each text value is parsed
 * and formatted: dates use yyyy-MM-dd and decimals use a dot separator. FieldCaption names the
 * column in a header row. Reordering, adding or removing properties therefore changes the file
 * layout that any reader or writer of these files expects.
 */
using FileHelpers;
using System;
using System.Collections.Generic;

namespace RenneLia.AI.Entities
{
    /// <summary>
    /// Every list is created in the constructor and has a private setter, so none starts out null
    /// and callers fill the existing lists rather than replace them.
    /// </summary>
    public class SalesDataEntity
    {
        public List<CustomerMasterDataEntity> CustomerMasterData { get; private set; }
        public List<SalesDailyDataEntity> SalesDailyData { get; private set; }
        public List<SalesBuyerDataEntity> SalesBuyerData { get; private set; }
        public List<SalesProductDataEntity> SalesProductData { get; private set; }
        public List<SalesDailyCountDataEntity> SalesCountData { get; private set; }
        public List<SalesUserItemCountEntity> SalesCustomerProductData { get; private set; }

        public List<SalesItemDetail> SalesDetail { get; private set; }
        public List<SalesMonthlyProductSales> SalesMonthlyProductData { get; private set; }


        public SalesDataEntity()
        {
            this.SalesDailyData = new List<SalesDailyDataEntity>();
            this.SalesBuyerData = new List<SalesBuyerDataEntity>();
            this.SalesProductData = new List<SalesProductDataEntity>();
            this.SalesCountData = new List<SalesDailyCountDataEntity>();
            this.SalesCustomerProductData = new List<SalesUserItemCountEntity>();
            this.SalesDetail = new List<SalesItemDetail>();
            this.SalesMonthlyProductData = new List<SalesMonthlyProductSales>();
            this.CustomerMasterData=new List<CustomerMasterDataEntity>();
        }
    }

    [DelimitedRecord(",")]
    public class CustomerMasterDataEntity
    {
        /// <summary>
        /// Without a converter the name is taken as raw text, so a name that contains a comma would
        /// split into an extra column.
        /// </summary>
        [FieldCaption("CustomerName")]
        public string CustomerName { get; set; }

        [FieldConverter(ConverterKind.Guid)]
        [FieldCaption("CustomerId")]
        public Guid CustomerId { get; set; }
        
    }

    [DelimitedRecord(",")]
    public class SalesDailyDataEntity
    {
        [FieldConverter(ConverterKind.Date, "yyyy-MM-dd")]
        [FieldCaption("Dated")]
        public DateTime Dated { get; set; }

        /// <summary>
        /// The dot argument, not the machine culture, marks the decimal point, so text such as
        /// 1234.50 reads as 1234.50 on any locale.
        /// </summary>
        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("TotalSalesValue")]
        public decimal TotalSalesValue { get; set; }
    }

    [DelimitedRecord(",")]
    public class SalesBuyerDataEntity
    {
        [FieldConverter(ConverterKind.Date, "yyyy-MM-dd")]
        [FieldCaption("Dated")]
        public DateTime Dated { get; set; }

        /// <summary>
        /// The header caption is Buyer while the property is BuyerName; a header row shows the
        /// caption, not the property name.
        /// </summary>
        [FieldCaption("Buyer")]
        public string BuyerName { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("TotalSalesValue")]
        public decimal TotalSalesValue { get; set; }
    }

    [DelimitedRecord(",")]
    public class SalesProductDataEntity
    {
        [FieldConverter(ConverterKind.Date, "yyyy-MM-dd")]
        [FieldCaption("Dated")]
        public DateTime Dated { get; set; }

        /// <summary>
        /// The header text is Product, not the property name ProductName.
        /// </summary>
        [FieldCaption("Product")]
        public string ProductName { get; set; }

        [FieldConverter(ConverterKind.Guid)]
        [FieldCaption("ProductId")]
        public Guid ProductId { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("AvgSalesPrice")]
        public decimal AvgSalesPrice { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("TotalSoldQuantity")]
        public decimal TotalSoldQuantity { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("TotalSalesValue")]
        public decimal TotalSalesValue { get; set; }

        /// <summary>
        /// Count is a decimal, so a value such as 3.5 in the file parses without error.
        /// </summary>
        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("Count")]
        public decimal Count { get; set; }


    }

    [DelimitedRecord(",")]
    public class SalesDailyCountDataEntity
    {
        [FieldConverter(ConverterKind.Date, "yyyy-MM-dd")]
        [FieldCaption("Dated")]
        public DateTime Dated { get; set; }

        /// <summary>
        /// The header caption is SalesCount while the property is TotalSalesCount.
        /// </summary>
        [FieldConverter(ConverterKind.Int32, ".")]
        [FieldCaption("SalesCount")]
        public int TotalSalesCount { get; set; }
    }

    /// <summary>
    /// One row per customer and product pair. Both ids go through the Guid converter, so text that
    /// is not a valid Guid fails the record.
    /// </summary>
    [DelimitedRecord(",")]
    public class SalesUserItemCountEntity
    {
        [FieldConverter(ConverterKind.Guid)]
        [FieldCaption("CustomerId")]
        public Guid CustomerId { get; set; }

        [FieldConverter(ConverterKind.Guid)]
        [FieldCaption("ProductId")]
        public Guid ProductId { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("TimesSold")]
        public decimal TimesSold { get; set; }
    }
    
    /// <summary>
    /// One line item per row, in eleven columns: date, invoice number, customer, state, product id
    /// and name, then quantity, price, discount, tax and line amount.
    /// </summary>
    [DelimitedRecord(",")]
    public class SalesItemDetail
    {
        /// <summary>
        /// The property is InvoiceDate but the caption is Dated, which matches the date column of
        /// the other records.
        /// </summary>
        [FieldConverter(ConverterKind.Date, "yyyy-MM-dd")]
        [FieldCaption("Dated")]
        public DateTime InvoiceDate { get; set; }

        [FieldCaption("InvoiceNumber")]
        public string InvoiceNumber { get; set; }

        [FieldConverter(ConverterKind.Guid)]
        [FieldCaption("CustomerId")]
        public Guid CustomerId { get; set; }

        [FieldCaption("StateName")]
        public string StateName { get; set; }

        [FieldConverter(ConverterKind.Guid)]
        [FieldCaption("ProductId")]
        public Guid ProductId { get; set; }

        [FieldCaption("ProductName")]
        public string ProductName { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("Quantity")]
        public decimal Quantity { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("Price")]
        public decimal Price { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("Discount")]
        public decimal Discount { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("Tax")]
        public decimal Tax { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("LineItemAmount")]
        public decimal LineItemAmount { get; set; }
    }

    /// <summary>
    /// One row per product, year and month, with Year and Month kept as separate integers. Next is
    /// declared first, ahead of ProductId, so it is the first column in every row.
    /// </summary>
    [DelimitedRecord(",")]
    public class SalesMonthlyProductSales
    {

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("Next")]
        public decimal Next { get; set; }

        [FieldConverter(ConverterKind.Guid)]
        [FieldCaption("ProductId")]
        public Guid ProductId { get; set; }

        [FieldConverter(ConverterKind.Int32)]
        [FieldCaption("Year")]
        public int Year { get; set; }

        [FieldConverter(ConverterKind.Int32)]
        [FieldCaption("Month")]
        public int Month { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("Units")]
        public decimal Units { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("Avg")]
        public decimal Avg { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("Count")]
        public decimal Count { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("Max")]
        public decimal Max { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("Min")]
        public decimal Min { get; set; }

        [FieldConverter(ConverterKind.Decimal, ".")]
        [FieldCaption("Prev")]
        public decimal Prev { get; set; }
    }
}
