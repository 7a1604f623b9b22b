/*
 * Describes one row of a comma-separated business-to-consumer order report for the FileHelpers
 * engine. As with the B2B record, columns map to properties purely by declaration order, and every
 * value is kept as an unconverted string. Its first 76 columns follow the B2B layout with two
 * exceptions: Igst_Tax comes before Utgst_Tax, and the shipping cess column carries a different
 * name. It ends with two credit-note columns, giving 78 in all, instead of the B2B record's
 * bill-to and buyer columns.
 */
using FileHelpers;
namespace RenneLia.OnlineStore.MWS.SqlHelper
{
    /// <summary>
    /// The same reading rules apply as for the B2B record. One header line is dropped by count, so
    /// a headerless file loses its first order row, and blank lines yield no record.
    /// </summary>
    [DelimitedRecord(",")]
    [IgnoreEmptyLines()]
    [IgnoreFirst(1)]
    public class MWSOrderB2CEntity
    {

        #region  Public Properties

        /// <summary>
        /// Column 1 of 78. Adding, removing or reordering a property moves every later column onto
        /// a different property.
        /// </summary>
        [FieldQuoted('"')]
        public string Seller_Gstin { get; set; }

        [FieldQuoted('"')]
        public string Invoice_Number { get; set; }

        [FieldQuoted('"')]
        public string Invoice_Date { get; set; }

        [FieldQuoted('"')]
        public string Transaction_Type { get; set; }

        [FieldQuoted('"')]
        public string Order_Id { get; set; }

        [FieldQuoted('"')]
        public string Shipment_Id { get; set; }

        /// <summary>
        /// Dates stay as text in whatever format the report uses. The caller parses them, so a
        /// malformed date is not rejected while reading.
        /// </summary>
        [FieldQuoted('"')]
        public string Shipment_Date { get; set; }

        [FieldQuoted('"')]
        public string Order_Date { get; set; }

        [FieldQuoted('"')]
        public string Shipment_Item_Id { get; set; }

        /// <summary>
        /// A string, so a quantity like "3" has to be parsed before it can be summed or compared
        /// numerically.
        /// </summary>
        [FieldQuoted('"')]
        public string Quantity { get; set; }

        /// <summary>
        /// The quoting on this column keeps commas inside a description from splitting it into
        /// extra columns, which would shift every following value.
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
        /// Amounts are unparsed strings. Invoice_Amount is not checked against Tax_Exclusive_Gross
        /// plus Total_Tax_Amount here.
        /// </summary>
        [FieldQuoted('"')]
        public string Invoice_Amount { get; set; }

        [FieldQuoted('"')]
        public string Tax_Exclusive_Gross { get; set; }

        [FieldQuoted('"')]
        public string Total_Tax_Amount { get; set; }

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

        [FieldQuoted('"')]
        public string Cgst_Tax { get; set; }

        [FieldQuoted('"')]
        public string Sgst_Tax { get; set; }

        /// <summary>
        /// Declared before Utgst_Tax, the reverse of the B2B record. Which value each name receives
        /// depends on the class used to read the file.
        /// </summary>
        [FieldQuoted('"')]
        public string Igst_Tax { get; set; }

        [FieldQuoted('"')]
        public string Utgst_Tax { get; set; }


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

        /// <summary>
        /// Same position as Shipping_Cess_Tax in the B2B record (column 49) but a different name.
        /// Code that copies between the two classes by property name will not pair these.
        /// </summary>
        [FieldQuoted('"')]
        public string Shipping_Cess_Tax_Amount { get; set; }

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
        /// Promo columns repeat a discount, basis and tax triple for item, shipping and gift wrap,
        /// nine columns in that order.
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
        /// Collected-tax rate/amount pairs for Cgst, Sgst, Utgst and Igst, eight columns.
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



        /// <summary>
        /// Warehouse, channel and payment method are columns 74 to 76, the last ones shared
        /// position for position with the B2B layout.
        /// </summary>
        [FieldQuoted('"')]
        public string Warehouse_Id { get; set; }

        [FieldQuoted('"')]
        public string Fulfillment_Channel { get; set; }

        [FieldQuoted('"')]
        public string Payment_Method_Code { get; set; }


        /// <summary>
        /// Credit-note columns take the place of the B2B bill-to and buyer columns.
        /// </summary>
        [FieldQuoted('"')]
        public string Credit_Note_No { get; set; }

        /// <summary>
        /// Final column, the 78th. Each line is expected to supply one value per declared property.
        /// </summary>
        [FieldQuoted('"')]
        public string Credit_Note_Date { get; set; }

        #endregion

    }
}
