/*
 * Carries excise and customs figures for a single purchase line item: rates, percentages, paired
 * values and a net amount, plus invoice, lot and certificate text. The class only stores values;
 * no property is calculated from another, so NetAmount, AssesableValue and the value fields stay
 * as assigned even when percentages or quantities change.
 */
using System;

namespace RenneLia.DAL.GistData
{
    public partial class PurchaseItemExciseDetail
    {
        /// <summary>
        /// Identifies the line item this detail belongs to, alongside the PurchaseLineItem
        /// reference at the end; the two are independent properties that the caller keeps in step.
        /// </summary>
        public System.Guid LineItemId { get; set; }
        public string OurRGNo { get; set; }
        public string SupplierRGNo { get; set; }
        public string Manufacturer { get; set; }
        public string ItemName { get; set; }
        public string InvoiceNumber { get; set; }
        public Nullable<System.DateTime> InvoiceDate { get; set; }
        public string InvoiceTime { get; set; }
        public string TarrifNumber { get; set; }
        public Nullable<decimal> Quantity { get; set; }
        public Nullable<decimal> BasicRate { get; set; }
        public Nullable<decimal> LandingChargePer { get; set; }
        public Nullable<decimal> LandingChargeValue { get; set; }
        public Nullable<decimal> BasicCustomDutyPer { get; set; }
        public Nullable<decimal> BasicCustomDutyValue { get; set; }
        public Nullable<decimal> AssesableValue { get; set; }
        public Nullable<decimal> CVDPer { get; set; }
        /// <summary>
        /// Each of these groups has one percentage and two value fields with nothing here relating
        /// them; all are nullable, so null marks an unset amount rather than zero.
        /// </summary>
        public Nullable<decimal> CVDValue1 { get; set; }
        public Nullable<decimal> CVDValue2 { get; set; }
        public Nullable<decimal> CessPer { get; set; }
        public Nullable<decimal> CessValue1 { get; set; }
        public Nullable<decimal> CessValue2 { get; set; }
        public Nullable<decimal> HECPer { get; set; }
        public Nullable<decimal> HECValue1 { get; set; }
        public Nullable<decimal> HECValue2 { get; set; }
        public Nullable<decimal> BasicCustomCessPer { get; set; }
        public Nullable<decimal> BasicCustomCessValue { get; set; }
        public Nullable<decimal> ADIPer { get; set; }
        public Nullable<decimal> ADIValue1 { get; set; }
        public Nullable<decimal> ADIValue2 { get; set; }
        public Nullable<decimal> OtherCharges { get; set; }
        public Nullable<decimal> NetAmount { get; set; }
        public string Certificate { get; set; }
        public string LotNumber { get; set; }
        public string ReceiveForm { get; set; }
        public virtual PurchaseLineItem PurchaseLineItem { get; set; }
    }
}
