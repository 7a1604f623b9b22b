/*
 * Builds an orders query for the chosen date range, downloads the service's XML answer, and turns
 * each Order element into an Order with its OrderItem list. The orders and their items, keyed by
 * order id, then go to frmVerifySave. All work happens in the Fetch click, on the UI thread. The
 * configuration comes only from the second constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml.Linq;
using MarketplaceWebServiceOrders.Model;
using RenneLia.OnlineStore.MWS.SqlHelper;

namespace RenneLia.OnlineStore.MWS.Forms
{
    /// <summary>
    /// Fetches the orders of a date range from the orders service of the business's configuration
    /// (ServiceURL) and shows them, with their items, in frmVerifySave. The service answers an XML
    /// list of Order elements, each holding its OrderItem elements; child element names are the
    /// Order and OrderItem property names.
    /// </summary>
    public partial class frmSyncMWSOrders : frmBaseForm
    {
        /// <summary>
        /// Null when the parameterless constructor was used; btnFetch_Click refuses to run in that
        /// case.
        /// </summary>
        private MWSConfigurationEntity configuration;

        public frmSyncMWSOrders()
        {
            InitializeComponent();
        }

        public frmSyncMWSOrders(MWSConfigurationEntity configuration)
            : this()
        {
            this.configuration = configuration;
            // The default range is the last seven days, ending today.
            dateTimePickerFrom.Value = DateTime.Today.AddDays(-7);
            dateTimePickerTo.Value = DateTime.Today;
            if (configuration != null)
            {
                lblSeller.Text = string.Format("Seller: {0}  Marketplace: {1}", configuration.SellerId, configuration.MarketplaceId);
            }
        }

        private void btnFetch_Click(object sender, EventArgs e)
        {
            if (configuration == null || string.IsNullOrEmpty(configuration.ServiceURL))
            {
                MessageBox.Show("Configure the marketplace account (Service URL) first.");
                return;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                // Only the date part is sent. The end date gets one day added, so a To date at
                // midnight becomes the next midnight and orders placed on the To day are included.
                string query = string.Format("?SellerId={0}&MarketplaceId={1}&AWSAccessKeyId={2}&CreatedAfter={3:yyyy-MM-dd}&CreatedBefore={4:yyyy-MM-dd}",
                    Uri.EscapeDataString(configuration.SellerId ?? string.Empty), Uri.EscapeDataString(configuration.MarketplaceId ?? string.Empty),
                    Uri.EscapeDataString(configuration.AccessKey ?? string.Empty), dateTimePickerFrom.Value, dateTimePickerTo.Value.AddDays(1));
                XDocument document;
                using (WebClient client = new WebClient())
                {
                    // DownloadString blocks until the answer arrives. Network errors and XML that
                    // fails to parse both end in the catch below.
                    document = XDocument.Parse(client.DownloadString(configuration.ServiceURL + query));
                }

                List<Order> orders = new List<Order>();
                Dictionary<string, List<OrderItem>> orderItems = new Dictionary<string, List<OrderItem>>();
                foreach (XElement orderElement in document.Descendants("Order"))
                {
                    // A missing element gives null through the string casts and the ?? default
                    // through the nullable ones. An element whose text cannot be converted throws,
                    // which aborts the whole fetch.
                    Order order = new Order
                    {
                        AmazonOrderId = (string)orderElement.Element("AmazonOrderId"),
                        PurchaseDate = (DateTime?)orderElement.Element("PurchaseDate") ?? DateTime.MinValue,
                        BuyerName = (string)orderElement.Element("BuyerName"),
                        OrderStatus = (string)orderElement.Element("OrderStatus"),
                        OrderValue = (decimal?)orderElement.Element("OrderValue") ?? 0M,
                        ShippingAddressState = (string)orderElement.Element("ShippingAddressState"),
                        IsReplacementOrder = (bool?)orderElement.Element("IsReplacementOrder") ?? false,
                        IsBusinessOrder = (bool?)orderElement.Element("IsBusinessOrder") ?? false
                    };
                    orders.Add(order);
                    // Items are keyed by order id. A repeated id replaces the earlier item list,
                    // yet both orders stay in the list. A missing id throws, because a Dictionary
                    // rejects a null key.
                    orderItems[order.AmazonOrderId] = orderElement.Descendants("OrderItem").Select(itemElement => new OrderItem
                    {
                        SellerSKU = (string)itemElement.Element("SellerSKU"),
                        ASIN = (string)itemElement.Element("ASIN"),
                        Title = (string)itemElement.Element("Title"),
                        QuantityShipped = (decimal?)itemElement.Element("QuantityShipped") ?? 0M,
                        ItemPriceValue = (decimal?)itemElement.Element("ItemPriceValue") ?? 0M,
                        ItemTaxValue = (decimal?)itemElement.Element("ItemTaxValue") ?? 0M
                    }).ToList();
                }
                lblOrderCount.Text = string.Format("Orders: {0}", orders.Count);

                frmVerifySave verifySave = new frmVerifySave();
                verifySave.BindOrder(orders, orderItems);
                verifySave.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on success and on failure, so the wait cursor never stays on.
                Cursor = Cursors.Default;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
