/*
 * Holds one payment mode as a short identifier and its name.
 */
namespace RenneLia.CommonEntities
{
    public class PaymentModeEntity
    {
        public short PayModeId { get; set; }

        public string PayMode { get; set; }
    }
}
