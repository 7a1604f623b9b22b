/*
 * Ties a sub-batch to a voucher's line item through the voucher type, voucher id and line item id
 * it stores.
 */
using System;

namespace RenneLia.DAL.GistData
{
    public class SubBatchEntry
    {
        public System.Guid Id { get; set; }
        public System.Guid SubBatchId { get; set; }
        public short VoucherTypeId { get; set; }
        public System.Guid VoucherId { get; set; }
        public System.Guid LineItemId { get; set; }
    
        public virtual SubBatch SubBatch { get; set; }
    }
}
