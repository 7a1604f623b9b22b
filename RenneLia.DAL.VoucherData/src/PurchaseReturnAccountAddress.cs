/*
 * Stores the billing address, optional shipping address and tax identifiers of the party on one
 * purchase return. It is linked back through the PurchaseReturn reference, and the State,
 * ShipState and TaxDealerType references sit beside their id fields.
 */
namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    using System;
    
    public class PurchaseReturnAccountAddress
    {
        /// <summary>
        /// PurchaseRetId is the only id here, and PurchaseReturn holds a single reference to this
        /// class rather than a collection.
        /// </summary>
        public System.Guid PurchaseRetId { get; set; }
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
        /// SeperateShipAddress is nullable, so code choosing between the billing fields and the
        /// Ship fields must handle null as well as true and false.
        /// </summary>
        public Nullable<bool> SeperateShipAddress { get; set; }
    
        public virtual PurchaseReturn PurchaseReturn { get; set; }
        /// <summary>
        /// ShipState and State share one type, and nothing in this class ties each to ShipStateId
        /// or StateId. Setting an id leaves the matching reference unchanged.
        /// </summary>
        public virtual State ShipState { get; set; }
        public virtual State State { get; set; }
        public virtual TaxDealerType TaxDealerType { get; set; }
    }
}
