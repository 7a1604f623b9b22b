/*
 * Holds one size record, on top of InventoryBaseEntity: a Guid key, a name, and nullable creation
 * and update timestamps with user Guids.
 */
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class SizeMasterEntity:InventoryBaseEntity
    {      
        public System.Guid SizeId { get; set; }
        public string SizeName { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }
    }
}
