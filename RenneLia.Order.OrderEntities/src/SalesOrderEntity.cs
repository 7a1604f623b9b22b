/*
 * Carries a sales order header with its customer, salesman, table and line items as settable
 * properties with no logic, so every total and display name holds whatever the code filling it
 * assigns.
 */
using RenneLia.Master.AccountMasterEntities;
using System;
using System.Collections.Generic;
namespace RenneLia.Order.OrderEntities
{
    public class SalesOrderEntity  
    {
        public Guid OrderId { get; set; } 
        public Guid BusinessId { get; set; } 
        public Guid YearId { get; set; } 
        public Int64 SequenceNumber { get; set; } 
        public Int16? OrderTypeId { get; set; } 
        public String OrderTypeName { get; set; } 
        public String OrderNumber { get; set; } 
        public DateTime OrderDate { get; set; } 
        public DateTime? DueDate { get; set; } 
        public Guid CustomerId { get; set; } 
        /// <summary>
        /// OrderValue, TaxTotal and NetAmount are separate stored values; nothing here keeps
        /// NetAmount equal to any combination of the others.
        /// </summary>
        public Decimal OrderValue { get; set; } 
        public String Narration { get; set; } 
        public Int16 StatusId { get; set; } 
        public DateTime? CreatedOn { get; set; } 
        public DateTime? UpdatedOn { get; set; } 
        public Guid? CreatedBy { get; set; } 
        public Guid? UpdatedBy { get; set; } 
        public Decimal TaxTotal { get; set; } 
        public String Terms { get; set; } 
        public Guid? SalesManId { get; set; } 
        public Decimal NetAmount { get; set; } 
        public Boolean IsHomeDelivery { get; set; } 
        public Int16 RestaurantStatus { get; set; }
        public String CustomerName { get; set; }
        public String Address1 { get; set; }
        public String Address2 { get; set; }
        public String MobileNumber { get; set; }
        public String StatusName { get; set; }
        /// <summary>
        /// Nullable and never set here, so it stays null unless the populating code assigns it.
        /// </summary>
        public Guid? SalesId { get; set; } 
        public String TableName { get; set; }
        public String SalesManName { get; set; }
        public AccountEntity Account { get; set; }
        /// <summary>
        /// Declared as List rather than ICollection as on the purchase order, and not initialised,
        /// so it is null until assigned.
        /// </summary>
        public List<SalesOrderLineItemEntity> SalesOrderLineItems { get; set; }
    }
}
