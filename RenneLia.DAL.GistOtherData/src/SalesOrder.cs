/*
 * Holds one sales order header with customer, delivery and table fields, its lines in
 * SalesOrderLineItems, and optional links to a SalesMan and a Sale. The constructor only starts
 * the line set as empty; every other reference stays null until assigned. No totals are computed
 * here, so the code that edits the lines must keep OrderValue, TaxTotal and NetAmount in step with
 * them.
 */
namespace RenneLia.DAL.GistOtherData.OtherEntities
{
    using System;
    using System.Collections.Generic;
    
    public partial class SalesOrder
    {
        public SalesOrder()
        {
            this.SalesOrderLineItems = new HashSet<SalesOrderLineItem>();
        }
    
        public System.Guid OrderId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public long SequenceNumber { get; set; }
        public string OrderNumber { get; set; }
        public System.DateTime OrderDate { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public System.Guid CustomerId { get; set; }
        public decimal OrderValue { get; set; }
        public string Narration { get; set; }
        public short StatusId { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public decimal TaxTotal { get; set; }
        public string Terms { get; set; }
        /// <summary>
        /// SalesManId and SalesId are nullable, so an order can exist with neither. Setting them
        /// does not load SalesMan or Sale.
        /// </summary>
        public Nullable<System.Guid> SalesManId { get; set; }
        public decimal NetAmount { get; set; }
        /// <summary>
        /// IsHomeDelivery reads false until set, and Address1, Address2 and MobileNumber may be
        /// null either way.
        /// </summary>
        public bool IsHomeDelivery { get; set; }
        public short RestaurantStatus { get; set; }
        public string CustomerName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string MobileNumber { get; set; }
        public Nullable<System.Guid> SalesId { get; set; }
        public string TableName { get; set; }
        public Nullable<short> OrderTypeId { get; set; }
    
        public virtual ICollection<SalesOrderLineItem> SalesOrderLineItems { get; set; }
        public virtual Account Account { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual OrderType OrderType { get; set; }
        public virtual OrderStatu OrderStatu { get; set; }
        public virtual SalesMan SalesMan { get; set; }
        public virtual Sale Sale { get; set; }
    }
}
