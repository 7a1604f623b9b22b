namespace RenneLia.DAL.GistInvMasterData.ProductEntities
{
    using System;
    
    /// <summary>
    /// One link between a salesman and a buyer account; IsActive switches a link off without
    /// removing the row.
    /// </summary>
    public class SalesManBuyerMapping
    {
        public System.Guid Id { get; set; }
        public System.Guid SalesManId { get; set; }
        public System.Guid CustomerId { get; set; }
        public bool IsActive { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual SalesMan SalesMan { get; set; }
    }
}
