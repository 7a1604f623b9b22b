/*
 * Plain data holder for one ship-to address of an account, keyed by AccountId, with no logic of
 * its own.
 */
using System;

namespace RenneLia.Master.Account.Entities
{
    /// <summary>
    /// Ship-to address of an account, with its state and country names.
    /// </summary>
    public class ShipAddressEntity
    {
        public Guid AccountId { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public int? StateId { get; set; }
        public short? CountryId { get; set; }
        public string Phone1 { get; set; }
        public string Phone2 { get; set; }
        public string Email { get; set; }
        public string PinCode { get; set; }
        public string PanITNumber { get; set; }
        public string GSTVatNumber { get; set; }
        public string ContactPerson { get; set; }
        public decimal? Distance { get; set; }
        public bool IsDefault { get; set; }
        /// <summary>
        /// StateName and CountryName are plain strings beside the nullable StateId and CountryId,
        /// and nothing in this class keeps the names and ids in step.
        /// </summary>
        public string CountryName { get; set; }
        public string StateName { get; set; }
    }
}
