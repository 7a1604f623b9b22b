// Stands in for MarketplaceWebServiceOrders.Model.Order (Amazon MWS Orders client library): the members 008 reads.
using System;

namespace MarketplaceWebServiceOrders.Model
{
    /// <summary>
    /// One marketplace order as listed by the orders service.
    /// </summary>
    public class Order
    {
        public string AmazonOrderId { get; set; }
        public DateTime PurchaseDate { get; set; }
        public string BuyerName { get; set; }
        public string OrderStatus { get; set; }
        /// <summary>
        /// The order total.
        /// </summary>
        public decimal OrderValue { get; set; }
        public string ShippingAddressState { get; set; }
        public bool IsReplacementOrder { get; set; }
        public bool IsBusinessOrder { get; set; }
    }
}
