/*
 * Links a scheme, by its Guid, to an optional product, with an optional ProductEntity reference
 * and an active flag.
 */
namespace RenneLia.Master.InventoryMasterEntities
{
    public class SchemeLineItemEntity : InventoryBaseEntity
    {
        public System.Guid Id { get; set; }

        public System.Guid SchemeId { get; set; }

        public System.Guid? ProductId { get; set; }

        public ProductEntity Product { get; set; }

        public bool IsActive { get; set; }
    }
}
