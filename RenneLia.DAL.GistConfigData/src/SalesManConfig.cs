/*
 * Salesman settings for one business: three independent flags for purchase, sales and
 * payment/receipt, linked to BusinessConfiguration.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System;
    
    public class SalesManConfig
    {
        public System.Guid BusinessId { get; set; }
        public bool EnableForPurchase { get; set; }
        public bool EnableForSales { get; set; }
        public bool EnableForPaymentReceipt { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}
