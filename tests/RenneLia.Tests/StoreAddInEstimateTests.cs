/*
 * Runs three windows end to end against the shared program database and the locally served web
 * service. The first test writes one order into the server's data folder and picks the logged-in
 * business on the main window. A WinForms timer then answers each modal dialog in turn until the
 * verify window's order tree has been read. The second test clears any earlier install, then waits
 * for the served add-in to be listed, downloaded and unpacked. The third saves an enabled estimate
 * and reads the login window's estimate list, and a finally block switches the estimate off again.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.Common;
using RenneLia.CustomControls;
using RenneLia.Forms.BusinessForms;
using RenneLia.Login;
using RenneLia.OnlineStore.MWS.Forms;
using RenneLia.Utility.AddIns;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The online store's order fetch and the Add-Ins Manager against their local stand-ins
    /// (stubs/LocalWebServices), and the estimate option as the login window's E* list shows it.
    /// </summary>
    [Collection("program database")]
    public class StoreAddInEstimateTests : IClassFixture<LocalWebServer>
    {
        /// <summary>
        /// Kept for its business id; the collection shares one database across test classes, so
        /// rows are matched by this id.
        /// </summary>
        private readonly ProgramDatabase database;

        /// <summary>
        /// Taking the class fixture makes xUnit create the server once, before the first test of
        /// this class runs; logging in on every construction gives each test a fresh session on the
        /// same day.
        /// </summary>
        public StoreAddInEstimateTests(ProgramDatabase database, LocalWebServer server)
        {
            this.database = database;
            database.LogIn(new DateTime(2026, 12, 10));
        }

        [Fact]
        public void TheStoreConfiguredForABusinessFetchesTheOrdersTheServiceHolds()
        {
            // A new suffix on every run keeps the order id unique, so the final assertion can
            // match only the row this run wrote.
            string orderId = "402-" + Guid.NewGuid().ToString("N").Substring(0, 7);
            // Overwrites the service's order file, so the fetch returns exactly this one order
            // with one line; its value of 1180 is the 1000 item price plus 180 tax.
            File.WriteAllText(Path.Combine(LocalWebServer.DataFolder, "Orders.json"), "[{\"AmazonOrderId\":\"" + orderId + "\",\"PurchaseDate\":\"2026-12-09T10:00:00\","
                + "\"BuyerName\":\"Asha Rao\",\"OrderStatus\":\"Shipped\",\"OrderValue\":1180.00,\"IsBusinessOrder\":true,"
                + "\"OrderItems\":[{\"SellerSKU\":\"SKU-TEA\",\"Title\":\"Green tea\",\"QuantityShipped\":2,\"ItemPriceValue\":1000.00,\"ItemTaxValue\":180.00}]}]");
            // Set inside the UI thread's lambda and read after Ui.Run returns.
            string businessName = null;
            string[] fetched = null;
            // Guards against clicking Fetch again on a later tick while the first fetch's windows
            // are still open.
            bool fetching = false;
            Ui.Run(() =>
            {
                var form = new frmMain();
                form.Show();
                var businesses = Ui.Field<ToolStripSplitButton>(form, "tsdBusinessList");
                businesses.PerformButtonClick();
                // The split button is clicked before its items are searched; First throws if no
                // item's tagged configuration belongs to the logged-in business.
                ToolStripItem business = businesses.DropDownItems.Cast<ToolStripItem>().First(i => ((BusinessEntities.BusinessConfigurationEntity)i.Tag).BusinessId == database.BusinessId);
                businessName = business.Text;
                business.PerformClick();
                // Taken before Configure so that its Enabled state can be asserted once Configure
                // has saved.
                var fetch = Ui.Field<ToolStripButton>(form, "tsbSyncSalesOrder");

                // Each dialog, modal, is answered from a timer: Configure saves, Fetch fetches, the verify window is read and closed.
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // Copied with ToList because closing a form inside the loop changes
                        // Application.OpenForms while it is being enumerated.
                        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                        {
                            if (open.Modal && open.GetType().Name.Contains("MessageBox"))
                            {
                                // A failed fetch says why in a message box; closed, the test fails on what was fetched.
                                open.Close();
                            }
                            else if (open is frmConfigure configure && open.Visible)
                            {
                                Ui.Field<System.Windows.Forms.TextBox>(configure, "txtSellerId").Text = "A1SELLER";
                                Ui.Field<System.Windows.Forms.TextBox>(configure, "txtAccessKey").Text = "AKID";
                                Ui.Field<System.Windows.Forms.TextBox>(configure, "txtSecretKey").Text = "SECRET";
                                // The service URL comes from the test's app settings, so the saved
                                // configuration sends the fetch to the local server.
                                Ui.Field<System.Windows.Forms.TextBox>(configure, "txtServiceURL").Text = System.Configuration.ConfigurationManager.AppSettings["MWSOrdersServiceURL"];
                                Ui.Field<Button>(configure, "btnSave").PerformClick();
                            }
                            else if (open is frmVerifySave verify && open.Visible)
                            {
                                // Keeps each node's text; the assertion at the end looks for one
                                // node that holds the id, the buyer and the value together.
                                fetched = Ui.Field<TreeView>(verify, "treeViewOrders").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                                verify.Close();
                            }
                            else if (open is frmSyncMWSOrders sync && open.Visible && !fetching)
                            {
                                fetching = true;
                                // Out of the tick: the verify window it opens is modal, and the timer ticks on only outside its handler.
                                sync.BeginInvoke((Action)Ui.Field<Button>(sync, "btnFetch").PerformClick);
                            }
                            else if (open is frmSyncMWSOrders done && open.Visible && fetched != null)
                            {
                                // This branch is reached only once fetching is true, because until
                                // then the branch above takes the sync window. Closing it after
                                // the tree has been read lets the chain of modal windows unwind.
                                done.Close();
                            }
                        }
                    };
                    // Started before Configure is clicked, because that click blocks in its modal
                    // dialog until a tick saves it.
                    timer.Start();
                    Ui.Field<ToolStripButton>(form, "tsbConfigure").PerformClick();
                    Assert.True(fetch.Enabled, "Fetch Sales Order stays disabled after Configure.");
                    // Blocks until the sync window closes; by then fetched has been set, or a
                    // failure's message box has been dismissed.
                    fetch.PerformClick();
                }
                form.Close();
            });
            // Null means the verify window never opened, for example after a failed fetch whose
            // message box the timer closed.
            Assert.NotNull(fetched);
            Assert.Contains(fetched, n => n.Contains(orderId) && n.Contains("Asha Rao") && n.Contains("1180"));
        }

        [Fact]
        public void TheAddInsManagerListsDownloadsAndInstallsTheServedAddIn()
        {
            // The plugin folder sits beside the installer's assembly; deleting it first means the
            // later wait can pass only on a fresh download and unpack.
            string installed = Path.Combine(Path.GetDirectoryName(typeof(frmAddInsInstaller).Assembly.Location), "Plugins", "SampleAddIn");
            if (Directory.Exists(installed))
                Directory.Delete(installed, true);
            Ui.Run(() =>
            {
                var form = new frmAddInsInstaller();
                form.Show();
                var plugins = Ui.Field<ListView>(form, "listviewPlugins");
                // The list fills from the served catalogue after the form shows, so the test polls
                // for it with a limit of 30.
                Ui.WaitFor(() => plugins.Items.Count > 0, 30);
                Assert.Equal("Sample Add-In", plugins.Items[0].Text);
                plugins.Items[0].Selected = true;
                Ui.Field<Button>(form, "btnDownloadAndInstall").PerformClick();
                // The file inside the nested folder exists only once both the download and the
                // extraction have finished.
                Ui.WaitFor(() => File.Exists(Path.Combine(installed, "SampleAddIn", "ReadMe.txt")), 60);
                form.Close();
            });
        }

        [Fact]
        public void AnEnabledEstimateListsTheCompanyInTheLoginsEstimateList()
        {
            // Both values stay null if no matching item is found, so the assertions after the UI
            // work fail instead of throwing inside it.
            string name = null;
            System.Drawing.Color? colour = null;
            try
            {
                Ui.InTabWindow(() =>
                {
                    var estimate = (frmBusinessEstimate)WindowManager.OpenWindow(WindowManager.WindowInstances.BusinessEstimate, true);
                    Ui.Field<ctlGistTextBox>(estimate, "txtEnableEstimate").TextBoxBoolean = true;
                    Ui.Field<ctlGistTextBox>(estimate, "txtPassword").Text = "est@123";
                    Ui.Field<ctlGistTextBox>(estimate, "txtConfirmPassword").Text = "est@123";
                    Ui.Field<Button>(estimate, "btnSave").PerformClick();
                    // The form disposes itself only on a successful save; otherwise the assertion
                    // message carries the message the form showed.
                    Assert.True(estimate.IsDisposed, Ui.MessageShown(estimate));
                });
                Ui.Run(() =>
                {
                    using (var login = new frmLogin())
                    {
                        login.Show();
                        // OnClick is protected, so reflection raises the label's click the way a
                        // user's click would, switching the company list to its estimate entries.
                        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Ui.Field<Label>(login, "lblEstimate"), new object[] { EventArgs.Empty });
                        // Only an item whose tag is this business with EnableEstimate set counts,
                        // which shows that the saved flag reached the list.
                        ListViewItem item = Ui.Field<ListView>(login, "listViewCompany").Items.Cast<ListViewItem>()
                            .FirstOrDefault(i => i.Tag is DAL.SqlHelperDAL.Entities.BusinessHelperEntity b && b.BusinessId == database.BusinessId && b.EnableEstimate);
                        name = item?.Text;
                        colour = item?.ForeColor;
                    }
                });
            }
            finally
            {
                // Runs even when an assertion fails, turning the estimate off with no password so
                // later tests find it disabled.
                new BusinessOperationsBAL().UpdateBusinessEstimate(database.BusinessId, false, null);
            }
            Assert.Equal("Shree Traders", name);
            // Estimate entries in the login list are drawn in red.
            Assert.Equal(System.Drawing.Color.Red, colour);
        }
    }
}
