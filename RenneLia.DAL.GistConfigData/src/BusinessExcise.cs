/*
 * Records an excise registration for a business: registration type, number and date, four address
 * lines, and code, name and address strings for the range, the division and the commission rate.
 */
using System;

namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    public partial class BusinessExcise
    {
        /// <summary>
        /// The row has its own Id besides BusinessId, and BusinessConfiguration holds a collection
        /// of these rows, so one business can carry several registrations.
        /// </summary>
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
        /// RegistrationDate and ManufacturerType are nullable, unlike RegistrationType, which reads
        /// 0 until set.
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
