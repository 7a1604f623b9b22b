/*
 * Per-business switches for salesmen in purchase, sales and payment or receipt entries.
 */
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class SalesManConfigEntity
    {
        public Guid BusinessId { get; set; }
        public bool EnableForPurchase { get; set; }
        public bool EnableForSales { get; set; }
        public bool EnableForPaymentReceipt { get; set; }
    }
}
