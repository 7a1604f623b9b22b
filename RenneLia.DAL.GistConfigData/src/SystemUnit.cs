/*
 * Holds only a unit name, with no key or business link of its own.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    public class SystemUnit
    {
        public string UnitName { get; set; }
    }
}
