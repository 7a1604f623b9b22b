/*
 * Pairs a short payment mode id with its text name.
 */
namespace RenneLia.DAL.GistData
{
    public partial class PaymentMode
    {
        public short PayModeId { get; set; }
        public string PayMode { get; set; }
    }
}
