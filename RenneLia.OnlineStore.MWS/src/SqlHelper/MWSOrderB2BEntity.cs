/*
 * Describes one row of a comma-separated business-to-business order report for the FileHelpers
 * engine. The engine reads each line into an instance by assigning columns, left to right, to the
 * properties in the order they are declared below. The class holds no parsing logic of its own.
 * The class attributes choose the delimiter and which lines are skipped, and each property's
 * attribute tells the engine how that value is quoted. Every property is a string, so dates,
 * quantities, rates and amounts arrive as written in the file, and any conversion is left to the
 * code that consumes the records.
 */
using FileHelpers;
namespace RenneLia.OnlineStore.MWS.SqlHelper
{
    /// <summary>
    /// Commas separate the columns. The first line of the file is always skipped as a header, by
    /// count and without checking its content, so a file with no header loses its first data row.
    /// Blank lines produce no record, so a trailing newline at the end of a report adds no empty
    /// entry.
    /// </summary>
    [DelimitedRecord(",")]
    [IgnoreEmptyLines()]
    [IgnoreFirst(1)]
    public class MWSOrderB2BEntity
    {

        #region  Public Properties

        /// <summary>
        /// Position, not the property name, decides which column lands here. This is column 1 of
        /// 83. Inserting, removing or reordering any property below shifts every later column onto
        /// the wrong property.
        /// </summary>
        [FieldQuoted('"')]
        public string Seller_Gstin { get; set; }

        [FieldQuoted('"')]
        public string Invoice_Number { get; set; }

        /// <summary>
        /// Kept as raw text, so no date format or culture is applied while reading, and an unusual
        /// or empty value cannot fail a conversion at this stage.
        /// </summary>
        [FieldQuoted('"')]
        public string Invoice_Date { get; set; }

        [FieldQuoted('"')]
        public string Transaction_Type { get; set; }

        [FieldQuoted('"')]
        public string Order_Id { get; set; }

        [FieldQuoted('"')]
        public string Shipment_Id { get; set; }

        [FieldQuoted('"')]
        public string Shipment_Date { get; set; }

        [FieldQuoted('"')]
        public string Order_Date { get; set; }

        [FieldQuoted('"')]
        public string Shipment_Item_Id { get; set; }

        /// <summary>
        /// Text like every other column, so a value such as "2" must be parsed by the caller before
        /// it is used in any arithmetic.
        /// </summary>
        [FieldQuoted('"')]
        public string Quantity { get; set; }

        /// <summary>
        /// Free-text columns like this are where the quoting matters most: a comma inside a quoted
        /// value stays part of the field instead of starting a new column.
        /// </summary>
        [FieldQuoted('"')]
        public string Item_Description { get; set; }

        [FieldQuoted('"')]
        public string Asin { get; set; }

        [FieldQuoted('"')]
        public string Hsn_sac { get; set; }

        [FieldQuoted('"')]
        public string Sku { get; set; }

        [FieldQuoted('"')]
        public string Product_Tax_Code { get; set; }

        [FieldQuoted('"')]
        public string Bill_From_City { get; set; }

        [FieldQuoted('"')]
        public string Bill_From_State { get; set; }

        [FieldQuoted('"')]
        public string Bill_From_Country { get; set; }

        [FieldQuoted('"')]
        public string Bill_From_Postal_Code { get; set; }

        [FieldQuoted('"')]
        public string Ship_From_City { get; set; }

        [FieldQuoted('"')]
        public string Ship_From_State { get; set; }

        [FieldQuoted('"')]
        public string Ship_From_Country { get; set; }

        [FieldQuoted('"')]
        public string Ship_From_Postal_Code { get; set; }

        [FieldQuoted('"')]
        public string Ship_To_City { get; set; }

        [FieldQuoted('"')]
        public string Ship_To_State { get; set; }

        [FieldQuoted('"')]
        public string Ship_To_Country { get; set; }
        [FieldQuoted('"')]
        public string Ship_To_Postal_Code { get; set; }


        /// <summary>
        /// Amount columns start here. Being strings, totals such as Invoice_Amount are not compared
        /// with the component amounts that follow, and nothing in this class checks that they add
        /// up.
        /// </summary>
        [FieldQuoted('"')]
        public string Invoice_Amount { get; set; }

        [FieldQuoted('"')]
        public string Tax_Exclusive_Gross { get; set; }

        [FieldQuoted('"')]
        public string Total_Tax_Amount { get; set; }

        /// <summary>
        /// Rates and the matching tax amounts further down are independent columns. No amount is
        /// computed from a rate here.
        /// </summary>
        [FieldQuoted('"')]
        public string Cgst_Rate { get; set; }

        [FieldQuoted('"')]
        public string Sgst_Rate { get; set; }

        [FieldQuoted('"')]
        public string Utgst_Rate { get; set; }

        [FieldQuoted('"')]
        public string Igst_Rate { get; set; }

        [FieldQuoted('"')]
        public string Compensatory_Cess_Rate { get; set; }

        [FieldQuoted('"')]
        public string Principal_Amount { get; set; }

        [FieldQuoted('"')]
        public string Principal_Amount_Basis { get; set; }

