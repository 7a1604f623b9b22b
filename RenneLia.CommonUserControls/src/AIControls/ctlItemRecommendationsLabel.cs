/*
 * Shows a clickable label that fetches product recommendations for an account from an HTTP service
 * and shows them in a popup list on its form. LoadRecommendations reads a per-business XML config
 * file. If that file's upload date is recent enough, it starts a BackgroundWorker with the account
 * id and host. The worker downloads similarity results and then popularity results into one shared
 * list. The completion handler colours the label and shows the count, or marks an error. A later
 * click binds that list into a lazily created ctlRecommendedProductList and shows it through the
 * hosting BaseWindow's popup methods.
 */
using Newtonsoft.Json.Linq;
using RenneLia;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.EventArguments;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.IO;

namespace RenneLia.CommonUserControls.AIControls
{
    public class ctlItemRecommendationsLabel : Label
    {
        /// <summary>
        /// Set on each click; the popup event handlers cast it to BaseWindow, so the hosting form
        /// must derive from BaseWindow.
        /// </summary>
        private Form parentForm;
        private BackgroundWorker backgroundWorker;
        private string userId;
        private string password;
        private DateTime uploadDate;
        /// <summary>
        /// True only when a readable config with a recent upload date was found; it decides Visible
        /// at the end of LoadRecommendations.
        /// </summary>
        private bool settingFound;
        /// <summary>
        /// Set after a failed fetch and cleared only by a later successful one; while set, clicks
        /// do nothing.
        /// </summary>
        private bool isErrorResult;
        /// <summary>
        /// Replaced with a new list at the start of each fetch and filled on the worker thread,
        /// then read on the UI thread.
        /// </summary>
        private List<ItemRecommendationsEntity> lstItemRecommendations;
        private ctlRecommendedProductList recommendedProducts;
        private IContainer components;
        
        public ctlItemRecommendationsLabel()
        {
            InitializeComponent();
            Click += CtlItemRecommendations_Click;
        }

        private void CtlItemRecommendations_Click(object sender, EventArgs e)
        {
            // Ignoring clicks while the worker is busy keeps the popup from binding a list that is
            // still being filled.
            if (isErrorResult || (backgroundWorker != null && backgroundWorker.IsBusy))
                return;

            parentForm = FindForm();
            if (parentForm != null)
            {
                // The popup control is created, wired and added to the form once, then reused and
                // rebound on every later click.
                if (recommendedProducts == null)
                {
                    recommendedProducts = new ctlRecommendedProductList();
                    recommendedProducts.CloseEvent += RecommendedProducts_CloseEvent;
                    recommendedProducts.SaveEvent += RecommendedProducts_SaveEvent;
                    parentForm.Controls.Add(recommendedProducts);
                }

                recommendedProducts.Visible = true;
                recommendedProducts.BringToFront();
                recommendedProducts.BindRecommendedProducts(lstItemRecommendations);
                ((BaseWindow)(object)parentForm).ShowPopup(recommendedProducts, null);
                recommendedProducts.Focus();
            }
        }
        
        /// <summary>
        /// Saving only hides the popup; unlike closing, it leaves the list control's Visible flag
        /// as it is.
        /// </summary>
        private void RecommendedProducts_SaveEvent(object sender, SaveEventArgs e)
        {
            ((BaseWindow)(object)parentForm).HidePopup();
        }
        
        private void RecommendedProducts_CloseEvent(object sender, WindowCloseEventArgs e)
        {
            recommendedProducts.Visible = false;
            ((BaseWindow)(object)parentForm).HidePopup();
        }

        /// <summary>
        /// Restores the default caption and clears settingFound; Visible is not changed here.
        /// </summary>
        public void ClearRecommendations()
        {
            this.BackColor = this.BackColor;
            this.Text = "Recommendations";
            settingFound = false;
        }

        /// <summary>
        /// Looks for the config file under MLSettingPath, then a subfolder named after the business
        /// id, then the upload config file name. If any level is missing, the label ends up hidden
        /// and no fetch starts.
        /// </summary>
        public void LoadRecommendations(Guid accountId)
        {
            settingFound = false;
            var systemSettings = new SystemSettings();
            var folderPath = Path.Combine(systemSettings.MLSettingPath);
            if (Directory.Exists(folderPath))
            {
                folderPath = Path.Combine(folderPath, Convert.ToString(GlobalVariables.BusinessId));
                if (Directory.Exists(folderPath))
                {
                    folderPath = Path.Combine(folderPath, systemSettings.AIUploadConfigFileName);
                    if (File.Exists(folderPath))
                    {
                        var configurationSettings = new DataSet();
                        if (backgroundWorker == null)
                        {
                            backgroundWorker = new BackgroundWorker();
                            backgroundWorker.DoWork += BackgroundWorker_DoWork;
                            backgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;                            
                        }               
                        configurationSettings.ReadXml(folderPath);
                        // The first row of the first table must supply AIHost, AIUserId,
                        // AIUserPassword and UploadDate. A missing column or an unparsable
                        // UploadDate throws here on the calling thread.
                        if (configurationSettings != null && configurationSettings.Tables != null && configurationSettings.Tables.Count > 0 && configurationSettings.Tables[0].Rows.Count > 0)
                        {
                            var row = configurationSettings.Tables[0].Rows[0];
                            // The trailing slash matters because the worker appends the endpoint
                            // name directly to this prefix.
                            var hostName = string.Format("http://{0}/recommendations/", Convert.ToString(row["AIHost"]));
                            userId = Convert.ToString(row["AIUserId"]);
                            password = Convert.ToString(row["AIUserPassword"]);
                            uploadDate = DateTime.Parse(row["UploadDate"].ToString());
                            // Only an upload newer than one month before
                            // GlobalVariables.CurrentDate counts; an older one leaves settingFound
                            // false, so the label is hidden.
                            if (uploadDate > GlobalVariables.CurrentDate.AddMonths(-1))
                            {
                                settingFound = true;
                                // If a fetch is already running, no second one starts; the label
                                // stays visible and shows the running fetch's result.
                                if (!backgroundWorker.IsBusy)
                                    backgroundWorker.RunWorkerAsync(Tuple.Create(accountId, hostName));
                            }
                        }
                    }
                }
            }
            Visible = settingFound;
        }

