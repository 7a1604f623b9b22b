/*
 * Stores the billing address and optional shipping address, tax numbers and licences recorded for
 * one sale, linked through SalesId. The values are text copies on this row, so later changes to
 * other records don't alter them.
 */
using System;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public partial class SalesAccountAddress
    {
        public System.Guid SalesId { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        /// <summary>
        /// StateId and ShipStateId are nullable ints, each matched by its own reference, State and
        /// ShipState.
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
        /// DealerTypeId is a nullable short matched by the TaxDealerType reference.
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
        /// A nullable flag kept as spelled, so readers must treat null separately from false.
        /// </summary>
        public Nullable<bool> SeperateShipAddress { get; set; }
        public string License1 { get; set; }
        public string License2 { get; set; }
    
        public virtual State ShipState { get; set; }
        public virtual State State { get; set; }
        public virtual Sale Sale { get; set; }
        public virtual TaxDealerType TaxDealerType { get; set; }
    }
}
