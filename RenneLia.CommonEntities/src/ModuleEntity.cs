/*
 * Holds one module as a short identifier and a name.
 */
namespace RenneLia.CommonEntities
{
    public class ModuleEntity
    {
        public short ModuleId { get; set; }

        public string ModuleName { get; set; }
    }
}
