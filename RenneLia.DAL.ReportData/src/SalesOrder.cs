/*
 * Represents one customer order within a business and financial year. It holds the order's number,
 * sequence, dates, value, tax, net amount, terms and status. It also carries a home delivery flag,
 * customer name, address, mobile number, TableName and an optional order type, and links to the
 * customer account and salesman.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    
    public partial class SalesOrder
    {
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
        /// <summary>
        /// StatusId links to OrderStatu through the OrderStatu navigation, while RestaurantStatus
        /// is a separate short with no navigation of its own.
        /// </summary>
        public short StatusId { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public decimal TaxTotal { get; set; }
        public string Terms { get; set; }
        public Nullable<System.Guid> SalesManId { get; set; }
        public decimal NetAmount { get; set; }
        public bool IsHomeDelivery { get; set; }
        public short RestaurantStatus { get; set; }
        public string CustomerName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string MobileNumber { get; set; }
        /// <summary>
        /// Nullable link to a Sale, which is null when no sale is set. The Sale in turn lists such
        /// orders in its SalesOrders collection.
        /// </summary>
        public Nullable<System.Guid> SalesId { get; set; }
        public string TableName { get; set; }
        public Nullable<short> OrderTypeId { get; set; }

        public virtual Account Account { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
        public virtual OrderStatu OrderStatu { get; set; }
        public virtual Sale Sale { get; set; }
        public virtual SalesMan SalesMan { get; set; }
    }
}
