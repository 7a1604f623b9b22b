/*
 * Holds the excise detail for one purchase row. A PurchaseLineItemEntity carries it through its
 * PurchaseItemExciseDetail property, and it holds no key back to that row. Each duty appears as a
 * percentage paired with one or two value fields, and NetAmount is a stored total that nothing
 * here sums from them.
 */
using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// Excise and customs duty detail of one purchase row.
    /// </summary>
    public class PurchaseItemExciseDetailEntity
    {
        public string OurRGNo { get; set; }
        public string SupplierRGNo { get; set; }
        public string Manufacturer { get; set; }
        public string ItemName { get; set; }
        public string InvoiceNumber { get; set; }
        public DateTime? InvoiceDate { get; set; }
        public string InvoiceTime { get; set; }
        public string TarrifNumber { get; set; }
        public decimal? Quantity { get; set; }
        public decimal? BasicRate { get; set; }
        public decimal? LandingChargePer { get; set; }
        public decimal? LandingChargeValue { get; set; }
        /// <summary>
        /// Every rate and value here is nullable, so an unused duty can be left null instead of
        /// zero. In C#, adding a null decimal? to another value gives null, so any total over these
        /// fields needs explicit null handling.
        /// </summary>
        public decimal? BasicCustomDutyPer { get; set; }
        public decimal? BasicCustomDutyValue { get; set; }
        public decimal? AssesableValue { get; set; }
        public decimal? CVDPer { get; set; }
        public decimal? CVDValue1 { get; set; }
        public decimal? CVDValue2 { get; set; }
        public decimal? CessPer { get; set; }
        public decimal? CessValue1 { get; set; }
        public decimal? CessValue2 { get; set; }
        public decimal? HECPer { get; set; }
        public decimal? HECValue1 { get; set; }
        public decimal? HECValue2 { get; set; }
        public decimal? BasicCustomCessPer { get; set; }
        public decimal? BasicCustomCessValue { get; set; }
        public decimal? ADIPer { get; set; }
        public decimal? ADIValue1 { get; set; }
        public decimal? ADIValue2 { get; set; }
        public decimal? OtherCharges { get; set; }
        public decimal? NetAmount { get; set; }
        public string Certificate { get; set; }
        public string LotNumber { get; set; }
        /// <summary>
        /// ReceiveForm, LotNumber and Certificate are free text, and no format is enforced here.
        /// </summary>
        public string ReceiveForm { get; set; }
        /// <summary>
        /// Grid row the detail was entered on; screen-side only.
        /// </summary>
        public int RowIndex { get; set; }
    }
}
