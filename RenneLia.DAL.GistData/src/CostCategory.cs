/*
 * Groups cost centers under a named category for one business, with an active flag.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    using System.Collections.Generic;
    
    public partial class CostCategory
    {
        /// <summary>
        /// CostCenterMasters starts empty. Each CostCenterMaster points back through its
        /// CostCategoryId and CostCategory reference.
        /// </summary>
        public CostCategory()
        {
            this.CostCenterMasters = new HashSet<CostCenterMaster>();
        }
    
        public System.Guid CategoryId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string CategoryName { get; set; }
        public bool IsActive { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<CostCenterMaster> CostCenterMasters { get; set; }
    }
}