        /// <summary>
        /// Taxes run Cgst, Sgst, Utgst, Igst in this layout. The B2C record declares Igst_Tax
        /// before Utgst_Tax, so reading one report with the other class would put those two values
        /// on each other's properties.
        /// </summary>
        [FieldQuoted('"')]
        public string Cgst_Tax { get; set; }

        [FieldQuoted('"')]
        public string Sgst_Tax { get; set; }

        [FieldQuoted('"')]
        public string Utgst_Tax { get; set; }

        [FieldQuoted('"')]
        public string Igst_Tax { get; set; }


        [FieldQuoted('"')]
        public string Compensatory_Cess_Tax { get; set; }

        [FieldQuoted('"')]
        public string Shipping_Amount { get; set; }

        [FieldQuoted('"')]
        public string Shipping_Amount_Basis { get; set; }

        [FieldQuoted('"')]
        public string Shipping_Cgst_Tax { get; set; }

        [FieldQuoted('"')]
        public string Shipping_Sgst_Tax { get; set; }

        [FieldQuoted('"')]
        public string Shipping_Utgst_Tax { get; set; }

        [FieldQuoted('"')]
        public string Shipping_Igst_Tax { get; set; }

        [FieldQuoted('"')]
        public string Shipping_Cess_Tax { get; set; }

        [FieldQuoted('"')]
        public string Gift_Wrap_Amount { get; set; }

        [FieldQuoted('"')]
        public string Gift_Wrap_Amount_Basis { get; set; }

        [FieldQuoted('"')]
        public string Gift_Wrap_Cgst_Tax { get; set; }

        [FieldQuoted('"')]
        public string Gift_Wrap_Sgst_Tax { get; set; }

        [FieldQuoted('"')]
        public string Gift_Wrap_Utgst_Tax { get; set; }


        [FieldQuoted('"')]
        public string Gift_Wrap_Igst_Tax { get; set; }

        [FieldQuoted('"')]
        public string Gift_Wrap_Compensatory_Cess_Tax { get; set; }

        /// <summary>
        /// Each promo group is a discount, its basis and its tax, repeated for item, shipping and
        /// gift wrap, in that order.
        /// </summary>
        [FieldQuoted('"')]
        public string Item_Promo_Discount { get; set; }

        [FieldQuoted('"')]
        public string Item_Promo_Discount_Basis { get; set; }

        [FieldQuoted('"')]
        public string Item_Promo_Tax { get; set; }

        [FieldQuoted('"')]
        public string Shipping_Promo_Discount { get; set; }

        [FieldQuoted('"')]
        public string Shipping_Promo_Discount_Basis { get; set; }

        [FieldQuoted('"')]
        public string Shipping_Promo_Tax { get; set; }

        [FieldQuoted('"')]
        public string Gift_Wrap_Promo_Discount { get; set; }

        [FieldQuoted('"')]
        public string Gift_Wrap_Promo_Discount_Basis { get; set; }

        [FieldQuoted('"')]
        public string Gift_Wrap_Promo_Tax { get; set; }

        /// <summary>
        /// The collected-tax columns come as rate/amount pairs for Cgst, Sgst, Utgst and Igst,
        /// eight columns ending at Tcs_Igst_Amount.
        /// </summary>
        [FieldQuoted('"')]
        public string Tcs_Cgst_Rate { get; set; }

        [FieldQuoted('"')]
        public string Tcs_Cgst_Amount { get; set; }

        [FieldQuoted('"')]
        public string Tcs_Sgst_Rate { get; set; }

        [FieldQuoted('"')]
        public string Tcs_Sgst_Amount { get; set; }

        [FieldQuoted('"')]
        public string Tcs_Utgst_Rate { get; set; }

        [FieldQuoted('"')]
        public string Tcs_Utgst_Amount { get; set; }

        [FieldQuoted('"')]
        public string Tcs_Igst_Rate { get; set; }

        [FieldQuoted('"')]
        public string Tcs_Igst_Amount { get; set; }



        [FieldQuoted('"')]
        public string Warehouse_Id { get; set; }

        [FieldQuoted('"')]
        public string Fulfillment_Channel { get; set; }

        [FieldQuoted('"')]
        public string Payment_Method_Code { get; set; }


        /// <summary>
        /// From here on, the bill-to, GST id and buyer columns exist only in this B2B layout. The
        /// B2C record ends with credit-note columns instead.
        /// </summary>
        [FieldQuoted('"')]
        public string Bill_To_City { get; set; }

        [FieldQuoted('"')]
        public string Bill_To_State { get; set; }

        [FieldQuoted('"')]
        public string Bill_To_Country { get; set; }

        [FieldQuoted('"')]
        public string Bill_To_Postalcode { get; set; }

        [FieldQuoted('"')]
        public string Customer_Bill_To_Gstid { get; set; }


        [FieldQuoted('"')]
        public string Customer_Ship_To_Gstid { get; set; }

        /// <summary>
        /// Final column, the 83rd. Each line is expected to supply one value per declared property.
        /// </summary>
        [FieldQuoted('"')]
        public string Buyer_Name { get; set; }

        #endregion

    }
}
