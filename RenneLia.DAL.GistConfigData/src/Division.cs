/*
 * Division entity: a short-keyed named unit that may belong to a Configuration. Accounts,
 * business-division links and user links point at it.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System;
    using System.Collections.Generic;
    
    public class Division
    {
        public Division()
        {
            this.Accounts = new HashSet<Account>();
            this.BusinessDivisions = new HashSet<BusinessDivision>();
            this.UserDevisions = new HashSet<UserDevision>();
        }
    
        public short DivisionId { get; set; }
        /// <summary>
        /// Nullable, so a division can exist without a Configuration; when this is null the
        /// Configuration navigation is null as well.
        /// </summary>
        public Nullable<short> ConfigId { get; set; }
        public string DievisionName { get; set; }
    
        public virtual ICollection<Account> Accounts { get; set; }
        public virtual ICollection<BusinessDivision> BusinessDivisions { get; set; }
        public virtual Configuration Configuration { get; set; }
        public virtual ICollection<UserDevision> UserDevisions { get; set; }
    }
}
