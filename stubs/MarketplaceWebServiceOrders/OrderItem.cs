// Stands in for MarketplaceWebServiceOrders.Model.OrderItem (Amazon MWS Orders client library): the members 008 reads.
namespace MarketplaceWebServiceOrders.Model
{
    /// <summary>
    /// One line of a marketplace order.
    /// </summary>
    public class OrderItem
    {
        public string SellerSKU { get; set; }
        public string ASIN { get; set; }
        public string Title { get; set; }
        public decimal QuantityShipped { get; set; }
        /// <summary>
        /// The line's price and tax amounts.
        /// </summary>
        public decimal ItemPriceValue { get; set; }
        public decimal ItemTaxValue { get; set; }
    }
}
