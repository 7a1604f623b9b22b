/*
 * Stores the billing and shipping details captured on one sale. The row is keyed by SalesId and
 * reached from Sale through its single SalesAccountAddress reference. Billing fields come first,
 * and the Ship-prefixed fields hold a separate shipping address.
 */
namespace RenneLia.DAL.SyncPayData.QuickPayDBEntities
{
    using System;
    
    public class SalesAccountAddress
    {
        public System.Guid SalesId { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public Nullable<int> StateId { get; set; }
        public string Phone1 { get; set; }
        public string Phone2 { get; set; }
        public string CashName { get; set; }
        public string PanITNumber { get; set; }
        public string RegistrationNumber { get; set; }
        public string LstVatNumber { get; set; }
        public string CSTNumber { get; set; }
        public Nullable<short> DealerTypeId { get; set; }
        public string PinCode { get; set; }
        public string ShipDisplayName { get; set; }
        public string ShipAddress1 { get; set; }
        public string ShipAddress2 { get; set; }
        public string ShipCity { get; set; }
        public Nullable<int> ShipStateId { get; set; }
        public string ShipPhone1 { get; set; }
        public string ShipPhone2 { get; set; }
        public string ShipPinCode { get; set; }
        public string ShipGSTIN { get; set; }
        public string ShipPAN { get; set; }
        /// <summary>
        /// SeperateShipAddress is nullable, so readers see null rather than false when it was never
        /// set; the Ship fields exist whatever its value.
        /// </summary>
        public Nullable<bool> SeperateShipAddress { get; set; }
        public string License1 { get; set; }
        public string License2 { get; set; }
    
        public virtual Sale Sale { get; set; }
    }
}
