/*
 * One serial number within a batch, with IsOut and IsSelected flags, an int SequenceNumber, and
 * optional ids of the purchase and sales line items linked to it.
 */
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class ProductBatchSerialEntity : InventoryBaseEntity
    {
        public Guid ProductId { get; set; }
        public Guid SerialId { get; set; }
        public Guid BatchId { get; set; }
        public string SerialNumber { get; set; }
        public bool IsOut { get; set; }
        public bool IsSelected { get; set; }
        public int SequenceNumber { get; set; }
        public Guid? PurLineItemId { get; set; }
        public Guid? SalesLineItemId { get; set; }
    }
}