        /// <summary>
        /// Runs on the UI thread. An exception thrown in DoWork, whether from the download or from
        /// parsing, arrives here as e.Error.
        /// </summary>
        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The control can be disposed while the download runs, and setting its properties
            // afterwards would fail.
            if (IsDisposed)
                return;
            if (e.Error != null)
            {
                ClearRecommendations();
                this.BackColor = Color.OrangeRed;
                isErrorResult = true;
            }
            else
            {
                this.BackColor = Color.AntiqueWhite;
                isErrorResult = false;
                this.Text = string.Format("Recommended ({0})", lstItemRecommendations.Count);
            }
        }

        /// <summary>
        /// Runs on the worker thread. Any exception ends the whole fetch, so one bad response
        /// discards both result sets.
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            lstItemRecommendations = new List<ItemRecommendationsEntity>();
            var runArgs = (Tuple<Guid, string>)e.Argument;
            var runAccountId = runArgs.Item1;
            var runHostName = runArgs.Item2;
            // The URL is the host prefix, the endpoint name, the business Guid as 32 hex digits
            // without hyphens, and the account Guid.
            var url = string.Format("{0}{1}/{2}/{3}", runHostName, "SimilarItemRecommendations", GlobalVariables.BusinessId.ToString().Replace("-", string.Empty), runAccountId);
            // index is shared by both downloads and never reset. Popularity scores therefore land
            // on popularity items only when the similarity ProductId and score counts match.
            int index = 0;
            using (WebClient wc = new WebClient())
            {
                var result = wc.DownloadString(url);
                if (!string.IsNullOrEmpty(result))
                {
                    // Escaped quotes are unescaped. Then the first character and the last two are
                    // dropped; for a 10-character body, Substring(1, 7) keeps characters 1 through
                    // 7.
                    result = result.Replace("\\\"", "\"");
                    result = result.Substring(1, result.Length - 3);
                    var keyValuePairs = JObject.Parse(result);
                    if (keyValuePairs != null)
                    {
                        ItemRecommendationsEntity itemRec;
                        var productIds = keyValuePairs["ProductId"];
                        var scores = keyValuePairs["score"];
                        // The last token of each ProductId entry must parse as a Guid; Guid.Parse
                        // throws otherwise.
                        foreach (var item in productIds)
                        {
                            itemRec = new ItemRecommendationsEntity()
                            {
                                ProductId = Guid.Parse((string)item.Last),                                
                                Type = "Similarity"
                            };
                            lstItemRecommendations.Add(itemRec);
                        }

                        // Scores are attached to products by position, in the order the JSON lists
                        // them.
                        foreach (var score in scores)
                        {
                            itemRec = lstItemRecommendations[index];
                            itemRec.Score = decimal.Parse((string)score.Last);
                            index++;
                        }
                    }
                }
            }
            
            // Popularity results are appended after the similarity items in the same list.
            url = string.Format("{0}{1}/{2}/{3}", runHostName, "PopularityItemRecommendations", GlobalVariables.BusinessId.ToString().Replace("-", string.Empty), runAccountId);
            using (WebClient wc = new WebClient())
            {
                var result = wc.DownloadString(url);
                if (!string.IsNullOrEmpty(result))
                {
                    result = result.Replace("\\\"", "\"");
                    result = result.Substring(1, result.Length - 3);
                    var keyValuePairs = JObject.Parse(result);
                    if (keyValuePairs != null)
                    {
                        ItemRecommendationsEntity itemRec;
                        var productIds = keyValuePairs["ProductId"];
                        var scores = keyValuePairs["score"];
                        foreach (var item in productIds)
                        {
                            itemRec = new ItemRecommendationsEntity()
                            {
                                ProductId = Guid.Parse((string)item.Last),
                                Type = "Popularity"
                            };
                            lstItemRecommendations.Add(itemRec);
                        }

                        foreach (var score in scores)
                        {
                            itemRec = lstItemRecommendations[index];
                            itemRec.Score = decimal.Parse((string)score.Last);
                            index++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the designer container is disposed here; the worker and popup control are not.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Linen is the colour before any fetch finishes; completion switches it to AntiqueWhite on
        /// success or OrangeRed on error.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = Color.Linen;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Name = "ctlItemRecommendation";
            this.Size = new Size(135, 21);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// One recommendation row; Type is "Similarity" or "Popularity" here, and ProductName is never
    /// set in this class.
    /// </summary>
    public class ItemRecommendationsEntity
    {
        public String ProductName { get; set; }
        public String Type { get; set; }
        public Guid ProductId { get; set; }
        public decimal Score { get; set; }
    }
}
