/*
 * Product category record with an optional Int16 SystemDefinedId, null unless set, plus optional
 * audit timestamps and user ids.
 */
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class ProductCategoryEntity : InventoryBaseEntity
    {
        public Guid CategoryId { get; set; }
        public string CategoryName { get; set; }
        public Int16? SystemDefinedId { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }
    }
}
