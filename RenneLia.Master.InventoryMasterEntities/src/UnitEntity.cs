/*
 * Holds one unit record, on top of InventoryBaseEntity: a Guid key, a name, and nullable creation
 * and update timestamps with user Guids.
 */
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class UnitEntity : InventoryBaseEntity
    {
        public System.Guid UnitId { get; set; }
        public string UnitName { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }
    }
}
