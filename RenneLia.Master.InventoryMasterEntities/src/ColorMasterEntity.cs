/*
 * Color master record scoped to a business through the inherited BusinessId, with optional audit
 * timestamps and user ids.
 */
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class ColorMasterEntity : InventoryBaseEntity
    {
        public Guid ColorId { get; set; }
        public string ColorName { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }
    }
}
