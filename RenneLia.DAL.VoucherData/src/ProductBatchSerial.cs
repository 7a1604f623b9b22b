/*
 * One serial number within a batch, with the purchase and sales lines it belongs to and whether it
 * has gone out. Only the sales line has a navigation property; PurLineItemId is a bare id.
 */
using System;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public partial class ProductBatchSerial
    {
        public System.Guid SerialId { get; set; }
        public System.Guid BatchId { get; set; }
        public string SerialNumber { get; set; }
        public Nullable<System.Guid> PurLineItemId { get; set; }
        public Nullable<System.Guid> SalesLineItemId { get; set; }
        public int SequenceNumber { get; set; }
        public bool IsOut { get; set; }
    
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual SalesLineItem SalesLineItem { get; set; }
    }
}
