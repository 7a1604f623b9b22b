namespace RenneLia.BusinessEntities
{
    /// <summary>
    /// AlertDeliveryOptionEntity
    /// </summary>
    public class AlertDeliveryOptionEntity
    {
        /// <summary>
        /// Sales Invoice Delivery Flag
        /// </summary>
        public bool SalesInvoice { get; set; }

        /// <summary>
        /// Repaire Receive Flag
        /// </summary>
        public bool RepaireReceive { get; set; }

        /// <summary>
        /// Repaire Completed Flag
        /// </summary>
        public bool RepaireCompleted { get; set; }

        /// <summary>
        /// Daily Amount Recieve Summary Flag
        /// </summary>
        public bool AmountReceive { get; set; }

        /// <summary>
        /// Amount Due Flag
        /// </summary>
        public bool AmountDue { get; set; }

        /// <summary>
        /// Daily Summary Flag
        /// </summary>
        public bool DailySummary { get; set; }

        /// <summary>
        /// Owner Mobile
        /// </summary>
        public string OwnerMobile { get; set; }
        /// <summary>
        /// Plain bool like the flags above, so it defaults to false when not set.
        /// </summary>
        public bool Payment { get; set; }
        public bool Receipt { get; set; }
    }
}
