/*
 * Represents a login user of a business. It holds name and contact data, per-area add, update and
 * delete permissions, a back-days filter and a free-form OtherPermissions string. The constructor
 * starts its two ledger collections empty, and the user links back to its BusinessConfiguration.
 */
namespace RenneLia.DAL.SyncPayData.QuickPayDBEntities
{
    using System;
    using System.Collections.Generic;
    
    public class User
    {

        public User()
        {
            this.AccountLedgers = new HashSet<AccountLedger>();
            this.AccountLedgers1 = new HashSet<AccountLedger>();
        }
    
        public System.Guid UId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string LoginId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Password { get; set; }
        public string EmailId { get; set; }
        /// <summary>
        /// DOB is nullable while CreatedDate is required, and CreatedOn and UpdatedOn are separate
        /// nullable stamps.
        /// </summary>
        public Nullable<System.DateTime> DOB { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public bool IsActive { get; set; }
        public bool IsSystemDefined { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        /// <summary>
        /// The permission flags are nullable bools that read null on a new instance. A check such
        /// as DeleteMaster == true gives false both when the flag is false and when it is null.
        /// </summary>
        public Nullable<bool> AddUpdateMaster { get; set; }
        public Nullable<bool> DeleteMaster { get; set; }
        public Nullable<bool> AddUpdateInventory { get; set; }
        public Nullable<bool> DeleteInventory { get; set; }
        public Nullable<bool> AddUpdateAccount { get; set; }
        public Nullable<bool> DeleteAccount { get; set; }
        public Nullable<bool> CanEditSales { get; set; }
        public Nullable<bool> CantChangeSalesRate { get; set; }
        /// <summary>
        /// MaxBackDaysFilter is a nullable int, so a new instance has no limit value until one is
        /// set.
        /// </summary>
        public Nullable<int> MaxBackDaysFilter { get; set; }
        public Nullable<bool> CantChangeSalesInvoiceNumber { get; set; }
        public string OtherPermissions { get; set; }
    
        /// <summary>
        /// AccountLedgers and AccountLedgers1 are separate relationships to AccountLedger, told
        /// apart only by the suffix.
        /// </summary>
        public virtual ICollection<AccountLedger> AccountLedgers { get; set; }
        public virtual ICollection<AccountLedger> AccountLedgers1 { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}
