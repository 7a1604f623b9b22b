// Stands in for the AI server's recommendation service, which 032 ctlItemRecommendationsLabel (the
// sales screen, once the AI program has uploaded the business's data) asks at http://{AIHost}/recommendations/:
//  - GET SimilarItemRecommendations/{business id without hyphens}/{customer id}: the products most
//    often bought in the same sale as the products the customer has bought (not those themselves);
//    score = the share of those sales that hold the product.
//  - GET PopularityItemRecommendations/{business id without hyphens}/{customer id}: the most sold
//    products of the business; score = the quantity sold.
// Both are worked out on each request from the business's latest SalesDetail upload (one line per
// sales line) that Gist.AI.exe put on the SFTP server: /home/{AIUserId}/data/{install id}_{business id}_SalesDetail.csv.
// The answer is what the label parses: a pandas DataFrame's to_json ({"ProductId":{"0":id,...},
// "score":{"0":n,...}}) sent as a JSON string with a trailing newline.
// AIHost and AIUserId are read from the AI program's config (Gist.AI.exe.config).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LocalWebServices
{
    public class Recommendations
    {
        const int Count = 10;

        readonly string uploadFolder;

        Recommendations(string uploadFolder)
        {
            this.uploadFolder = uploadFolder;
        }

        /// <summary>
        /// Answers on http://{AIHost}/recommendations/ in the background, from the uploads of the
        /// AI program's config's SFTP user. Port 80 needs root: when it can't be had, the other
        /// services still run.
        /// </summary>
        public static void Start(string aiConfig)
        {
            try
            {
                Listen(aiConfig);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Recommendations not started: {0}", ex.Message);
            }
        }

        static void Listen(string aiConfig)
        {
            var settings = XDocument.Load(aiConfig).Descendants("appSettings").Elements("add")
                .ToDictionary(s => (string)s.Attribute("key"), s => (string)s.Attribute("value"));
            var listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://{0}/recommendations/", settings["AIHost"]));
            listener.Start();
            var service = new Recommendations(Path.Combine("/home", settings["AIUserId"], "data"));
            Console.WriteLine("Recommendations on http://{0}/recommendations/ from the uploads in {1}", settings["AIHost"], service.uploadFolder);
            new Thread(() => service.Run(listener)) { IsBackground = true }.Start();
        }

        void Run(HttpListener listener)
        {
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    string[] path = context.Request.Url.AbsolutePath.Trim('/').Split('/');
                    if (path.Length != 4 || (path[1] != "SimilarItemRecommendations" && path[1] != "PopularityItemRecommendations"))
                    {
                        LocalServices.Respond(context, 404, string.Empty);
                        continue;
                    }
                    List<string[]> lines = SalesLines(Guid.ParseExact(path[2], "N"));
                    if (lines == null)
                    {
                        LocalServices.Respond(context, 404, "No sales uploaded for this business.");
                        continue;
                    }
                    Guid customerId = Guid.Parse(path[3]);
                    var scores = path[1] == "SimilarItemRecommendations" ? Similar(lines, customerId) : Popular(lines);
                    LocalServices.Respond(context, 200, DataFrameJson(scores));
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("{0}: {1}", context.Request.Url, ex);
                    LocalServices.Respond(context, 500, ex.Message);
                }
            }
        }

        /// <summary>
        /// The sales lines of the business's latest SalesDetail upload as (sale, customer, product,
        /// quantity), or null when none was uploaded.
        /// </summary>
        List<string[]> SalesLines(Guid businessId)
        {
            FileInfo upload = Directory.Exists(uploadFolder)
                ? new DirectoryInfo(uploadFolder).GetFiles("*_" + businessId + "_SalesDetail.csv").OrderByDescending(f => f.LastWriteTimeUtc).FirstOrDefault()
                : null;
            if (upload == null)
            {
                return null;
            }
            string[] rows = File.ReadAllLines(upload.FullName, Encoding.UTF8);
            List<string> header = rows[0].Split(',').ToList();
            int dated = header.IndexOf("Dated"), invoice = header.IndexOf("InvoiceNumber"), customer = header.IndexOf("CustomerId"),
                product = header.IndexOf("ProductId"), quantity = header.IndexOf("Quantity");
            return rows.Skip(1).Where(r => r.Length > 0).Select(r => r.Split(','))
                .Select(f => new[] { f[dated] + "/" + f[invoice] + "/" + f[customer], f[customer], f[product], f[quantity] }).ToList();
        }

        static List<KeyValuePair<string, decimal>> Similar(List<string[]> lines, Guid customerId)
        {
            var bought = new HashSet<string>(lines.Where(l => Guid.Parse(l[1]) == customerId).Select(l => l[2]));
            var sales = lines.GroupBy(l => l[0]).Select(s => new HashSet<string>(s.Select(l => l[2]))).Where(s => s.Overlaps(bought)).ToList();
            return sales.SelectMany(s => s).Where(p => !bought.Contains(p)).GroupBy(p => p)
                .Select(p => new KeyValuePair<string, decimal>(p.Key, Math.Round((decimal)p.Count() / sales.Count, 4)))
                .OrderByDescending(p => p.Value).ThenBy(p => p.Key).Take(Count).ToList();
        }

        static List<KeyValuePair<string, decimal>> Popular(List<string[]> lines)
        {
            return lines.GroupBy(l => l[2])
                .Select(p => new KeyValuePair<string, decimal>(p.Key, p.Sum(l => decimal.Parse(l[3], CultureInfo.InvariantCulture))))
                .OrderByDescending(p => p.Value).ThenBy(p => p.Key).Take(Count).ToList();
        }

        static string DataFrameJson(List<KeyValuePair<string, decimal>> scores)
        {
            var frame = new JObject
            {
                { "ProductId", new JObject(scores.Select((s, i) => new JProperty(i.ToString(CultureInfo.InvariantCulture), s.Key))) },
                { "score", new JObject(scores.Select((s, i) => new JProperty(i.ToString(CultureInfo.InvariantCulture), s.Value))) }
            };
            return JsonConvert.SerializeObject(frame.ToString(Formatting.None)) + "\n";
        }

    }
}
