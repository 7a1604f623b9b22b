/*
 * Declares the JSON body of an e-way bill request as two classes that Newtonsoft.Json turns into
 * text. One is a header object with document, supplier, recipient, value totals and transport
 * fields; the other is the item type listed under itemList. Every property has a JsonProperty
 * attribute, so the JSON field names come from those strings. Renaming a C# property changes
 * nothing in the output, while editing an attribute string changes the request.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace RenneLia.BAL.GSTAPI.Integration
{
    /// <summary>
    /// The body of a stand-alone e-way bill request; it is sent as serialized, so the property
    /// names are the request's field names.
    /// </summary>
    public class APIEwayBillJSONEntity
    {
        /// <summary>
        /// All properties are public and settable, with no defaults or checks. An unset property is
        /// serialised with its type's default: null for strings and 0 for numbers.
        /// </summary>
        [JsonProperty("supplyType")]
        public string SupplyType { get; set; }
        [JsonProperty("subSupplyType")]
        public string SubSupplyType { get; set; }
        [JsonProperty("docType")]
        public string DocType { get; set; }
        [JsonProperty("docNo")]
        public string DocNo { get; set; }
        [JsonProperty("docDate")]
        public string DocDate { get; set; }
        [JsonProperty("fromGstin")]
        public string FromGstin { get; set; }
        [JsonProperty("fromTrdName")]
        public string FromTrdName { get; set; }
        [JsonProperty("fromAddr1")]
        public string FromAddr1 { get; set; }
        [JsonProperty("fromAddr2")]
        public string FromAddr2 { get; set; }
        [JsonProperty("fromPlace")]
        public string FromPlace { get; set; }
        /// <summary>
        /// Pincodes and state codes are ints, so they are written as JSON numbers without quotes,
        /// and a code is held only as its numeric value.
        /// </summary>
        [JsonProperty("fromPincode")]
        public int FromPincode { get; set; }
        [JsonProperty("fromStateCode")]
        public int FromStateCode { get; set; }
        [JsonProperty("toGstin")]
        public string ToGstin { get; set; }
        [JsonProperty("toTrdName")]
        public string ToTrdName { get; set; }
        [JsonProperty("toAddr1")]
        public string ToAddr1 { get; set; }
        [JsonProperty("toAddr2")]
        public string ToAddr2 { get; set; }
        [JsonProperty("toPlace")]
        public string ToPlace { get; set; }
        [JsonProperty("toPincode")]
        public int ToPincode { get; set; }
        [JsonProperty("toStateCode")]
        public int ToStateCode { get; set; }
        /// <summary>
        /// The totals are decimals and are passed through as set. Nothing here rounds them or
        /// checks that TotInvValue agrees with the component values.
        /// </summary>
        [JsonProperty("totalValue")]
        public decimal TotalValue { get; set; }
        [JsonProperty("cgstValue")]
        public decimal CgstValue { get; set; }
        [JsonProperty("sgstValue")]
        public decimal SgstValue { get; set; }
        [JsonProperty("igstValue")]
        public decimal IgstValue { get; set; }
        [JsonProperty("cessValue")]
        public decimal CessValue { get; set; }
        [JsonProperty("totInvValue")]
        public decimal TotInvValue { get; set; }
        [JsonProperty("transporterId")]
        public string TransporterId { get; set; }
        [JsonProperty("transporterName")]
        public string TransporterName { get; set; }
        [JsonProperty("transMode")]
        public string TransMode { get; set; }
        /// <summary>
        /// Unlike the numeric totals, TransDistance is a string, so it is written in quotes and
        /// whatever text the caller sets is sent as is.
        /// </summary>
        [JsonProperty("transDistance")]
        public string TransDistance { get; set; }
        [JsonProperty("transDocNo")]
        public string TransDocNo { get; set; }
        /// <summary>
        /// Both dates in this class are strings, so their format is whatever the caller produced.
        /// No DateTime conversion happens here.
        /// </summary>
        [JsonProperty("transDocDate")]
        public string TransDocDate { get; set; }
        [JsonProperty("vehicleNo")]
        public string VehicleNo { get; set; }
        [JsonProperty("vehicleType")]
        public string VehicleType { get; set; }
        /// <summary>
        /// Under Newtonsoft's default settings, a null list is written as a JSON null rather than
        /// as an empty array.
        /// </summary>
        [JsonProperty("itemList")]
        public List<APIEwayBillItemEntity> ItemList { get; set; }
    }

    /// <summary>
    /// Each instance becomes one element of the itemList array. Like the header, it only carries
    /// values, and its rates and amounts are not checked against each other.
    /// </summary>
    public class APIEwayBillItemEntity
    {
        [JsonProperty("productName")]
        public string ProductName { get; set; }
        [JsonProperty("hsnCode")]
        public string HsnCode { get; set; }
        [JsonProperty("quantity")]
        public decimal Quantity { get; set; }
        [JsonProperty("qtyUnit")]
        public string QtyUnit { get; set; }
        [JsonProperty("taxableAmount")]
        public decimal TaxableAmount { get; set; }
        /// <summary>
        /// The three tax rates are separate fields. A line can carry CGST and SGST rates, an IGST
        /// rate, or any mix the caller sets, and nothing here enforces one or the other.
        /// </summary>
        [JsonProperty("cgstRate")]
        public decimal CgstRate { get; set; }
        [JsonProperty("sgstRate")]
        public decimal SgstRate { get; set; }
        [JsonProperty("igstRate")]
        public decimal IgstRate { get; set; }
        [JsonProperty("cessRate")]
        public decimal CessRate { get; set; }
    }
}
