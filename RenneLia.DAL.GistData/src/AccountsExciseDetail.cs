/*
 * Holds an account's excise data keyed by AccountId: a flag, registration number and date, IEC
 * code, and Range, Division and Commisionrate strings. Here Division is free text, unlike the
 * Division reference on Account.
 */
using System;

namespace RenneLia.DAL.GistData
{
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
