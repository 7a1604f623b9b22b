/*
 * Holds one buyer type as a short identifier and its display text.
 */
namespace RenneLia.CommonEntities
{
    public class BuyerTypeEntity 
    {
        public short TypeId { get; set; }

        public string BuyerType { get; set; }
    }
}
