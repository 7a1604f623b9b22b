/*
 * Holds the billing and shipping address and registration details for one purchase return, keyed
 * by PurchaseRetId. It has a back reference to the PurchaseReturn, two State references and a
 * TaxDealerType reference. Its fields match PurchaseAccountAddress except that License1 and
 * License2 are absent.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    
    public partial class PurchaseReturnAccountAddress
    {
        public System.Guid PurchaseRetId { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        /// <summary>
        /// StateId and ShipStateId are nullable ints, while State and ShipState are separate
        /// references of the same State type.
        /// </summary>
        public Nullable<int> StateId { get; set; }
        public string Phone1 { get; set; }
        public string Phone2 { get; set; }
        public string CashName { get; set; }
        public string PanITNumber { get; set; }
        public string RegistrationNumber { get; set; }
        public string LstVatNumber { get; set; }
        public string CSTNumber { get; set; }
        /// <summary>
        /// DealerTypeId is a nullable short that sits alongside the TaxDealerType reference.
        /// </summary>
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
        /// SeperateShipAddress is a nullable bool with three states: separate, not separate, or
        /// unset.
        /// </summary>
        public Nullable<bool> SeperateShipAddress { get; set; }
    
        public virtual PurchaseReturn PurchaseReturn { get; set; }
        public virtual State ShipState { get; set; }
        public virtual State State { get; set; }
        public virtual TaxDealerType TaxDealerType { get; set; }
    }
}
