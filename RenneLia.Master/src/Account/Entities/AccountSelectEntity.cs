/*
 * Flat record for one account that combines its own keys and codes with display text for its
 * group, state, dealer type, country and currency, plus address, phone and tax number fields.
 * Business and year keys come from AccountBaseEntity.
 */
namespace RenneLia.Master.Account.Entities
{
    using RenneLia.Master.AccountMasterEntities;
    using System;

    public class AccountSelectEntity : AccountBaseEntity
    {
        public Guid AccountId { get; set; }

        public Guid GroupId { get; set; }

        /// <summary>
        /// Nullable, so an account may have no system-defined value, while CurrencyId and
        /// AccountTypeId are non-nullable and read as zero when unset.
        /// </summary>
        public short? SystemDefinedId { get; set; }

        public short CurrencyId { get; set; }

        public short AccountTypeId { get; set; }

        public string Alias { get; set; }

        public string AccountName { get; set; }

        public string GroupName { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string StateName { get; set; }

        public int? StateId { get; set; }

        public short? DealerTypeId { get; set; }

        public string DealerTypeName { get; set; }

        public string PAN { get; set; }

        public string TaxGSTNumber { get; set; }

        public string CountryName { get; set; }

        public string CurrencyName { get; set; }

        public string Phone1 { get; set; }

        public string Phone2 { get; set; }
    }
}
