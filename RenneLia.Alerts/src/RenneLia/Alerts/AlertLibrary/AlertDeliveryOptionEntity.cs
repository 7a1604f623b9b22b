/*
 * Holds on/off flags named SalesInvoice, RepaireReceive, RepaireCompleted, AmountReceive,
 * AmountDue and DailySummary, plus an OwnerMobile string, which AlertConfigOperations copies to
 * and from the single stored DeliveryOption row.
 */
using RenneLia.DAL.GistData;

namespace RenneLia.Alerts.AlertLibrary
{
    public class AlertDeliveryOptionEntity : AlertEntityBase
    {
        public bool SalesInvoice { get; set; }
        public bool RepaireReceive { get; set; }
        public bool RepaireCompleted { get; set; }

        public bool AmountReceive { get; set; }
        public bool AmountDue { get; set; }
        public bool DailySummary { get; set; }
        public string OwnerMobile { get; set; }
    }
}
