/*
 * Address, contact and tax registration details recorded for the customer on a single sale, with
 * references to the sale, state and dealer type.
 */
using System;

namespace RenneLia.DAL.GistData
{
    public partial class SalesAccountAddress
    {
        /// <summary>
        /// SalesId links this record to its Sale; the Sale reference is set separately.
        /// </summary>
        public System.Guid SalesId { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        /// <summary>
        /// StateId and the later DealerTypeId are optional and sit beside the State and
        /// TaxDealerType references.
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
        public virtual Sale Sale { get; set; }
        public virtual State State { get; set; }
        public virtual TaxDealerType TaxDealerType { get; set; }
    }
}
