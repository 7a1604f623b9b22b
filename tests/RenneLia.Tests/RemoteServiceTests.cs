/*
 * Starts a local web server executable, or reuses one already listening, that answers the
 * program's remote service calls and writes what is posted into per-path .jsonl files under a
 * shared temp folder. xUnit creates one LocalWebServer for the test class through IClassFixture
 * and disposes it afterwards. Dispose kills the process only when this instance started it. The
 * tests drive the chat window and the sync form, then read the posted data back through Posted,
 * which parses only completed lines and flattens arrays.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.ChatForms;
using RenneLia.Common;
using RenneLia.Forms.OtherForms;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The local stand-in for the remote services, stubs/LocalWebServices (built beside the tests),
    /// started for the class on the addresses of the program's config and stopped after it; when one
    /// already listens (local-web-services.sh start keeps its posts in the same folder) it is used.
    /// </summary>
    public class LocalWebServer : IDisposable
    {
        /// <summary>
        /// This folder is shared with a server started outside the tests, so its files can hold
        /// posts from earlier runs.
        /// </summary>
        public static readonly string DataFolder = Path.Combine(Path.GetTempPath(), "local-web-services", "data");
        private readonly Process server;

        public LocalWebServer()
        {
            // If the port already accepts connections, no process is started and server stays
            // null.
            if (Listening())
                return;
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LocalWebServices.exe");
            // The test host's own config file is passed so the server listens on the same
            // addresses the program calls, together with the folder to write into.
            server = Process.Start(new ProcessStartInfo(exe, string.Format("\"{0}\" \"{1}\"", AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, DataFolder))
            {
                UseShellExecute = false
            });
            // The port is polled every 100 ms for up to 30 seconds. Startup fails early if the
            // process exits first.
            DateTime until = DateTime.Now.AddSeconds(30);
            while (!Listening())
            {
                if (server.HasExited || DateTime.Now > until)
                    throw new InvalidOperationException("The local web services did not start.");
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// The lines of a server file that the server has finished writing (each ends in a newline).
        /// </summary>
        public static string[] FinishedLines(string file)
        {
            string text = File.ReadAllText(file);
            // A line still being written has no newline yet, so it is cut off. For example,
            // "a\nb\nc" keeps "a\nb\n" and yields a and b. Text with no newline gives Substring(0,
            // 0), which is an empty array.
            return text.Substring(0, text.LastIndexOf('\n') + 1).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static bool Listening()
        {
            // Only the port of the QuickPayAPIURL setting is probed, on the loopback address.
            int port = new Uri(ConfigurationManager.AppSettings["QuickPayAPIURL"]).Port;
            using (var probe = new TcpClient())
            {
                // Wait returns false after two seconds without a connection. A refused connection
                // surfaces as an AggregateException from Wait and also counts as not listening.
                try { return probe.ConnectAsync("127.0.0.1", port).Wait(TimeSpan.FromSeconds(2)) && probe.Connected; }
                catch (AggregateException) { return false; }
            }
        }

        public void Dispose()
        {
            if (server != null && !server.HasExited)
            {
                server.Kill();
                server.WaitForExit();
            }
        }
    }

    /// <summary>
    /// The program's remote services (App.config: MessageAPIURL, SyncServiceEndPoint, QuickPayAPIURL)
    /// answered by their local stand-in.
    /// </summary>
    [Collection("program database")]
    public class RemoteServiceTests : IClassFixture<LocalWebServer>
    {
        private static readonly DateTime Dated = new DateTime(2026, 7, 10);
        private readonly ProgramDatabase database;

        /// <summary>
        /// The server parameter is unused here; taking it makes xUnit start the fixture before the
        /// first test of the class.
        /// </summary>
        public RemoteServiceTests(ProgramDatabase database, LocalWebServer server)
        {
            this.database = database;
            database.LogIn(Dated);
        }

        /// <summary>
        /// The objects the server holds for one POST path (batches taken apart).
        /// </summary>
        private static List<JToken> Posted(string path)
        {
            string file = Path.Combine(LocalWebServer.DataFolder, path + ".jsonl");
            // A posted JSON array is split into its elements, so batched and single posts are
            // searched alike.
            return LocalWebServer.FinishedLines(file).Select(JToken.Parse).SelectMany(t => t is JArray ? t.Children().ToList() : new List<JToken> { t }).ToList();
        }

        [Fact]
        public void AChatMessageSentComesBackInTheList()
        {
            // The random suffix keeps messages from earlier runs from matching.
            string text = "Chat note " + Guid.NewGuid().ToString("N").Substring(0, 8);
            Ui.Run(() =>
            {
                var form = new frmChatMainWindow();
                form.Show();
                var messages = Ui.Field<ListView>(form, "listViewMessages");
                var receive = Ui.Field<BackgroundWorker>(form, "backgroundWorkerReceive");
                Ui.WaitFor(() => !receive.IsBusy);
                Ui.Field<TextBox>(form, "txtMessage").Text = text;
                Ui.Field<Button>(form, "btnSend").PerformClick();
                // Messages are matched on their third column, the text, and the second column is
                // expected to hold the sender.
                Ui.WaitFor(() => messages.Items.Cast<ListViewItem>().Any(i => i.SubItems[2].Text == text), 30);
                ListViewItem sent = messages.Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == text);
                // The sender shown is the user's full name, or the login name when the full name
                // is empty.
                Assert.Equal(string.IsNullOrEmpty(GlobalVariables.UserFullName) ? GlobalVariables.LoginName : GlobalVariables.UserFullName, sent.SubItems[1].Text);
                Assert.Equal(string.Empty, Ui.Field<TextBox>(form, "txtMessage").Text);
                form.Close();
            });
        }

        [Fact]
        public void TheQuickPaySyncPostsTheCompanyWithItsAccountsAndSales()
        {
            Guid batchId, godownId;
            Guid productId = StockTests.AddProduct("QuickPay Tea 250g", 10, 40, out batchId, out godownId);
            Guid customer = StockTests.AddParty("QuickPay Tea Buyer", Enums.AccountGroupSystemIdEnum.SundryDebtors, Enums.AccountTypeEnum.Debtor);
            Guid salesId = StockTests.Sell(customer, productId, batchId, godownId, 2, 80);
            string invoiceNumber = new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetSale(salesId).InvoiceNumber;

            Ui.Run(() =>
            {
                var form = new frmQuickPaySync();
                form.Show();
                var status = Ui.Field<Control>(form, "lblSyncStatus");
                Ui.Field<Button>(form, "btnSync").PerformClick();
                // The wait ends on success or on "Sync failed.", so a failure is reported by the
                // next assertion rather than by a timeout.
                Ui.WaitFor(() => status.Text.EndsWith("complete.") || status.Text == "Sync failed.");
                Assert.Equal("Upload complete.", status.Text);
                form.Close();
            });

            string business = database.BusinessId.ToString();
            // The tenant is the first company of the database.
            Assert.Contains(Posted("api_Tenant"), t => (string)t["tenantId"] == business && (string)t["tenantName"] == "Shree Traders");
            Assert.Contains(Posted("api_Business"), b => (string)b["businessId"] == business && (string)b["businessName"] == "Shree Traders");
            Assert.Contains(Posted("api_Year"), y => (string)y["yearId"] == GlobalVariables.YearId.ToString() && (string)y["businessId"] == business);
            Assert.Contains(Posted("api_User"), u => (string)u["loginId"] == ProgramDatabase.AdminLogin && (string)u["businessId"] == business);
            Assert.Contains(Posted("api_Account"), a => (string)a["accountId"] == customer.ToString() && (string)a["accountName"] == "QuickPay Tea Buyer");
            // Last picks the newest upload of this sale if several runs posted it.
            JToken sale = Posted("api_Sales").Last(s => (string)s["salesId"] == salesId.ToString());
            Assert.Equal(invoiceNumber, (string)sale["invoiceNumber"]);
            // The sale was 2 x 80, so its grand total is 160.
            Assert.Equal(160m, (decimal)sale["grandTotal"]);

            // The login (in the constructor) sent its usage line to the sync service through SyncServerLog.
            Assert.Contains(Posted("SyncService_AddLogToServer"), l => (string)l["Detail"] == "After Authentication Loading Config" && (string)l["BusinessId"] == business);
        }
    }
}
