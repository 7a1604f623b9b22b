/*
 * Names one cost category within a business and records whether it is active.
 */
using System;

namespace RenneLia.Master.AccountMasterEntities
{
    public class CostCategoryEntity
    {
        public Guid CategoryId { get; set; }
        public Guid BusinessId { get; set; }
        public string CategoryName { get; set; }
        public bool IsActive { get; set; }
    }
}
