/*
 * Holds the billing and shipping details for one SalesReturn, keyed by its SalesReturnId, with two
 * State references; apart from that key its columns match SalesAccountAddress one for one.
 */
namespace RenneLia.DAL.ImportData.ImportEntities
{
    using System;
    
    public class SalesReturnAccountAddress
    {
        public System.Guid SalesReturnId { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        /// <summary>
        /// Nullable int matching State.StateId; ShipStateId below has the same type.
        /// </summary>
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
        /// Nullable, so it can be true, false or unset; the Ship fields are kept either way.
        /// </summary>
        public Nullable<bool> SeperateShipAddress { get; set; }
        public string License1 { get; set; }
        public string License2 { get; set; }
    
        public virtual SalesReturn SalesReturn { get; set; }
        /// <summary>
        /// State and State1 pair with State.SalesReturnAccountAddresses and
        /// SalesReturnAccountAddresses1; the names don't say which follows StateId and which
        /// follows ShipStateId.
        /// </summary>
        public virtual State State { get; set; }
        public virtual State State1 { get; set; }
    }
}
