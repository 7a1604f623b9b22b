// Stands in for the remote web services the main program names in its App.config appSettings:
//  - MessageAPIURL, the message service: 006 frmChatMainWindow GETs {url}/chat?businessId= (the
//    business's chat messages as a JSON array) and POSTs one message to {url}/chat; 011
//    SendAlertOperations.SendWhatsApp POSTs a WhatsApp message with its invoice file to {url}.
//  - SyncServiceEndPoint, the sync service: 006 SyncServerLog POSTs usage log lines to
//    {url}AddLogToServer; 063 WebSyncOperations (006 Menu/BackgroundThread) GETs
//    {url}<last-update method>/{businessId} and POSTs the business, account groups, accounts and
//    ledger sums to {url}CreateUpdate...
//  - QuickPayAPIURL, the QuickPay API: 006 frmQuickPaySync POSTs JSON to {url}/Tenant, /Business,
//    /Year, /User, /Account, /AccountBalance and /Sales.
//  - GSTAPIURL, the e-invoice / e-way bill API (GstApi.cs), and the AI server's recommendations
//    (Recommendations.cs), each on its own listener.
// One HttpListener on the three addresses. Chat messages are kept in memory per business; every
// other POST is appended as one JSON line to <data folder>/<its path, '/' as '_'>.jsonl, and the
// sync service's last-update GETs are answered from those lines.
// Orders.cs and AddIns.cs serve the online store's orders (MWSOrdersServiceURL) and the add-ins list (AddInsPluginListURL).
//
//   mono LocalWebServices.exe <App.config holding the three settings> <data folder>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LocalWebServices
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: LocalWebServices.exe <App.config> <data folder>");
                return 2;
            }
            var settings = new Dictionary<string, string>();
            foreach (XElement setting in XDocument.Load(args[0]).Descendants("appSettings").Elements("add"))
            {
                settings[(string)setting.Attribute("key")] = (string)setting.Attribute("value");
            }
            Directory.CreateDirectory(args[1]);
            // The e-invoice / e-way bill API (GstApi.cs) and the AI server's recommendations (Recommendations.cs,
            // settings from the AI program's config, AI_CONFIG or Gist.AI.exe.config beside this program).
            GstApi.Start(new Uri(settings["GSTAPIURL"]), args[1]);
            Recommendations.Start(Environment.GetEnvironmentVariable("AI_CONFIG") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Gist.AI.exe.config"));
            Orders.Read(settings, args[1]);
            AddIns.Read(settings);
            // The alert e-mails' mail server (MailServer.cs) on MAIL_SERVER_PORT (2525), its mails under <data folder>/mail.
            new System.Threading.Thread(new MailServer(int.Parse(Environment.GetEnvironmentVariable("MAIL_SERVER_PORT") ?? "2525"), Path.Combine(args[1], "mail")).Run) { IsBackground = true }.Start();
            new LocalServices(new Uri(settings["MessageAPIURL"]), new Uri(settings["SyncServiceEndPoint"]), new Uri(settings["QuickPayAPIURL"]), args[1]).Run();
            return 0;
        }
    }

    public class LocalServices
    {
        static readonly string[] SyncPosts = { "AddLogToServer", "CreateUpdateBusiness", "CreateUpdateAccountGroups", "CreateUpdateAccounts", "CreateUpdateAccountLedgerSum" };
        static readonly string[] QuickPayPosts = { "Tenant", "Business", "Year", "User", "Account", "AccountBalance", "Sales" };

        /// <summary>
        /// Each last-update query of the sync service: the POST it is answered from and the date
        /// field whose latest value it returns.
        /// </summary>
        static readonly Dictionary<string, Tuple<string, string>> SyncLastUpdates = new Dictionary<string, Tuple<string, string>>
        {
            { "GetBusinessLastUpdate", Tuple.Create("CreateUpdateBusiness", "UpdatedOn") },
            { "GetLastUpdatedAccount", Tuple.Create("CreateUpdateAccounts", "UpdatedOn") },
            { "GetLastUpdatedAccountLedgerSum", Tuple.Create("CreateUpdateAccountLedgerSum", "Dated") },
            { "GetLastUpdateAccountdGroup", Tuple.Create("CreateUpdateAccountGroups", "UpdatedOn") }
        };

        readonly Uri messageUrl;
        readonly Uri syncUrl;
        readonly Uri quickPayUrl;
        readonly string dataFolder;
        readonly Dictionary<Guid, List<string>> chats = new Dictionary<Guid, List<string>>();

        public LocalServices(Uri messageUrl, Uri syncUrl, Uri quickPayUrl, string dataFolder)
        {
            this.messageUrl = messageUrl;
            this.syncUrl = syncUrl;
            this.quickPayUrl = quickPayUrl;
            this.dataFolder = dataFolder;
        }

        /// <summary>
        /// Answers the requests one at a time until the process is stopped.
        /// </summary>
        public void Run()
        {
            using (var listener = new HttpListener())
            {
                foreach (string prefix in new[] { messageUrl, syncUrl, quickPayUrl, Orders.Url, AddIns.Url }.Where(s => s != null).Select(s => s.GetLeftPart(UriPartial.Authority) + "/").Distinct())
                {
                    listener.Prefixes.Add(prefix);
                }
                listener.Start();
                Console.WriteLine("Listening on {0}, {1}, {2}; posts kept in {3}", messageUrl, syncUrl, quickPayUrl, dataFolder);
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    try
                    {
                        Answer(context);
                    }
                    catch (JsonException ex)
                    {
                        Respond(context, 400, ex.Message);
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine("{0} {1}: {2}", context.Request.HttpMethod, context.Request.Url, ex);
                        try
                        {
                            Respond(context, 500, ex.Message);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        void Answer(HttpListenerContext context)
        {
            Uri url = context.Request.Url;
            bool isPost = context.Request.HttpMethod == "POST";
            if (Orders.Answer(context) || AddIns.Answer(context))
            {
                return;
            }
            string body = null;
            if (isPost)
            {
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
            }

            string name = Under(messageUrl, url);
            if (name == "chat" && isPost)
            {
                AddChatMessage(body);
                Respond(context, 200, string.Empty);
                return;
            }
            if (name == "chat")
            {
                Respond(context, 200, ChatMessages(context.Request.QueryString["businessId"]));
                return;
            }
            if (name == string.Empty && isPost)
            {
                Append(messageUrl, name, body);
                Respond(context, 200, string.Empty);
                return;
            }

            name = Under(syncUrl, url);
            if (name != null && isPost && SyncPosts.Contains(name))
            {
                Append(syncUrl, name, body);
                Respond(context, 200, string.Empty);
                return;
            }
            string[] query = name == null ? new string[0] : name.Split('/');
            if (!isPost && query.Length == 2 && SyncLastUpdates.ContainsKey(query[0]))
            {
                Respond(context, 200, LastUpdate(SyncLastUpdates[query[0]], Guid.Parse(query[1])));
                return;
            }

            name = Under(quickPayUrl, url);
            if (name != null && isPost && QuickPayPosts.Contains(name))
            {
                Append(quickPayUrl, name, body);
                Respond(context, 200, string.Empty);
                return;
            }
            Respond(context, 404, string.Empty);
        }

        /// <summary>
        /// The request's path below the service's address ("" for the address itself), or null when
        /// the request is not for this service.
        /// </summary>
        static string Under(Uri service, Uri request)
        {
            string basePath = service.AbsolutePath.TrimEnd('/') + "/";
            if (request.Port != service.Port)
            {
                return null;
            }
            if (request.AbsolutePath + "/" == basePath)
            {
                return string.Empty;
            }
            return request.AbsolutePath.StartsWith(basePath, StringComparison.Ordinal) ? request.AbsolutePath.Substring(basePath.Length) : null;
        }

        static JToken Parse(string json)
        {
            // Dates stay the text the caller sent.
            using (var reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None })
            {
                return JToken.ReadFrom(reader);
            }
        }

        string FileOf(Uri service, string name)
        {
            return Path.Combine(dataFolder, (service.AbsolutePath.Trim('/') + "/" + name).Trim('/').Replace('/', '_') + ".jsonl");
        }

        void Append(Uri service, string name, string body)
        {
            File.AppendAllText(FileOf(service, name), Parse(body).ToString(Formatting.None) + "\n", new UTF8Encoding(false));
        }

        void AddChatMessage(string body)
        {
            JToken message = Parse(body);
            Guid businessId = Guid.Parse((string)message["BusinessId"]);
            if (!chats.ContainsKey(businessId))
            {
                chats[businessId] = new List<string>();
            }
            chats[businessId].Add(message.ToString(Formatting.None));
        }

        string ChatMessages(string businessId)
        {
            List<string> messages;
            Guid id;
            if (!Guid.TryParse(businessId, out id) || !chats.TryGetValue(id, out messages))
            {
                return "[]";
            }
            return "[" + string.Join(",", messages) + "]";
        }

        /// <summary>
        /// The latest date (a DataContractJsonSerializer "/Date(ms+zone)/") posted for the business,
        /// as {"BusinessId","UpdatedOn"}; an empty body when nothing was posted for it.
        /// </summary>
        string LastUpdate(Tuple<string, string> source, Guid businessId)
        {
            string file = FileOf(syncUrl, source.Item1);
            string latest = null;
            long latestMilliseconds = long.MinValue;
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                {
                    JToken posted = Parse(line);
                    foreach (JToken item in posted is JArray ? posted.Children().ToList() : new List<JToken> { posted })
                    {
                        Guid itemBusinessId;
                        string dated = (string)item[source.Item2];
                        Match milliseconds = dated == null ? Match.Empty : Regex.Match(dated, @"^/Date\((-?\d+)");
                        if (Guid.TryParse((string)item["BusinessId"], out itemBusinessId) && itemBusinessId == businessId && milliseconds.Success
                            && long.Parse(milliseconds.Groups[1].Value) > latestMilliseconds)
                        {
                            latestMilliseconds = long.Parse(milliseconds.Groups[1].Value);
                            latest = dated;
                        }
                    }
                }
            }
            if (latest == null)
            {
                return string.Empty;
            }
            return string.Format("{{\"BusinessId\":\"{0}\",\"UpdatedOn\":\"{1}\"}}", businessId, latest.Replace("/", "\\/"));
        }

        internal static void Respond(HttpListenerContext context, int status, string body)
        {
            Respond(context, status, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(body));
        }

        /// <summary>
        /// Every service's answer: the status, the content and its type, then the response closed.
        /// </summary>
        internal static void Respond(HttpListenerContext context, int status, string contentType, byte[] bytes)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
