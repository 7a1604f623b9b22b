/*
 * Stores an excise registration for a business: registration type and number, date, mailing
 * address lines, and codes, names and addresses for range, division and commission rate. It has
 * its own Guid Id besides BusinessId, so a business can hold several of these, which
 * BusinessConfiguration exposes as its BusinessExcises set.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    
    public partial class BusinessExcise
    {
        public System.Guid Id { get; set; }
        public System.Guid BusinessId { get; set; }
        public short RegistrationType { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Address4 { get; set; }
        public string PinCode { get; set; }
        public string Phone { get; set; }
        public string UnitMailingName { get; set; }
        public string RegistrationNo { get; set; }
        /// <summary>
        /// RegistrationDate and ManufacturerType are nullable and may be absent. RegistrationType
        /// is a plain short and reads zero when never set.
        /// </summary>
        public Nullable<System.DateTime> RegistrationDate { get; set; }
        public Nullable<short> ManufacturerType { get; set; }
        public string LTUCode { get; set; }
        public string RangeCode { get; set; }
        public string RangeName { get; set; }
        public string RangeAddress { get; set; }
        public string DivisionCode { get; set; }
        public string DivisionName { get; set; }
        public string DivisionAddress { get; set; }
        public string CommissionRateCode { get; set; }
        public string CommissionRateName { get; set; }
        public string CommissionRateAddress { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}
