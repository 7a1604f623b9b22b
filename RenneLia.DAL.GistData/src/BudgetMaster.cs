/*
 * Heads a named budget for one business and financial year, with an active flag and a description.
 * Its lines gather in BudgetLineItems, which starts as an empty set. Each BudgetLineItem holds a
 * BudgetId and a BudgetMaster reference back to this record.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistData
{
    public class BudgetMaster
    {
        public BudgetMaster()
        {
            this.BudgetLineItems = new HashSet<BudgetLineItem>();
        }
    
        public System.Guid BudgetId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public bool IsActive { get; set; }
        public string BudgetName { get; set; }
        public string BudgetDescription { get; set; }
    
        public virtual ICollection<BudgetLineItem> BudgetLineItems { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
    }
}
