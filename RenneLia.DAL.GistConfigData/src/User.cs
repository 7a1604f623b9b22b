/*
 * Holds a user's login details, profile, permission switches and audit stamps for one business. It
 * also holds the division and role mappings that point back at the user through UId.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System;
    using System.Collections.Generic;
    
    public class User
    {
        /// <summary>
        /// Both collections start as empty HashSets, so a new user can take mappings at once.
        /// UserDevision and UserRole don't override Equals, so the set drops only a repeated
        /// instance, not a second object with the same ids.
        /// </summary>
        public User()
        {
            this.UserDevisions = new HashSet<UserDevision>();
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
        public System.DateTime CreatedDate { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public bool IsActive { get; set; }
        public bool IsSystemDefined { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        /// <summary>
        /// The permission flags are nullable, so null is a third state that callers must map to
        /// allowed or denied themselves.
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
        /// MaxBackDaysFilter is a nullable int with no range check here, so null, zero and negative
        /// values all pass through unchanged.
        /// </summary>
        public Nullable<int> MaxBackDaysFilter { get; set; }
        public Nullable<bool> CantChangeSalesInvoiceNumber { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<UserDevision> UserDevisions { get; set; }
        public virtual ICollection<UserRole> UserRoles { get; set; }
    }
}
