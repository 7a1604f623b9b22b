/*
 * Links a business to a division number, with an active flag and its own record id.
 */
namespace RenneLia.BusinessEntities
{
    using System;

    public class BusinessDivisionEntityBase : BusinessBaseEntity
    {
        public Guid Id { get; set; }
        public Guid BusinessId { get; set; }
        public short DivisionId { get; set; }
        public bool IsActive { get; set; }
    }
}
