/*
 * Names and describes one budget for a business and year, with an active flag and a virtual
 * collection of its line items.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.Master.AccountMasterEntities
{
    public class BudgetMasterEntity
    {
        public Guid BudgetId { get; set; }
        public Guid BusinessId { get; set; }
        public Guid YearId { get; set; }
        public bool IsActive { get; set; }
        public string BudgetDescription { get; set; }
        public string BudgetName { get; set; }

        /// <summary>
        /// Not initialised here, so it is null until it is assigned.
        /// </summary>
        public virtual ICollection<BudgetLineItemEntity> BudgetLineItems { get; set; }
    }
}
