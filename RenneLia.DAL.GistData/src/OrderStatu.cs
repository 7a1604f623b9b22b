/*
 * Names an order status with a short id and a SequenceNumber. It holds the purchase and sales
 * orders that refer to it, and the constructor starts both collections as empty HashSets.
 */
namespace RenneLia.DAL.GistData
{
    using System.Collections.Generic;
    
    public partial class OrderStatu
    {
        public OrderStatu()
        {
            this.PurchaseOrders = new HashSet<PurchaseOrder>();
            this.SalesOrders = new HashSet<SalesOrder>();
        }
        
        public short StatusId { get; set; }
        public string StatusName { get; set; }
        public short SequenceNumber { get; set; }
        
        public virtual ICollection<PurchaseOrder> PurchaseOrders { get; set; }
        public virtual ICollection<SalesOrder> SalesOrders { get; set; }
    }
}
