/*
 * Names a business group and lists its member rows. The constructor seeds BusinessGroupChilds with
 * an empty set so members can be added at once.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    public partial class BusinessGroupParent
    {
        public BusinessGroupParent()
        {
            this.BusinessGroupChilds = new HashSet<BusinessGroupChild>();
        }
    
        public System.Guid BusinessGroupId { get; set; }
        public string BusinessGroupName { get; set; }
    
        public virtual ICollection<BusinessGroupChild> BusinessGroupChilds { get; set; }
    }
}
