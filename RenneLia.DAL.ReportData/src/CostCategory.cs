/*
 * Groups cost centers of one business under a named category with an IsActive switch; each
 * CostCenterMaster points back through CostCategoryId.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    using System.Collections.Generic;
    
    public class CostCategory
    {
        public CostCategory()
        {
            // Starting with an empty set means a new category enumerates as having no centers
            // instead of throwing on null.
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
