/*
 * One budget line for a StartDate to TillDate span, tied to a budget and a business. It has
 * optional account group and account ids and an optional amount.
 */
using System;

namespace RenneLia.Master.AccountMasterEntities
{
    public class BudgetLineItemEntity
    {
        public Guid Id { get; set; }
        public Guid BusinessId { get; set; }
        public Guid BudgetId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime TillDate { get; set; }
        public Guid? AccountGroupId { get; set; }
        public Guid? AccountId { get; set; }
        public decimal? Budget { get; set; }
    }
}
