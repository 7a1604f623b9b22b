/*
 * Holds one order status: a short identifier, its name and a sequence number.
 */
namespace RenneLia.CommonEntities
{
    public class OrderStatusEntity
    {
        public short StatusId { get; set; }

        public string StatusName { get; set; }

        public short SequenceNumber { get; set; }
    }
}
