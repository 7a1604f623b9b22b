/*
 * Per-event delivery flags plus an owner mobile string. AlertSettings creates one in its
 * constructor; every flag starts false and OwnerMobile starts null.
 */
namespace RenneLia.Common.Settings
{
    public class DeliveryOptions
    {
        #region Properties

        public bool SalesInvoice { get; set; }

        public bool RepaireReceive { get; set; }

        public bool RepaireCompleted { get; set; }

        public bool AmountReceive { get; set; }

        public bool AmountDue { get; set; }

        public bool DailySummary { get; set; }

        public string OwnerMobile { get; set; }

        public bool Payment { get; set; }

        public bool Receipt { get; set; }

        #endregion
    }
}
