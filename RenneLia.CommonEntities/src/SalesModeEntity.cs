/*
 * Holds one sales mode as a short identifier and its name.
 */
namespace RenneLia.CommonEntities
{
    public class SalesModeEntity
    {
        public short ModeId { get; set; }

        public string ModeName { get; set; }
    }
}
