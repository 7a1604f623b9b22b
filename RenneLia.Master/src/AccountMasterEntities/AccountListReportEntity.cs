/*
 * Flat row for an account list report. It holds account keys and codes, group name, address,
 * country, dealer type, tax numbers, and the opening amount, date and type, plus the per-year
 * balance mappings.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.Master.AccountMasterEntities
{
    public class AccountListReportEntity : AccountBaseEntity
    {
        public Guid AccountId { get; set; }
        public Guid GroupId { get; set; }
        public short? SystemDefinedId { get; set; }
        public short CurrencyId { get; set; }
        public short AccountTypeId { get; set; }
        public string Alias { get; set; }
        public string GroupName { get; set; }
        public string AccountName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string CountryName { get; set; }
        public short? DealerTypeId { get; set; }
        public bool? EnableCostCenter { get; set; }
        public string PAN { get; set; }
        public string VATLSTGSTIN { get; set; }
        /// <summary>
        /// The opening amount and date are non-nullable, so when unset they read as zero and
        /// DateTime.MinValue rather than null.
        /// </summary>
        public decimal AccountOpeningAmount { get; set; }
        public DateTime AccountOpeningDate { get; set; }
        public string AccountOpeningType { get; set; }


        public ICollection<AccountFinancialYearMappingEntity> AccountFinancialYearMappings { get; set; }
    }
}
