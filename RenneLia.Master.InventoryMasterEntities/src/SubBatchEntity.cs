/*
 * A numbered sub-batch, tied to its parent batch through BatchId.
 */
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class SubBatchEntity
    {
        public System.Guid BatchId { get; set; }
        public System.Guid SubBatchId { get; set; }
        public string SubBatchNumber { get; set; }
    }
}
