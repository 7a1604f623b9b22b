/*
 * Manufacturer master record keyed by MFDId, scoped by the inherited BusinessId, with optional
 * audit timestamps and user ids.
 */
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class ManufacturerEntity : InventoryBaseEntity
    {
        public Guid MFDId { get; set; }
        public string MFDName { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }
    }
}
