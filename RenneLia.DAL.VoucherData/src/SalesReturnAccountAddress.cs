/*
 * Stores the billing and shipping address details captured on one sales return. It links back to
 * the return through SalesReturnId and the SalesReturn navigation, with optional references to two
 * State rows and a TaxDealerType.
 */
using System;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public class SalesReturnAccountAddress
    {
        public System.Guid SalesReturnId { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        /// <summary>
        /// StateId and ShipStateId are both nullable ints pointing at State. State and State1 below
        /// are those two links, but the model mapping decides which is which.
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
        /// Nullable, so a row may hold null as well as true and false. In C#, SeperateShipAddress
        /// == true is false for null, so decide explicitly how null is treated.
        /// </summary>
        public Nullable<bool> SeperateShipAddress { get; set; }
        public string License1 { get; set; }
        public string License2 { get; set; }
    
        public virtual SalesReturn SalesReturn { get; set; }
        public virtual State State { get; set; }
        public virtual State State1 { get; set; }
        public virtual TaxDealerType TaxDealerType { get; set; }
    }
}
