/*
 * Tracks one serial number within a batch, with optional purchase and sales line item keys, a
 * sequence number and an IsOut flag.
 */
namespace RenneLia.DAL.GistInvMasterData.ProductEntities
{
    using System;
    
    public class ProductBatchSerial
    {
        public System.Guid SerialId { get; set; }
        public System.Guid BatchId { get; set; }
        /// <summary>
        /// A string, unlike the long SerialNumber fields of other rows, so it can hold non-numeric
        /// text.
        /// </summary>
        public string SerialNumber { get; set; }
        public Nullable<System.Guid> PurLineItemId { get; set; }
        public Nullable<System.Guid> SalesLineItemId { get; set; }
        public int SequenceNumber { get; set; }
        public bool IsOut { get; set; }
    
        public virtual ProductBatch ProductBatch { get; set; }
    }
}
