/*
 * Salesman switches for purchase, sales and payment/receipt, tied to a business id; the
 * constructor turns on only EnableForSales, leaving the other two false.
 */
using System.Xml.Serialization;
using System;
using RenneLia.Enums;

namespace RenneLia.Common.Settings
{
    public class SalesManSettings
    {
        public SalesManSettings()
        {
            this.EnableForSales = true;
        }

        public Guid BusinessId { get; set; }

        public bool EnableForPurchase { get; set; }

        public bool EnableForSales { get; set; }

        public bool EnableForPaymentReceipt { get; set; }
    }
}
