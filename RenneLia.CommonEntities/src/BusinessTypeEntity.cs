/*
 * Holds one business type: a short identifier, a name, a description and an active flag.
 */
namespace RenneLia.CommonEntities
{
    public class BusinessTypeEntity
    {
        public short BusinessTypeId { get; set; }

        public string BusinessTypeName { get; set; }

        public string Description { get; set; }

        public bool IsActive { get; set; }
    }
}
