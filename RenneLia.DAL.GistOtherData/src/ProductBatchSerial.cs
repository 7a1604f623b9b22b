/*
 * Records one serial number within a product batch, ordered by SequenceNumber, with optional ids
 * of the purchase and sales line items it is tied to and an IsOut flag.
 */
namespace RenneLia.DAL.GistOtherData.OtherEntities
{
    using System;
    
    public class ProductBatchSerial
    {
        public System.Guid SerialId { get; set; }
        public System.Guid BatchId { get; set; }
        public string SerialNumber { get; set; }
        public Nullable<System.Guid> PurLineItemId { get; set; }
        public Nullable<System.Guid> SalesLineItemId { get; set; }
        public int SequenceNumber { get; set; }
        public bool IsOut { get; set; }
    
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual PurchaseLineItem PurchaseLineItem { get; set; }
        public virtual SalesLineItem SalesLineItem { get; set; }
    }
}
