/*
 * Holds one scheme type as a short identifier and its name.
 */
namespace RenneLia.CommonEntities
{
    public class SchemeTypeEntity
    {
        public short TypeId { get; set; }

        public string TypeName { get; set; }
    }
}
