/*
 * Holds one business's tax registration numbers, GST account choices, reverse-charge settings and
 * e-way bill settings, with a reference back to BusinessConfiguration and nine Account references.
 */
using System;

namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    public partial class BusinessTax
    {
        public System.Guid BusinessId { get; set; }
        public string TINNo { get; set; }
        public string PANNo { get; set; }
        public string CSTNo { get; set; }
        public string LSTNo { get; set; }
        /// <summary>
        /// SeperateGSTAccounts is a flag next to nine nullable account ids: IGST, CGST and SGST in
        /// plain, Out and Input forms. This class does not check which ids are set for either flag
        /// value.
        /// </summary>
        public bool SeperateGSTAccounts { get; set; }
        public Nullable<System.Guid> IGSTAccountId { get; set; }
        public Nullable<System.Guid> CGSTAccountId { get; set; }
        public Nullable<System.Guid> SGSTAccountId { get; set; }
        public bool RCMAutoJournalPosting { get; set; }
        public Nullable<System.Guid> OutIGSTAccountId { get; set; }
        public Nullable<System.Guid> OutCGSTAccountId { get; set; }
        public Nullable<System.Guid> OutSGSTAccountId { get; set; }
        public Nullable<System.Guid> InputIGSTAccountId { get; set; }
        public Nullable<System.Guid> InputCGSTAccountId { get; set; }
        public Nullable<System.Guid> InputSGSTAccountId { get; set; }
        /// <summary>
        /// RCMDailyLimit is nullable, so null stays distinct from 0, while EWayBillLimit is a plain
        /// decimal that reads 0 until set.
        /// </summary>
        public Nullable<decimal> RCMDailyLimit { get; set; }
        public bool EnableEWayBill { get; set; }
        public bool EnableEWayBillIntraState { get; set; }
        public decimal EWayBillLimit { get; set; }
    
        /// <summary>
        /// The nine references, Account through Account8, are set independently of the nine Guid
        /// ids above. The names do not say which reference goes with which id.
        /// </summary>
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Account Account3 { get; set; }
        public virtual Account Account4 { get; set; }
        public virtual Account Account5 { get; set; }
        public virtual Account Account6 { get; set; }
        public virtual Account Account7 { get; set; }
        public virtual Account Account8 { get; set; }
    }
}
