/*
 * Product attributes: each ProductAttributeEntity has a caption and a manual-entry flag and holds
 * its listed values as ProductAttributeListingEntity items, each of which repeats the AttributeId.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class ProductAttributeEntity
    {
        public Guid AttributeId { get; set; }
        public Guid BusinessId { get; set; }
        public string DisplayCaption { get; set; }
        public bool IsManualEntry { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// Null until assigned, because no constructor fills the collection.
        /// </summary>
        public ICollection<ProductAttributeListingEntity> ProductAttributeListings { get; set; }
    }

    public class ProductAttributeListingEntity
    {
        public Guid Id { get; set; }
        public Guid AttributeId { get; set; }
        public string AttributeName { get; set; }
    }
}
