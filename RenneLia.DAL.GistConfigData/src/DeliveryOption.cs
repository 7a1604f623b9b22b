/*
 * Row of on/off switches keyed by a short Id, plus an OwnerMobile string; it has no navigation
 * properties and links to no other entity in this model.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    public class DeliveryOption
    {
        public short Id { get; set; }
        public bool SalesInvoice { get; set; }
        public bool RepaireReceive { get; set; }
        public bool RepaireCompleted { get; set; }
        public bool AmountReceive { get; set; }
        public bool AmountDue { get; set; }
        public bool DailySummary { get; set; }
        public string OwnerMobile { get; set; }
        public bool Payment { get; set; }
        public bool Receipt { get; set; }
    }
}
