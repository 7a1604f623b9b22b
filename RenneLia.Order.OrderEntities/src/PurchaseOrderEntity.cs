/*
 * Carries a purchase order header as settable properties with no validation or computed values, so
 * OrderValue and TaxTotal hold whatever the caller assigns rather than sums of the line items.
 */
using RenneLia.Master.AccountMasterEntities;
using System;
using System.Collections.Generic;

namespace RenneLia.Order.OrderEntities
{
    public class PurchaseOrderEntity
    {
        public Guid OrderId { get; set; }
        public Guid BusinessId { get; set; }
        public Guid YearId { get; set; }
        /// <summary>
        /// Nullable, so an order can have no type; OrderTypeName is a separate string and nothing
        /// here fills it from this id.
        /// </summary>
        public Int16? OrderTypeId { get; set; }
        public Int64 SequenceNumber { get; set; }
        public String OrderNumber { get; set; }
        public DateTime OrderDate { get; set; }
        public DateTime? DueDate { get; set; }
        public Guid SupplierId { get; set; }
        public Decimal OrderValue { get; set; }
        public Decimal TaxTotal { get; set; }
        public String Narration { get; set; }
        public String Terms { get; set; }
        public Int16 StatusId { get; set; }
        public String SupplierName { get; set; }
        public String OrderTypeName { get; set; }
        public String StatusName { get; set; }
        public AccountEntity Account { get; set; }
        public ICollection<PurchaseOrderLineItemEntity> PurchaseOrderLineItems { get; set; }
    }
}
