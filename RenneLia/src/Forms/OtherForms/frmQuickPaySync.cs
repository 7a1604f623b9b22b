/*
 * Exports local data to a remote JSON API in two background stages. btnSync_Click builds a
 * QuickPaySyncOperationBAL for the current business and year and starts backgroundWorkerQueryData,
 * which fills quickPayExportEntity. Its completion handler then starts backgroundWorkerSync. That
 * worker posts tenant, business, year and user records one at a time, and sends accounts, account
 * balances and sales as JSON arrays in batches. Batch failures are collected in failedRecords
 * instead of stopping the upload, so the final handler can report full, partial or failed sync.
 * The sync and close buttons stay disabled from the click until a completion handler re-enables
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.QuickPaySyncBAL;

namespace RenneLia.Forms.OtherForms
{
    public partial class frmQuickPaySync : BaseWindow
    {
        /// <summary>
        /// Written by the query worker and read by the sync worker, which only starts after the
        /// query has completed without error.
        /// </summary>
        QuickPayExportEntity quickPayExportEntity;
        /// <summary>
        /// Recreated on each click so it picks up the GlobalVariables business and year that are
        /// current at that moment.
        /// </summary>
        QuickPaySyncOperationBAL quickPaySyncOperationBAL;
        /// <summary>
        /// Read once in the constructor and reused for every sync and for the website link.
        /// </summary>
        Guid tenantId;
        /// <summary>
        /// Maps a record key to a label for each failed batch. It is cleared at the start of each
        /// sync and checked after the upload to choose between full and partial success.
        /// </summary>
        Dictionary<string, string> failedRecords;

        public frmQuickPaySync()
        {
            InitializeComponent();

            tenantId = new QuickPaySyncOperationBAL().GetTenantId();
            failedRecords = new Dictionary<string, string>();
        }

        private void btnSync_Click(object sender, EventArgs e)
        {
            // Exceptions raised while starting the run, for example from the BAL constructor, are
            // reported here. Errors inside the workers arrive through the completion handlers
            // instead.
            try
            {
                // Ignores the click while a query is still running; the disabled buttons cover the
                // later upload stage.
                if (!backgroundWorkerQueryData.IsBusy)
                {
                    this.failedRecords.Clear();
                    this.HideMessage();
                    quickPaySyncOperationBAL = new QuickPaySyncOperationBAL(GlobalVariables.BusinessId, GlobalVariables.YearId, tenantId);
                    // RunWorkerAsync returns immediately, so the label, progress bar and button
                    // changes below happen while the query is already under way.
                    backgroundWorkerQueryData.RunWorkerAsync();
                    lblSyncStatus.Visible = true;
                    lblSyncStatus.Text = "Querying data";
                    normalProgressBar1.Visible = true;
                    normalProgressBar1.Value = 10;
                    this.btnSync.Enabled = false;
                    this.btnClose.Enabled = false;
                    normalProgressBar1.Value = 100;
                }
            }
            catch (Exception ex)
            {
                this.btnSync.Enabled = true;
                this.btnClose.Enabled = true;
                ShowMessage("Failed to sync data " + ex.Message);
                lblSyncStatus.Text = "Failed";
            }
        }

        private void backgroundWorkerQueryData_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs off the UI thread; an exception here is delivered to the completion handler as
            // e.Error.
            quickPayExportEntity = quickPaySyncOperationBAL.Get();
        }

        private void backgroundWorkerQueryData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The upload stage starts only after a successful query, which keeps the two workers
            // strictly sequential.
            if (e.Error == null)
            {
                lblSyncStatus.Text = "Uploading to server.";
                normalProgressBar1.Value = 30;
                backgroundWorkerSync.RunWorkerAsync();
            }
            else
            {
                lblSyncStatus.Text = "Sync failed.";
                this.btnSync.Enabled = true;
                this.btnClose.Enabled = true;
                ShowMessage("Failed to sync data " + e.Error.Message);
            }
        }

        private void backgroundWorkerSync_DoWork(object sender, DoWorkEventArgs e)
        {
            // With a null export nothing is sent and failedRecords stays empty, so the completion
            // handler reports success.
            if (quickPayExportEntity != null)
            {

                // Accounts, balances and sales are sent at most this many records per request;
                // tenant, business, year and user records are not batched.
                int batchSize = 100;

                // ServicePointManager settings are process-wide, so forcing TLS 1.2 here also
                // affects later HTTP calls made by the application.
                System.Net.ServicePointManager.Expect100Continue = true;
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                // The endpoint base comes from the QuickPayAPIURL app setting, and each entity
                // type is posted to its own path appended to it.
                string apiBaseAddress = System.Configuration.ConfigurationManager.AppSettings["QuickPayAPIURL"];

                using (var client = new WebClient())
                {
                    client.Headers.Add("Content-Type", "application/json");
                    string json = SerializeTenant.ToJson(quickPayExportEntity.Tenant);
                    // The tenant, business, year and user posts have no try/catch. One failure
                    // there aborts the whole worker, nothing further is uploaded, and the
                    // completion handler reports "Sync failed.".
                    client.UploadString(new Uri(apiBaseAddress + "/Tenant"), "POST", json);
                }

                using (var client = new WebClient())
                {
                    foreach (BusinessSyncEntity businessSyncEntity in quickPayExportEntity.Businesses)
                    {
                        client.Headers.Add("Content-Type", "application/json");
                        string json = SerializeBusiness.ToJson(businessSyncEntity);
                        client.UploadString(new Uri(apiBaseAddress + "/Business"), "POST", json);
                    }
                }

                using (var client = new WebClient())
                {
                    foreach (YearSyncEntity yearSyncEntity in quickPayExportEntity.Years)
                    {
                        client.Headers.Add("Content-Type", "application/json");
                        string json = SerializeYear.ToJson(yearSyncEntity);
                        client.UploadString(new Uri(apiBaseAddress + "/Year"), "POST", json);
                    }
                }

                using (var client = new WebClient())
                {
                    foreach (UserSyncEntity userSyncEntity in quickPayExportEntity.Users)
                    {
                        client.Headers.Add("Content-Type", "application/json");
                        string json = SerializeUser.ToJson(userSyncEntity);
                        client.UploadString(new Uri(apiBaseAddress + "/User"), "POST", json);
                    }
                }


                using (var client = new WebClient())
                {
                    // Records are joined by hand into a comma-separated list, which is wrapped in
                    // brackets when a batch closes.
                    string json = string.Empty;
                    //list trackers
                    int counter = 0;
                    int allRecordsCounter = 0;
                    int totalRecordsCount = quickPayExportEntity.Accounts.Count;
                    foreach (AccountSyncEntity accountSyncEntity in quickPayExportEntity.Accounts)
                    {
                        allRecordsCounter = allRecordsCounter + 1;

                        counter = counter + 1;
                        // A comma follows a record unless it fills the batch or is the last one.
                        // With 250 accounts, records 100, 200 and 250 get none, giving batches of
                        // 100, 100 and 50.
                        json = json + SerializeAccount.ToJson(accountSyncEntity) + (counter < batchSize && allRecordsCounter < totalRecordsCount ? "," : string.Empty);
                        // An empty collection never enters the loop, so no request is made for it.
                        if (counter == batchSize || allRecordsCounter >= totalRecordsCount)
                        {
                            try
                            {
                                json = string.Format("[{0}]", json);
                                client.Headers.Add("Content-Type", "application/json");
                                client.UploadString(new Uri(apiBaseAddress + "/Account"), "POST", json);
                            }
                            catch (Exception)
                            {
                                // A failed batch is logged once, under the id and name of the
                                // record that closed it, not once per record. The loop then
                                // carries on with the next batch.
                                this.failedRecords.Add(accountSyncEntity.AccountId.ToString(), accountSyncEntity.AccountName);
                            }
                            finally
                            {
                                //batch completed or done with upload. reset tracker
                                json = string.Empty;
                                // This reset runs even after a failed post, so the records of a
                                // failed batch are dropped rather than carried into the next
                                // request.
                                counter = 0;
                            }
                        }
                    }
                }

                using (var client = new WebClient())
                {
                    string json = string.Empty;
                    //list trackers
                    int counter = 0;
                    int allRecordsCounter = 0;
                    int totalRecordsCount = quickPayExportEntity.AccountBalances.Count;
                    foreach (AccountBalanceSyncEntity accountBalanceSyncEntity in quickPayExportEntity.AccountBalances)
                    {
                        allRecordsCounter = allRecordsCounter + 1;

                        counter = counter + 1;
                        // Uses the same batching rule as the accounts, posted to the
                        // /AccountBalance path.
                        json = json + SerializeAccountBalance.ToJson(accountBalanceSyncEntity) + (counter < batchSize && allRecordsCounter < totalRecordsCount ? "," : string.Empty);
                        if (counter == batchSize || allRecordsCounter >= totalRecordsCount)
                        {
                            try
                            {
                                json = string.Format("[{0}]", json);
                                client.Headers.Add("Content-Type", "application/json");
                                client.UploadString(new Uri(apiBaseAddress + "/AccountBalance"), "POST", json);
                            }
                            catch
                            {
                                // Balances carry no name, so the key joins the account id and year
                                // id and the value is a fixed label.
                                this.failedRecords.Add(accountBalanceSyncEntity.AccountId.ToString() + accountBalanceSyncEntity.YearId.ToString(), "Account Balance");
                            }
                            finally
                            {
                                //batch completed or done with upload. reset tracker
                                json = string.Empty;
                                counter = 0;
                            }
                        }
                    }
                }

                using (var client = new WebClient())
                {
                    string json = string.Empty;
                    //list trackers
                    int counter = 0;
                    int allRecordsCounter = 0;
                    int totalRecordsCount = quickPayExportEntity.Sales.Count;
                    foreach (SalesSyncEntity salesSyncEntity in quickPayExportEntity.Sales)
                    {
                        allRecordsCounter = allRecordsCounter + 1;

                        counter = counter + 1;
                        // Uses the same batching rule again, posted to the /Sales path.
                        json = json + SerializeSales.ToJson(salesSyncEntity) + (counter < batchSize && allRecordsCounter < totalRecordsCount ? "," : string.Empty);
                        if (counter == batchSize || allRecordsCounter >= totalRecordsCount)
                        {
                            try
                            {
                                json = string.Format("[{0}]", json);
                                client.Headers.Add("Content-Type", "application/json");
                                client.UploadString(new Uri(apiBaseAddress + "/Sales"), "POST", json);
                            }
                            catch (Exception)
                            {
                                // Sales failures are keyed by the closing record's SalesId, with
                                // its invoice number as the label.
                                this.failedRecords.Add(salesSyncEntity.SalesId.ToString(), salesSyncEntity.InvoiceNumber);
                            }
                            finally
                            {
                                //batch completed or done with upload. reset tracker
                                json = string.Empty;
                                counter = 0;
                            }
                        }
                    }
                }
            }
        }

        private void backgroundWorkerSync_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // Progress goes to 10 and then 100 at the click, 30 when the query finishes, and
                // 100 here.
                normalProgressBar1.Value = 100;
                // Any entry in failedRecords means at least one batch was rejected, which is
                // reported as partial success.
                if (failedRecords.Count <= 0)
                {
                    this.ShowMessage("Sync success.");
                    lblSyncStatus.Text = "Upload complete.";
                }
                else
                {
                    this.ShowMessage("Sync success (partial).");
                    lblSyncStatus.Text = "Partial upload complete.";
                }
            }
            else
            {
                lblSyncStatus.Text = "Sync failed.";
                ShowMessage("Failed to sync data " + e.Error.Message);
            }
            // Buttons are re-enabled on every outcome so that another sync can be started.
            this.btnSync.Enabled = true;
            this.btnClose.Enabled = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lblVisitWebsite_Click(object sender, EventArgs e)
        {
            // Opens the site in the default browser, passing the tenant, business and year ids in
            // the query string.
            Process.Start(new ProcessStartInfo("http://quickpay.example/?tenantid=" + tenantId.ToString() + "&businessid=" + GlobalVariables.BusinessId + "&yearid=" + GlobalVariables.YearId));
        }

        private void lblLaunchCRM_Click(object sender, EventArgs e)
        {
            // Opens the separate CRM site in the default browser without passing any ids.
            Process.Start(new ProcessStartInfo("http://crm.example"));
        }
    }
}
