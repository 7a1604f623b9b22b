/*
 * Holds only a unit name, with no identifier or relations.
 */
namespace RenneLia.DAL.GistData
{
    public class SystemUnit
    {
        public string UnitName { get; set; }
    }
}
