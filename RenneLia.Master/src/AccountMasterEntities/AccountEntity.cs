/*
 * Describes one account with its keys, codes, flags and audit fields. It links the account to its
 * group, mailing address, options, type, currency, excise details and tax settings, and to a
 * collection of per-year mappings. Business and year keys come from AccountBaseEntity.
 */
using RenneLia.CommonEntities;
using System;
using System.Collections.Generic;

namespace RenneLia.Master.AccountMasterEntities
{
    public class AccountEntity : AccountBaseEntity
    {
        public Guid AccountId { get; set; }
        public Guid GroupId { get; set; }
        public short? SystemDefinedId { get; set; }
        public short CurrencyId { get; set; }
        public short AccountTypeId { get; set; }
        public short DivisionId { get; set; }
        public string Alias { get; set; }
        public string AccountName { get; set; }
        public bool CreatedFromExternalModule { get; set; }
        public bool? EnableCostCenter { get; set; }

        public string ECommerceGSTIN { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// Audit timestamps and user ids are nullable, so a record can exist without them.
        /// </summary>
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }

        /// <summary>
        /// Per-year balance mappings for this account; the collection is not initialised here, so
        /// it stays null until it is assigned.
        /// </summary>
        public ICollection<AccountFinancialYearMappingEntity> AccountFinancialYearMappings { get; set; }
        public AccountGroupEntity AccountGroup { get; set; }
        public AccountMailingAddressEntity AccountMailingAddress { get; set; }
        public AccountOptionEntity AccountOption { get; set; }
        public AccountTypeEntity AccountType { get; set; }
        public CurrencyEntity Currency { get; set; }
        public AccountsExciseDetailEntity AccountsExciseDetail { get; set; }
        public AccountTaxEntity AccountTax { get; set; }
    }
}
