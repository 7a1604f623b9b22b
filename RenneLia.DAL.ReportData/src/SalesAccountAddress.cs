/*
 * Keeps the party and delivery details of one sale, keyed by that sale's SalesId. These cover the
 * billing address and phones, cash name, tax and registration numbers, dealer type and PIN code,
 * plus a parallel set of shipping fields with their own GSTIN and PAN.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    
    public partial class SalesAccountAddress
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
        /// This nullable flag has three states, since null sits beside true and false, and code
        /// reading it must choose how to treat null.
        /// </summary>
        public Nullable<bool> SeperateShipAddress { get; set; }
        public string License1 { get; set; }
        public string License2 { get; set; }

   

   

        public virtual Sale Sale { get; set; }
        /// <summary>
        /// State and ShipState are two navigations to the same State table, so billing and shipping
        /// can name different states.
        /// </summary>
        public virtual State ShipState { get; set; }
        public virtual State State { get; set; }
        public virtual TaxDealerType TaxDealerType { get; set; }
    }
}
