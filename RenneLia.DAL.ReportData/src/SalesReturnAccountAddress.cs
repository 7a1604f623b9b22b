/*
 * Holds the billing and shipping address details recorded for one sales return, keyed by
 * SalesReturnId, along with tax and registration numbers and links to the return, two State rows
 * and a dealer type. The Ship* fields form a second, separate address. SeperateShipAddress is a
 * nullable flag, so null, false and true are three distinct stored values.
 */
using System;

namespace RenneLia.DAL.ReportData.ReportEntities
{
    public partial class SalesReturnAccountAddress
    {
        public System.Guid SalesReturnId { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        /// <summary>
        /// StateId and ShipStateId are nullable ints that sit beside the State and ShipState
        /// references below, so an address may carry no state at all.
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
        /// DealerTypeId is a nullable short, the same type as TaxDealerType.TypeId apart from
        /// nullability.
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
        public Nullable<bool> SeperateShipAddress { get; set; }
        public string License1 { get; set; }
        public string License2 { get; set; }
    
        public virtual SalesReturn SalesReturn { get; set; }
        public virtual State ShipState { get; set; }
        public virtual State State { get; set; }
        public virtual TaxDealerType TaxDealerType { get; set; }
    }
}
