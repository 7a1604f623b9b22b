/*
 * Base type that gives derived entities one shared business identifier property.
 */
namespace RenneLia.BusinessEntities
{
    using System;

    public class BusinessBaseEntity
    {
        public Guid BusinessId { get; set; }
    }
}
