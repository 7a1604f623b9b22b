/*
 * Joins a business to a business group and records whether that business shares products and
 * debtors or creditors within the group.
 */
using System;

namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    public partial class BusinessGroupChild
    {
        public System.Guid BusinessGroupId { get; set; }
        public System.Guid BusinessId { get; set; }
        public bool ShareProduct { get; set; }
        public bool ShareDebtorsCreditors { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual BusinessGroupParent BusinessGroupParent { get; set; }
    }
}
