/*
 * A user account within one business, holding a login id, names, password, email, an optional
 * birth date, a created date, active and system-defined flags, and audit stamps. It also holds
 * collections for account and product ledgers, activity logs, and division and role mappings. The
 * constructor creates all seven collections empty, so each one can be added to at once.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistData
{
    public class User
    {
        public User()
        {
            this.AccountLedgers = new HashSet<AccountLedger>();
            // AccountLedgers and ProductLedgers each come as a plain and a numbered collection,
            // which keeps two separate relations to the same entity type apart.
            this.AccountLedgers1 = new HashSet<AccountLedger>();
            this.ProductLedgers = new HashSet<ProductLedger>();
            this.ProductLedgers1 = new HashSet<ProductLedger>();
            this.UserActivityLogs = new HashSet<UserActivityLog>();
            this.UserDevisions = new HashSet<UserDevision>();
            // UserActivityLog, UserDevision and UserRole define no equality, so these sets hold
            // items by reference.
            this.UserRoles = new HashSet<UserRole>();
        }

        public System.Guid UId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string LoginId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Password { get; set; }
        public string EmailId { get; set; }
        public Nullable<System.DateTime> DOB { get; set; }
        /// <summary>
        /// CreatedDate is a required DateTime while CreatedOn is nullable, so the two creation
        /// fields can differ and only CreatedDate always holds a value.
        /// </summary>
        public System.DateTime CreatedDate { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public bool IsActive { get; set; }
        public bool IsSystemDefined { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual ICollection<AccountLedger> AccountLedgers { get; set; }
        public virtual ICollection<AccountLedger> AccountLedgers1 { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers1 { get; set; }
        public virtual ICollection<UserActivityLog> UserActivityLogs { get; set; }
        public virtual ICollection<UserDevision> UserDevisions { get; set; }
        public virtual ICollection<UserRole> UserRoles { get; set; }
    }
}
