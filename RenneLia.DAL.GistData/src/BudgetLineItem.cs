/*
 * Sets one budget amount for the span StartDate to TillDate within a budget and business. The
 * target is given by AccountGroupId or AccountId, both nullable, so a line can name a group, an
 * account, both or neither. Budget is nullable too, so a line may hold no amount.
 */
using System;

namespace RenneLia.DAL.GistData
{
    public class BudgetLineItem
    {
        public System.Guid Id { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid BudgetId { get; set; }
        public System.DateTime StartDate { get; set; }
        public System.DateTime TillDate { get; set; }
        public Nullable<System.Guid> AccountGroupId { get; set; }
        public Nullable<System.Guid> AccountId { get; set; }
        public Nullable<decimal> Budget { get; set; }
    
        public virtual AccountGroup AccountGroup { get; set; }
        public virtual Account Account { get; set; }
        public virtual BudgetMaster BudgetMaster { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}
