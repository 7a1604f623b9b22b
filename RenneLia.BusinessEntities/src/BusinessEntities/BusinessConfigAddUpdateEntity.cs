/*
 * Carries one business's profile, address, tax registration numbers, financial-year dates and
 * display settings, together with login credentials, in a single flat object. Every member is an
 * auto-property, so nothing is checked or derived here, and any limits on the values come from the
 * code that reads or writes it.
 */
namespace RenneLia.BusinessEntities
{
    using System;

    /// <summary>
    /// This entity is used to Add-Update Business configuration details in Server Database.
    /// </summary>
    public class BusinessConfigAddUpdateEntity
    {
        public Guid BusinessId { get; set; }
        public short BusinessType { get; set; }
        public string BusinessName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        /// <summary>
        /// Nullable, so a business may have no state, while CountryId below is a plain short that
        /// reads 0 when unset.
        /// </summary>
        public int? StateId { get; set; }

        /// <summary>
        /// Pincode may be 0.
        /// </summary>
        public string PinCode { get; set; }
        public short CountryId { get; set; }
        public string Phone1 { get; set; }
        public string Phone2 { get; set; }
        public string License1 { get; set; }
        public string License2 { get; set; }
        public string LstVatNo { get; set; }
        public string CstNo { get; set; }
        public string EmailId { get; set; }
        public string PanNo { get; set; }
        public string TinNo { get; set; }
        public string Website { get; set; }
        /// <summary>
        /// These dates are non-nullable DateTime and read DateTime.MinValue if never assigned.
        /// </summary>
        public DateTime YearStart { get; set; }
        public DateTime YearEnd { get; set; }
        public DateTime BookStart { get; set; }
        public bool MantainInventory { get; set; }
        public string DateFormat { get; set; }
        public short AmountDecimalPlaces { get; set; }
        public short BusinessTaxType { get; set; }
        public bool EnableServiceModule { get; set; }
        public bool ApplyCompositionGST { get; set; }

        #region Logic Properties

        /// <summary>
        /// The credentials travel with the configuration, so any code that serialises the whole
        /// object also carries them.
        /// </summary>
        public string LoginId { get; set; }
        public string Password { get; set; }

        #endregion
    }
}
