using System;

namespace RenneLia.ExternalRecordImportEntity
{
    /// <summary>
    /// The buyer of an imported invoice; CustomerId is set when a party of that name exists.
    /// </summary>
    public class SaleImportCustomerEntity
    {
        public Guid? CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string Address1 { get; set; }
        public string City { get; set; }
        public string StateName { get; set; }
        public string PinCode { get; set; }
        public string CountryName { get; set; }
        public string GSTIN { get; set; }
    }
}
