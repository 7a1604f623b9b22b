// Stands in for the e-invoice / e-way bill API that GSTAPIURL names, as 018 GSTAPIOperationsBAL calls it
// (006 frmConfigMasterGSTAPI's test login among them):
//  - GET  /einvoice/authenticate?email=   headers username, password, client_id, client_secret, gstin:
//    a token for 6 hours when all are given and the GSTIN is well formed; data {AuthToken, TokenExpiry}.
//  - POST /einvoice/type/GENERATE/version/V1_03   header auth-token: the e-invoice from the posted
//    invoice; data {AckNo, AckDt, Irn, SignedInvoice, SignedQRCode, Status} and, when it holds EwbDtls,
//    the e-way bill {EwbNo, EwbDt, EwbValidTill}. The IRN is the SHA-256 (hex) of seller GSTIN, document
//    type, document number and financial year; the same document again is refused (2150 Duplicate IRN).
//  - POST /einvoice/type/GENERATE_EWAYBILL/version/V1_03   an e-way bill for an IRN made here.
//  - POST /ewaybillapi/v1.03/ewayapi/genewaybill   a stand-alone e-way bill; data {ewayBillNo, ewayBillDate, validUpto}.
// Every answer has status_cd ("1" done, "0" refused) and status_desc. Acknowledgement and e-way bill
// numbers run in sequence; what was made is appended to <data folder>/gst_einvoice.jsonl and
// gst_ewaybill.jsonl, which also carry the numbering over restarts. Signed documents are JWTs signed
// with a local key. An e-way bill is valid one day per 200 km begun, to the end of the last day.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LocalWebServices
{
    /// <summary>
    /// Requests are answered one at a time: a single background thread takes each request and calls
    /// Answer under one lock, so the token table and the numbering read from the jsonl files are
    /// touched by only one request at a time. Tokens live only in memory, so after a restart the
    /// caller must log in again. Acknowledgement and e-way bill numbers continue from the count of
    /// lines already written.
    /// </summary>
    public class GstApi
    {
        const string DateFormat = "yyyy-MM-dd HH:mm:ss";
        static readonly Regex Gstin = new Regex("^[0-9]{2}[A-Z]{5}[0-9]{4}[A-Z][1-9A-Z]Z[0-9A-Z]$");
        static readonly byte[] SigningKey = Encoding.UTF8.GetBytes("local-gst-api");

        readonly string einvoiceFile;
        readonly string ewayBillFile;
        readonly Dictionary<string, Tuple<string, DateTime>> tokens = new Dictionary<string, Tuple<string, DateTime>>();
        readonly object sync = new object();

        GstApi(string dataFolder)
        {
            einvoiceFile = Path.Combine(dataFolder, "gst_einvoice.jsonl");
            ewayBillFile = Path.Combine(dataFolder, "gst_ewaybill.jsonl");
        }

        /// <summary>
        /// Answers on the API's address in the background.
        /// </summary>
        public static void Start(Uri apiUrl, string dataFolder)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(apiUrl.GetLeftPart(UriPartial.Authority) + "/");
            listener.Start();
            Console.WriteLine("GST API on {0}", apiUrl);
            var api = new GstApi(dataFolder);
            new Thread(() => api.Run(listener)) { IsBackground = true }.Start();
        }

        void Run(HttpListener listener)
        {
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    JObject answer;
                    lock (sync)
                    {
                        answer = Answer(context.Request);
                    }
                    Console.WriteLine("{0} {1}: {2}", context.Request.HttpMethod, context.Request.Url.AbsolutePath, answer == null ? "404" : (string)answer["status_desc"]);
                    LocalServices.Respond(context, answer == null ? 404 : 200, answer == null ? string.Empty : answer.ToString(Formatting.None));
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("{0} {1}: {2}", context.Request.HttpMethod, context.Request.Url, ex);
                    LocalServices.Respond(context, 500, ex.Message);
                }
            }
        }

        JObject Answer(HttpListenerRequest request)
        {
            string path = request.Url.AbsolutePath;
            if (request.HttpMethod == "GET" && path == "/einvoice/authenticate")
            {
                return Authenticate(request.Headers);
            }
            if (request.HttpMethod != "POST")
            {
                return null;
            }
            JObject body;
            try
            {
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    body = JObject.Parse(reader.ReadToEnd());
                }
            }
            catch (JsonException ex)
            {
                return Refused("Invalid JSON: " + ex.Message);
            }
            switch (path)
            {
                case "/einvoice/type/GENERATE/version/V1_03":
                    return SignedIn(request.Headers) ? GenerateEInvoice(body) : Refused("Invalid auth token.");
                case "/einvoice/type/GENERATE_EWAYBILL/version/V1_03":
                    return SignedIn(request.Headers) ? GenerateEwayBillForIrn(body) : Refused("Invalid auth token.");
                case "/ewaybillapi/v1.03/ewayapi/genewaybill":
                    return GenerateEwayBill(request.Headers, body);
            }
            return null;
        }

        JObject Authenticate(System.Collections.Specialized.NameValueCollection headers)
        {
            if (new[] { "username", "password", "client_id", "client_secret" }.Any(h => string.IsNullOrEmpty(headers[h])) || !Gstin.IsMatch(headers["gstin"] ?? string.Empty))
            {
                return Refused("Invalid login credentials.");
            }
            string token = Convert.ToBase64String(Guid.NewGuid().ToByteArray()).TrimEnd('=');
            DateTime expiry = DateTime.Now.AddHours(6);
            tokens[token] = Tuple.Create(headers["gstin"], expiry);
            return Done("Authenticated.", new JObject
            {
                { "ClientId", headers["client_id"] },
                { "UserName", headers["username"] },
                { "AuthToken", token },
                { "TokenExpiry", expiry.ToString(DateFormat, CultureInfo.InvariantCulture) }
            });
        }

        bool SignedIn(System.Collections.Specialized.NameValueCollection headers)
        {
            Tuple<string, DateTime> token;
            return headers["auth-token"] != null && tokens.TryGetValue(headers["auth-token"], out token) && token.Item1 == headers["gstin"] && token.Item2 > DateTime.Now;
        }

        JObject GenerateEInvoice(JObject invoice)
        {
            string gstin = (string)invoice.SelectToken("SellerDtls.Gstin");
            string docType = (string)invoice.SelectToken("DocDtls.Typ");
            string docNumber = (string)invoice.SelectToken("DocDtls.No");
            DateTime docDate;
            if (string.IsNullOrEmpty(gstin) || string.IsNullOrEmpty(docType) || string.IsNullOrEmpty(docNumber)
                || !DateTime.TryParseExact((string)invoice.SelectToken("DocDtls.Dt"), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out docDate))
            {
                return Refused("The document details (seller GSTIN, type, number, date dd/MM/yyyy) are required.");
            }
            int year = docDate.Month >= 4 ? docDate.Year : docDate.Year - 1;
            string irn = Sha256(gstin + docType + docNumber + string.Format("{0}-{1:00}", year, (year + 1) % 100));
            List<JObject> made = Read(einvoiceFile);
            if (made.Any(e => (string)e["Irn"] == irn))
            {
                // With a 2150 refusal, the e-invoice service also returns the IRN, acknowledgement
                // number and date already issued, under InfoDtls. This stub gives only the error
                // text, so a caller cannot recover the earlier IRN from the reply.
                return Refused("[{\"ErrorCode\":\"2150\",\"ErrorMessage\":\"Duplicate IRN\"}]");
            }

            DateTime now = DateTime.Now;
            string ackNumber = (112610000000001L + made.Count).ToString(CultureInfo.InvariantCulture);
            var signedInvoice = (JObject)invoice.DeepClone();
            signedInvoice["AckNo"] = ackNumber;
            signedInvoice["AckDt"] = now.ToString(DateFormat, CultureInfo.InvariantCulture);
            signedInvoice["Irn"] = irn;
            var data = new JObject
            {
                { "AckNo", ackNumber },
                { "AckDt", now.ToString(DateFormat, CultureInfo.InvariantCulture) },
                { "Irn", irn },
                { "SignedInvoice", Jwt(new JObject { { "data", signedInvoice } }) },
                { "SignedQRCode", Jwt(new JObject { { "data", new JObject
                    {
                        { "SellerGstin", gstin },
                        { "BuyerGstin", invoice.SelectToken("BuyerDtls.Gstin") },
                        { "DocNo", docNumber },
                        { "DocTyp", docType },
                        { "DocDt", invoice.SelectToken("DocDtls.Dt") },
                        { "TotInvVal", invoice.SelectToken("ValDtls.TotInvVal") },
                        { "ItemCnt", invoice["ItemList"] is JArray ? ((JArray)invoice["ItemList"]).Count : 0 },
                        { "MainHsnCode", invoice.SelectToken("ItemList[0].HsnCd") },
                        { "Irn", irn },
                        { "IrnDt", now.ToString(DateFormat, CultureInfo.InvariantCulture) }
                    } } }) },
                { "Status", "ACT" },
                { "EwbNo", null },
                { "EwbDt", null },
                { "EwbValidTill", null },
                { "Remarks", null }
            };
            Append(einvoiceFile, new JObject { { "Irn", irn }, { "AckNo", ackNumber }, { "AckDt", data["AckDt"] }, { "Gstin", gstin }, { "DocTyp", docType }, { "DocNo", docNumber }, { "DocDt", invoice.SelectToken("DocDtls.Dt") } });

            JToken transport = invoice["EwbDtls"];
            if (transport != null && transport.Type == JTokenType.Object)
            {
                JObject ewayBill = MakeEwayBill(irn, (decimal?)transport["Distance"] ?? 0, (JObject)transport);
                data["EwbNo"] = ewayBill["EwbNo"];
                data["EwbDt"] = ewayBill["EwbDt"];
                data["EwbValidTill"] = ewayBill["EwbValidTill"];
            }
            return Done("E-invoice generated.", data);
        }

        JObject GenerateEwayBillForIrn(JObject transport)
        {
            string irn = (string)transport["Irn"];
            if (string.IsNullOrEmpty(irn) || !Read(einvoiceFile).Any(e => (string)e["Irn"] == irn))
            {
                return Refused("[{\"ErrorCode\":\"2283\",\"ErrorMessage\":\"IRN details are not found\"}]");
            }
            if (Read(ewayBillFile).Any(e => (string)e["Irn"] == irn))
            {
                return Refused("[{\"ErrorCode\":\"4002\",\"ErrorMessage\":\"E-way bill is already generated for this IRN\"}]");
            }
            return Done("E-way bill generated.", MakeEwayBill(irn, (decimal?)transport["Distance"] ?? 0, transport));
        }

        JObject GenerateEwayBill(System.Collections.Specialized.NameValueCollection headers, JObject bill)
        {
            if (string.IsNullOrEmpty(headers["client_id"]) || string.IsNullOrEmpty(headers["client_secret"]) || !Gstin.IsMatch(headers["gstin"] ?? string.Empty))
            {
                return Refused("Invalid login credentials.");
            }
            if (string.IsNullOrEmpty((string)bill["docNo"]) || (string)bill["fromGstin"] != headers["gstin"])
            {
                return Refused("The document number and the supplier's GSTIN (the one signed in) are required.");
            }
            decimal distance;
            decimal.TryParse((string)bill["transDistance"], NumberStyles.Number, CultureInfo.InvariantCulture, out distance);
            JObject made = MakeEwayBill(null, distance, bill);
            return Done("E-way bill generated.", new JObject { { "ewayBillNo", made["EwbNo"] }, { "ewayBillDate", made["EwbDt"] }, { "validUpto", made["EwbValidTill"] } });
        }

        /// <summary>
        /// The next e-way bill number, dated now, valid one day per 200 km begun.
        /// </summary>
        JObject MakeEwayBill(string irn, decimal distance, JObject details)
        {
            DateTime now = DateTime.Now;
            // Under the e-way bill rules, each day of validity ends at midnight of the day after
            // the bill is made. Here a bill ends at 23:59:59 on its last day, one day earlier.
            // Example: 350 km gives 2 days, so a bill made today is valid until 23:59:59 tomorrow.
            // A distance of 0, which the portal fills in from the PIN codes, simply gives one day
            // here.
            int days = Math.Max(1, (int)Math.Ceiling(distance / 200));
            var ewayBill = new JObject
            {
                { "EwbNo", (131000000001L + Read(ewayBillFile).Count).ToString(CultureInfo.InvariantCulture) },
                { "EwbDt", now.ToString(DateFormat, CultureInfo.InvariantCulture) },
                { "EwbValidTill", now.Date.AddDays(days).AddSeconds(-1).ToString(DateFormat, CultureInfo.InvariantCulture) }
            };
            var made = (JObject)ewayBill.DeepClone();
            made["Irn"] = irn;
            made["Details"] = details.DeepClone();
            Append(ewayBillFile, made);
            return ewayBill;
        }

        static string Sha256(string text)
        {
            using (var sha = SHA256.Create())
            {
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
            }
        }

        static string Jwt(JObject payload)
        {
            string signed = Base64Url(Encoding.UTF8.GetBytes("{\"alg\":\"HS256\",\"typ\":\"JWT\"}")) + "." + Base64Url(Encoding.UTF8.GetBytes(payload.ToString(Formatting.None)));
            using (var hmac = new HMACSHA256(SigningKey))
            {
                return signed + "." + Base64Url(hmac.ComputeHash(Encoding.ASCII.GetBytes(signed)));
            }
        }

        static string Base64Url(byte[] bytes)
        {
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        static List<JObject> Read(string file)
        {
            return File.Exists(file) ? File.ReadAllLines(file, Encoding.UTF8).Where(l => l.Length > 0).Select(JObject.Parse).ToList() : new List<JObject>();
        }

        static void Append(string file, JObject line)
        {
            File.AppendAllText(file, line.ToString(Formatting.None) + "\n", new UTF8Encoding(false));
        }

        static JObject Done(string description, JObject data)
        {
            return new JObject { { "status_cd", "1" }, { "status_desc", description }, { "data", data } };
        }

        static JObject Refused(string description)
        {
            return new JObject { { "status_cd", "0" }, { "status_desc", description } };
        }

    }
}
