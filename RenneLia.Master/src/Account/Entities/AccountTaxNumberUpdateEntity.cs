/*
 * Carries one account's key together with a new tax number and an optional dealer type id.
 */
namespace RenneLia.Master.Account.Entities
{
    using System;

    public class AccountTaxNumberUpdateEntity
    {
        public Guid AccountId { get; set; }

        public string TaxNumber { get; set; }

        public short? DealerTypeId { get; set; }
    }
}
