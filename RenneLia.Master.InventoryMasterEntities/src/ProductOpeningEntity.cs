/*
 * Opening stock document for one year, with totals and an estimate flag above a list of batch
 * opening rows.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class ProductOpeningEntity : InventoryBaseEntity
    {
        public Guid YearId { get; set; }
        public Int16 VoucherTypeId { get; set; }
        public decimal LineItemTotal { get; set; }
        public decimal GrandTotal { get; set; }
        public bool IsEstimate { get; set; }
        public List<ProductBatchOpeningEntity> BatchOpening { get; set; }
        public ProductOpeningEntity()
        {
            // Creating the list here keeps it non-null after construction, but an object
            // initializer that sets BatchOpening replaces it.
            BatchOpening = new List<ProductBatchOpeningEntity>();
        }
    }
}
