/*
 * Checks in the background whether a newer upgrade exists and, if so, fills three labels with its
 * details. The constructor arms a timer only on the 7th, 15th or 28th of the month. Five minutes
 * later the tick clears IsAutoUpgradeAvailable, starts the worker unless it is busy, and disables
 * itself. The worker stores the CheckAutoUpgrade result in a shared field, which the completion
 * handler reads once the worker finishes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RenneLia.Classes;

namespace RenneLia.Controls
{
    public partial class ctlOnlineAutoUpgrade : UserControl
    {
        public bool IsAutoUpgradeAvailable { get; set; }
        private const int InitDelayMinutes = 5;
        string currentVersion;
        bool isSingleUser;
        OnlineAutoUpgradeEntity onlineAutoUpgradeEntity;

        public ctlOnlineAutoUpgrade()
        {
            InitializeComponent();
            // The designer declares this field but InitializeComponent never creates it, so it
            // must be built here before any tick uses it.
            backgroundWorkerCheckUpdate = new System.ComponentModel.BackgroundWorker();
            backgroundWorkerCheckUpdate.DoWork += new DoWorkEventHandler(backgroundWorkerCheckUpdate_DoWork);
            backgroundWorkerCheckUpdate.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorkerCheckUpdate_RunWorkerCompleted);
            lblFileDetails.Text = string.Empty;
            lblUpgradeVersionTitle.Text = string.Empty;
            lblUpgradeDetails.Text = string.Empty;
            // Replaces the designer's 500 ms with 300000 ms.
            timer1.Interval = (int)TimeSpan.FromMinutes(InitDelayMinutes).TotalMilliseconds;
            timer1.Tick += new EventHandler(timer1_Tick);//tick will be called after 5 minutes
            if (DateTime.Now.Day == 7 || DateTime.Now.Day == 15 || DateTime.Now.Day == 28)
            {
                timer1.Enabled = true;//for start first call
            }
            else
            {
                timer1.Enabled = false;
            }
        }

        void backgroundWorkerCheckUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A null currentVersion converts to 0, so any positive version id counts as newer.
            // Example: "12" against id 15 fills the labels. They are filled even when IsError is
            // set; only the flag waits for a clean result.
            if (e.Error == null && onlineAutoUpgradeEntity != null && Convert.ToInt32(currentVersion) < onlineAutoUpgradeEntity.UpgradeVersionId)
            {
                lblFileDetails.Text = onlineAutoUpgradeEntity.FileDetails;
                lblUpgradeDetails.Text = onlineAutoUpgradeEntity.UpgradeDetails;
                lblUpgradeVersionTitle.Text = onlineAutoUpgradeEntity.UpgradeVersionTitle;
                if(!onlineAutoUpgradeEntity.IsError)
                {
                IsAutoUpgradeAvailable = true;
               
                }
            }
           
        }

        void backgroundWorkerCheckUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            UpgradeManager upgradeManager = new UpgradeManager();
            onlineAutoUpgradeEntity = upgradeManager.CheckAutoUpgrade(isSingleUser);
        }

        /// <summary>
        /// this() runs first, so the timer is already armed before these fields are set.
        /// </summary>
        public ctlOnlineAutoUpgrade(string currentVersion, bool isSingleUser)
            : this()
        {
            this.currentVersion = currentVersion;
            this.isSingleUser = isSingleUser;
        }

        void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                IsAutoUpgradeAvailable = false;
                if (!backgroundWorkerCheckUpdate.IsBusy)
                    backgroundWorkerCheckUpdate.RunWorkerAsync();
            }
            catch (System.Exception)
            {
                //no response will be given 
            }
            finally
            {
                // Runs even when starting the worker throws, so the check happens at most once.
                timer1.Enabled = false;
            }
        }
    }
}
