// Stands in for the marketplace orders service that the online store program (008, OnlineStore.MWS.exe)
// fetches from: its Configure dialog's Service URL, here App.config's MWSOrdersServiceURL. 008
// frmSyncMWSOrders GETs {url}?SellerId=&MarketplaceId=&AWSAccessKeyId=&CreatedAfter=&CreatedBefore= and reads
// an XML list of Order elements, each holding its OrderItem elements, child element names being the
// Order and OrderItem property names (stubs/MarketplaceWebServiceOrders).
// The orders served are those held in <data folder>/Orders.json, whatever the query: a JSON array of
// orders, each with the Order properties and an "OrderItems" array of OrderItem properties
// (Orders.sample.json beside this file; local-web-services.sh puts it there when none is held).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LocalWebServices
{
    public static class Orders
    {
        static Uri url;
        static string file;

        /// <summary>
        /// The service's address, or null when the settings name none.
        /// </summary>
        public static Uri Url
        {
            get { return url; }
        }

        public static void Read(Dictionary<string, string> settings, string dataFolder)
        {
            string address;
            if (settings.TryGetValue("MWSOrdersServiceURL", out address))
            {
                url = new Uri(address);
            }
            file = Path.Combine(dataFolder, "Orders.json");
        }

        /// <summary>
        /// Answers a GET of the service's address with the orders held; false when the request is
        /// for another service.
        /// </summary>
        public static bool Answer(HttpListenerContext context)
        {
            Uri request = context.Request.Url;
            if (url == null || context.Request.HttpMethod != "GET" || request.Port != url.Port
                || request.AbsolutePath.TrimEnd('/') != url.AbsolutePath.TrimEnd('/'))
            {
                return false;
            }
            var orders = new XElement("Orders");
            if (File.Exists(file))
            {
                using (var reader = new JsonTextReader(new StringReader(File.ReadAllText(file, Encoding.UTF8))) { DateParseHandling = DateParseHandling.None, FloatParseHandling = FloatParseHandling.Decimal })
                {
                    foreach (JObject order in JArray.Load(reader).Children<JObject>())
                    {
                        XElement element = Element("Order", order.Properties().Where(p => p.Name != "OrderItems"));
                        element.Add(new XElement("OrderItems", (order["OrderItems"] ?? new JArray()).Children<JObject>().Select(item => Element("OrderItem", item.Properties()))));
                        orders.Add(element);
                    }
                }
            }
            LocalServices.Respond(context, 200, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(new XDocument(new XElement("ListOrdersResult", orders)).ToString()));
            return true;
        }

        /// <summary>
        /// One element per property, its value as XML writes it (true/false, invariant numbers).
        /// </summary>
        static XElement Element(string name, IEnumerable<JProperty> properties)
        {
            return new XElement(name, properties.Select(p => new XElement(p.Name, p.Value.Type == JTokenType.Boolean ? (object)(bool)p.Value : (string)p.Value)));
        }
    }
}
