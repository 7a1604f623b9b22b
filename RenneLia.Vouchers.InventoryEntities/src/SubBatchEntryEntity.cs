/*
 * Plain record linking a sub-batch to one voucher line item, carrying both batch ids, the voucher
 * type and the sub-batch number.
 */
using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    public class SubBatchEntryEntity
    {
        public Guid Id { get; set; }
        public Guid BatchId { get; set; }
        public Guid SubBatchId { get; set; }
        public short VoucherTypeId { get; set; }
        public Guid LineItemId { get; set; }
        public Guid VoucherId { get; set; }
        public string SubBatchNumber { get; set; }
        
    }
}
