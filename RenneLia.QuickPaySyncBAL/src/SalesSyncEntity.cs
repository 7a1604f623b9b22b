/*
 * Describes one sales voucher as JSON with camelCase keys. It holds identifiers linking the
 * voucher to a business, year, customer and accounts, along with numbering, dates, charge and tax
 * totals, and payment state. FromJson and the SerializeSales.ToJson extension both use
 * ConverterSales.Settings, so dates are read and written under the same ISO rules. Most amount
 * fields are nullable and omitted when null. GrandTotal, the identifiers, the numbering strings
 * and InvoiceDate are always written.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Globalization;

namespace RenneLia.QuickPaySyncBAL
{
    public class SalesSyncEntity
    {
        #region Public Properties
        [JsonProperty("salesId")]
		public Guid SalesId { get; set; }

        [JsonProperty("businessId")]
		public Guid BusinessId { get; set; }

        [JsonProperty("yearId")]
		public Guid YearId { get; set; }

        [JsonProperty("voucherId")]
		public Guid VoucherId { get; set; }

        [JsonProperty("voucherTypeId")]
		public short VoucherTypeId { get; set; }

        /// <summary>
        /// SequenceNumber is a long and is always written. VoucherNumber and InvoiceNumber are
        /// strings that appear as JSON null when unset.
        /// </summary>
        [JsonProperty("sequenceNumber")]
		public long SequenceNumber { get; set; }

        [JsonProperty("voucherNumber")]
		public string VoucherNumber { get; set; }

        [JsonProperty("invoiceNumber")]
		public string InvoiceNumber { get; set; }

        [JsonProperty("orderNumber", NullValueHandling = NullValueHandling.Ignore)]
		public string OrderNumber { get; set; }

        [JsonProperty("challanNumber", NullValueHandling = NullValueHandling.Ignore)]
		public string ChallanNumber { get; set; }

        /// <summary>
        /// InvoiceDate is non-nullable, so it is always written; if it is never set, it carries
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("invoiceDate")]
		public DateTime InvoiceDate { get; set; }

        /// <summary>
        /// When null, this is left out of the JSON.
        /// </summary>
        [JsonProperty("orderDate", NullValueHandling = NullValueHandling.Ignore)]
		public DateTime? OrderDate { get; set; }

        /// <summary>
        /// Like OrderDate: when null, it does not appear in the JSON.
        /// </summary>
        [JsonProperty("challanDate", NullValueHandling = NullValueHandling.Ignore)]
		public DateTime? ChallanDate { get; set; }

        [JsonProperty("customerId")]
		public Guid CustomerId { get; set; }

        [JsonProperty("salesAccountId")]
		public Guid SalesAccountId { get; set; }

        /// <summary>
        /// DiscountAccountId is omitted when null, but RoundOffAccountId on the next property has
        /// no Ignore setting, so a null round-off account is written as "roundOffAccountId": null.
        /// </summary>
        [JsonProperty("discountAccountId", NullValueHandling = NullValueHandling.Ignore)]
		public Guid? DiscountAccountId { get; set; }

        [JsonProperty("roundOffAccountId")]
		public Guid? RoundOffAccountId { get; set; }

        [JsonProperty("narration", NullValueHandling = NullValueHandling.Ignore)]
		public string Narration { get; set; }

        /// <summary>
        /// IsInterstate is always written, and a missing key reads as false.
        /// </summary>
        [JsonProperty("isInterstate")]
		public bool IsInterstate { get; set; }

        [JsonProperty("formulaType", NullValueHandling = NullValueHandling.Ignore)]
		public short? FormulaType { get; set; }

        [JsonProperty("fixChargeTotalAmount", NullValueHandling = NullValueHandling.Ignore)]
		public decimal? FixChargeTotalAmount { get; set; }

        [JsonProperty("chargePerQtyTotalAmount", NullValueHandling = NullValueHandling.Ignore)]
		public decimal? ChargePerQtyTotalAmount { get; set; }

        [JsonProperty("expensesTotal", NullValueHandling = NullValueHandling.Ignore)]
		public decimal? ExpensesTotal { get; set; }

        /// <summary>
        /// Each expense tax total is nullable and independent, so any of them may be absent from
        /// the JSON while the others are present.
        /// </summary>
        [JsonProperty("expensesCGSTTotal", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? ExpensesCGSTTotal { get; set; }

        [JsonProperty("expensesSGSTTotal", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? ExpensesSGSTTotal { get; set; }

        [JsonProperty("expensesIGSTTotal", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? ExpensesIGSTTotal { get; set; }

        [JsonProperty("taxRoundOffValue", NullValueHandling = NullValueHandling.Ignore)]
		public decimal? TaxRoundOffValue { get; set; }

        [JsonProperty("iGSTTotal", NullValueHandling = NullValueHandling.Ignore)]
		public decimal? IGSTTotal { get; set; }

        [JsonProperty("cGSTTotal", NullValueHandling = NullValueHandling.Ignore)]
		public decimal? CGSTTotal { get; set; }

        [JsonProperty("sGSTTotal", NullValueHandling = NullValueHandling.Ignore)]
		public decimal? SGSTTotal { get; set; }

        [JsonProperty("lineItemTotal", NullValueHandling = NullValueHandling.Ignore)]
		public decimal? LineItemTotal { get; set; }

        [JsonProperty("billDiscount", NullValueHandling = NullValueHandling.Ignore)]
		public decimal? BillDiscount { get; set; }

        [JsonProperty("roundOffAmount", NullValueHandling = NullValueHandling.Ignore)]
		public decimal? RoundOffAmount { get; set; }

        /// <summary>
        /// GrandTotal is the only amount that is not nullable, so it is always present and reads as
        /// 0 when the key is missing.
        /// </summary>
        [JsonProperty("grandTotal")]
		public decimal GrandTotal { get; set; }

        [JsonProperty("discountPercent", NullValueHandling = NullValueHandling.Ignore)]
		public decimal? DiscountPercent { get; set; }

        [JsonProperty("dueDate", NullValueHandling = NullValueHandling.Ignore)]
		public DateTime? DueDate { get; set; }

        /// <summary>
        /// IsPaid being null means the value is not stated; it is omitted from the output and stays
        /// null when read back.
        /// </summary>
        [JsonProperty("isPaid", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsPaid { get; set; }
        #endregion Public Properties

        #region Public Methods
        public static SalesSyncEntity FromJson(string json) => JsonConvert.DeserializeObject<SalesSyncEntity>(json, QuickPaySyncBAL.ConverterSales.Settings);

		#endregion
	}
	public static class SerializeSales
    {
        #region Public methods
        public static string ToJson(this SalesSyncEntity self) => JsonConvert.SerializeObject(self, QuickPaySyncBAL.ConverterSales.Settings);
        #endregion Public methods
    }
    internal static class ConverterSales
	{
		/// <summary>
		/// Date properties such as InvoiceDate and DueDate pass through the IsoDateTimeConverter,
		/// so a date string without an offset is read as UTC. Metadata keys are not interpreted.
		/// </summary>
		public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
		{
			MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
			DateParseHandling = DateParseHandling.None,
			Converters =
			{
				new IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal },
			},
		};
	}
}
