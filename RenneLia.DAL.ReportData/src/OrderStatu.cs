/*
 * Lists order statuses by id, name and SequenceNumber, shared by purchase and sales orders through
 * the two collections. It has no BusinessId, so one set of statuses serves every business.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System.Collections.Generic;
    
    public class OrderStatu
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
