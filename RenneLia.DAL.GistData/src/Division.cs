/*
 * Names a division and may tie it to a system configuration through the nullable ConfigId. It
 * lists the accounts, business links, user links and modules that belong to it.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    using System.Collections.Generic;
    
    public partial class Division
    {
        /// <summary>
        /// Every set starts empty. Businesses reach a division through BusinessDivision rows;
        /// Division has no direct business collection.
        /// </summary>
        public Division()
        {
            this.Accounts = new HashSet<Account>();
            this.BusinessDivisions = new HashSet<BusinessDivision>();
            this.UserDevisions = new HashSet<UserDevision>();
            this.Modules = new HashSet<Module>();
        }
    
        public short DivisionId { get; set; }
        public Nullable<short> ConfigId { get; set; }
        public string DievisionName { get; set; }
    
        public virtual ICollection<Account> Accounts { get; set; }
        public virtual ICollection<BusinessDivision> BusinessDivisions { get; set; }
        public virtual Configuration Configuration { get; set; }
        public virtual ICollection<UserDevision> UserDevisions { get; set; }
        public virtual ICollection<Module> Modules { get; set; }
    }
}
