/*
 * Holds one business's tax settings as plain data: its registration numbers, switches for GST
 * account handling, RCM posting and EWayBill use, and the accounts that tax amounts are tied to.
 * It has no logic of its own, so any rule about which account ids must be filled when a switch is
 * on has to be kept by the code that writes it.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    
    public class BusinessTax
    {
        /// <summary>
        /// BusinessId is a non-nullable Guid, so it reads Guid.Empty on a new instance until
        /// assigned.
        /// </summary>
        public System.Guid BusinessId { get; set; }
        public string TINNo { get; set; }
        public string PANNo { get; set; }
        public string CSTNo { get; set; }
        public string LSTNo { get; set; }
        public bool SeperateGSTAccounts { get; set; }
        /// <summary>
        /// Each of the nine nullable account ids here and below may be null independently; nothing
        /// in this class requires them to be set when SeperateGSTAccounts is true.
        /// </summary>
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
        /// A null RCMDailyLimit means no limit value is stored, which is not the same as a stored
        /// limit of 0.
        /// </summary>
        public Nullable<decimal> RCMDailyLimit { get; set; }
        public bool EnableEWayBill { get; set; }
        public bool EnableEWayBillIntraState { get; set; }
        /// <summary>
        /// Unlike RCMDailyLimit, EWayBillLimit is non-nullable, so it reads 0 when never set.
        /// </summary>
        public decimal EWayBillLimit { get; set; }
    
        /// <summary>
        /// Nothing in this class ties a numbered Account property to a particular account id above,
        /// so their order here is no guide to which id each one follows.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Account Account3 { get; set; }
        public virtual Account Account4 { get; set; }
        public virtual Account Account5 { get; set; }
        public virtual Account Account6 { get; set; }
        public virtual Account Account7 { get; set; }
        public virtual Account Account8 { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}
