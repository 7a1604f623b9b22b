/*
 * Names a cost category within a business, with an active flag. Cost centres belong to a category
 * through their CostCategoryId.
 */
namespace RenneLia.DAL.AccMasterData.AccMasterEntities
{
    using System;
    using System.Collections.Generic;
    
    public class CostCategory
    {
        public CostCategory()
        {
            this.CostCenterMasters = new HashSet<CostCenterMaster>();
        }
    
        public System.Guid CategoryId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string CategoryName { get; set; }
        public bool IsActive { get; set; }
    
        public virtual ICollection<CostCenterMaster> CostCenterMasters { get; set; }
    }
}
