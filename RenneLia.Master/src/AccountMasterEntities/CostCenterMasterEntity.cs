/*
 * Describes one cost center within a cost category and business, with the category name for
 * display, an optional budget and an active flag.
 */
using System;

namespace RenneLia.Master.AccountMasterEntities
{
    public class CostCenterMasterEntity
    {
        public Guid CostCenterId { get; set; }
        public Guid CostCategoryId { get; set; }
        public Guid BusinessId { get; set; }
        public string CostCenterName { get; set; }
        public string CostCategoryName { get; set; }
        public decimal? Budget { get; set; }
        public bool IsActive { get; set; }
    }
}
