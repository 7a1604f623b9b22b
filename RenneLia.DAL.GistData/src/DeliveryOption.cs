/*
 * Holds on-off switches for events such as SalesInvoice, RepaireReceive, RepaireCompleted, amounts
 * and DailySummary, plus an owner mobile number string.
 */
namespace RenneLia.DAL.GistData
{
    public partial class DeliveryOption
    {
        public short Id { get; set; }
        public bool SalesInvoice { get; set; }
        public bool RepaireReceive { get; set; }
        public bool RepaireCompleted { get; set; }
        public bool AmountReceive { get; set; }
        public bool AmountDue { get; set; }
        public bool DailySummary { get; set; }
        public string OwnerMobile { get; set; }
    }
}
