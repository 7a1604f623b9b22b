/*
 * One alias string for a product, scoped to a business through the inherited BusinessId.
 */
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class ProductAliasEntity : InventoryBaseEntity
    {
        public Guid Id { get; set; }
        public Guid ProductId { get; set; }
        public string Alias { get; set; }
    }
}
