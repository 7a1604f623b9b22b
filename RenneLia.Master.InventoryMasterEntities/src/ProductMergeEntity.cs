/*
 * Product id and name pair, with no other fields.
 */
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class ProductMergeEntity
    {
        public Guid ProductId { get; set; }
        public string ProductName { get; set; }
    }
}
