/*
 * Holds one account's excise data: a flag, a registration number and an optional registration
 * date, plus IECCode, Range, Division and Commisionrate strings.
 */
using System;

namespace RenneLia.Master.AccountMasterEntities
{
    public class AccountsExciseDetailEntity : AccountBaseEntity
    {
        public Guid AccountId { get; set; }
        public bool ExciseDetails { get; set; }
        public string ExciseRegistrationNumber { get; set; }
        public DateTime? DateOfRegistration { get; set; }
        public string IECCode { get; set; }
        public string Range { get; set; }
        public string Division { get; set; }
        public string Commisionrate { get; set; }
    }
}
