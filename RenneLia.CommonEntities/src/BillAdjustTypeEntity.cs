/*
 * Holds one bill adjustment type as a short identifier and a name.
 */
namespace RenneLia.CommonEntities
{
    public class BillAdjustTypeEntity 
    {
        public short TypeId { get; set; }

        public string TypeName { get; set; }
    }
}
