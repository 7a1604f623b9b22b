/*
 * Base type whose only member, BusinessId, scopes each derived record to a business.
 */
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class InventoryBaseEntity
    {
        public Guid BusinessId { get; set; }
    }
}
