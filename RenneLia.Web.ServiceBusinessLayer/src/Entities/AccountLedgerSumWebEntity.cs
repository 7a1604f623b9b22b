/*
 * One daily total per account, built in SyncAccountLedgerSum by summing local ledger rows that
 * share YearId, BusinessId, AccountId and Dated, then posted in batches of 100.
 */
using System;
using System.Runtime.Serialization;

namespace RenneLia.Web.ServiceBusinessLayer.Entities
{
    public class AccountLedgerSumWebEntity
    {
        [DataMember]
        public DateTime Dated { get; set; }
        [DataMember]
        public Guid AccountId { get; set; }
        [DataMember]
        public Guid BusinessId { get; set; }
        [DataMember]
        public Guid YearId { get; set; }
        [DataMember]
        public decimal DebitAmount { get; set; }
        [DataMember]
        public decimal CreditAmount { get; set; }        
        
    }

}
