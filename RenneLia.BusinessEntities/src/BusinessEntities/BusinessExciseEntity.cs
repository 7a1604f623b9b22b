/*
 * Holds one business's excise registration: the registration type, number and date, the unit's
 * mailing name and address, and the code, name and address of the range, division and commission
 * rate it falls under. It inherits the business id from the base type and adds its own record id.
 */
namespace RenneLia.BusinessEntities
{
    using System;

    /// <summary>
    /// This entity is used to handle excise details of businesses.
    /// </summary>
    public class BusinessExciseEntity : BusinessBaseEntity
    {
        public Guid Id { get; set; }
        public short RegistrationType { get; set; }
        /// <summary>
        /// Unit Ho Address
        /// </summary>
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Address4 { get; set; }
        public string PinCode { get; set; }
        public string Phone { get; set; }

        /// <summary>
        /// Unit Mailing Name
        /// </summary>
        public string UnitMailingName { get; set; }
        public string RegistrationNo { get; set; }
        /// <summary>
        /// Nullable, so a registration can be stored without a date, whereas RegistrationType is
        /// non-nullable and reads 0 when unset.
        /// </summary>
        public DateTime? RegistrationDate { get; set; }
        public short? ManufacturerType { get; set; }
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
    }
}
