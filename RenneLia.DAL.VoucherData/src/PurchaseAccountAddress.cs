/*
 * Holds the party's address and tax registration numbers as stored for one purchase, keyed on that
 * purchase's PurchaseId to match the single PurchaseAccountAddress navigation on Purchase. A
 * second set of Ship fields carries a delivery address. StateId and ShipStateId are nullable ints
 * with State navigations, and DealerTypeId links to TaxDealerType.
 */
namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    using System;
    
    public partial class PurchaseAccountAddress
    {
        public System.Guid PurchaseId { get; set; }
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
        /// A nullable flag: readers must decide how to treat null as well as false, because nothing
        /// here gives it a default.
        /// </summary>
        public Nullable<bool> SeperateShipAddress { get; set; }
        public string License1 { get; set; }
        public string License2 { get; set; }
    
        public virtual Purchase Purchase { get; set; }
        /// <summary>
        /// ShipStateId feeds ShipState and StateId feeds State; both ids are nullable, so either
        /// navigation can be null.
        /// </summary>
        public virtual State ShipState { get; set; }
        public virtual State State { get; set; }
        public virtual TaxDealerType TaxDealerType { get; set; }
    }
}
