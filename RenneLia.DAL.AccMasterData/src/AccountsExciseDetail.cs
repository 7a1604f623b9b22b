/*
 * Keeps an account's excise registration data keyed by AccountId: a flag, the registration number
 * and its optional date, an IEC code, and range, division and commissionerate text.
 */
namespace RenneLia.DAL.AccMasterData.AccMasterEntities
{
    using System;
    
    public class AccountsExciseDetail
    {
        public System.Guid AccountId { get; set; }
        public bool ExciseDetails { get; set; }
        public string ExciseRegistrationNumber { get; set; }
        public Nullable<System.DateTime> DateOfRegistration { get; set; }
        public string IECCode { get; set; }
        public string Range { get; set; }
        public string Division { get; set; }
        public string Commisionrate { get; set; }
    
        public virtual Account Account { get; set; }
    }
}
