/*
 * Holds an address record used by PurchaseEntity, SaleEntity and SalesReturnEntity. It pairs a
 * bill-to block with a ship-to block of the same shape under Ship-prefixed names. Every field
 * except PurSalesId is text or nullable, so this class accepts a partly filled address.
 */
using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// Party address copied onto a purchase or sales voucher, with an optional separate ship-to
    /// address; PurSalesId is the voucher it belongs to.
    /// </summary>
    public class PurSalesAccountAddressEntity
    {
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        /// <summary>
        /// StateId and ShipStateId are numeric keys, and StateCode, StateName, ShipStateCode and
        /// ShipStateName carry matching text. Nothing here keeps each id in step with its text.
        /// </summary>
        public int? StateId { get; set; }
        public string Phone1 { get; set; }
        public string Phone2 { get; set; }
        public string CashName { get; set; }
        public string PanITNumber { get; set; }
        public string RegistrationNumber { get; set; }
        public string LstVatNumber { get; set; }
        public string CSTNumber { get; set; }
        public short? DealerTypeId { get; set; }
        public string PinCode { get; set; }
        public string ShipDisplayName { get; set; }
        public string ShipAddress1 { get; set; }
        public string ShipAddress2 { get; set; }
        public string ShipCity { get; set; }
        public int? ShipStateId { get; set; }
        public string ShipPhone1 { get; set; }
        public string ShipPhone2 { get; set; }
        public string ShipPinCode { get; set; }
        public string ShipGSTIN { get; set; }
        public string ShipPAN { get; set; }
        /// <summary>
        /// SeperateShipAddress is a nullable bool, so null is a third state beside true and false.
        /// The Ship fields are not cleared when it is false.
        /// </summary>
        public bool? SeperateShipAddress { get; set; }
        public string License1 { get; set; }
        public string License2 { get; set; }
        public string DealerTypeName { get; set; }
        public Guid PurSalesId { get; set; }
        public string ShipStateCode { get; set; }
        public string ShipStateName { get; set; }
        public string StateCode { get; set; }
        public string StateName { get; set; }
    }
}
