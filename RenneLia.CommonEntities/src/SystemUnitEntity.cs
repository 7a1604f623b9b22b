/*
 * Holds one unit name, with no identifier of its own.
 */
namespace RenneLia.CommonEntities
{
    public class SystemUnitEntity
    {
        public string UnitName { get; set; }
    }
}
