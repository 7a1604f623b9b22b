/*
 * Holds one stock transfer type as a short identifier and its name.
 */
namespace RenneLia.CommonEntities
{
    public class StockTransferTypeEntity
    {
        public short TypeId { get; set; }

        public string TypeName { get; set; }
    }
}
