/*
 * Holds one division: a short identifier, an optional ConfigId and its name.
 */
namespace RenneLia.CommonEntities
{
    public class DivisionEntity
    {
        public short DivisionId { get; set; }

        public short? ConfigId { get; set; }

        public string DievisionName { get; set; }
    }
}
