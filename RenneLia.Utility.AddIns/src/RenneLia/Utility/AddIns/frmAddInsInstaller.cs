/*
 * Lets the user pick an add-in from a list fetched from the network, download it, install it into
 * a Plugins folder beside the executable, and optionally launch it. At load, a background worker
 * downloads an XML list and parses it into a DataTable, which the completion handler turns into
 * list view rows. Each row keeps its download URL in Tag and has named sub-items holding the file
 * type, file name and run flag. On install, ResetVariables works out the download path and the
 * plugin folder from the selected row. The chain then runs AfterDownloadComplete,
 * ExtractFileAndCopy and CompleteActionAfterDownload, which all read the localFile and
 * listViewItemSelectedItem fields that ResetVariables sets.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Ionic.Zip;
using Microsoft.VisualBasic.FileIO;

namespace RenneLia.Utility.AddIns
{
    public partial class frmAddInsInstaller : Form
    {
        /// <summary>
        /// Full path of the downloaded file inside the AddIns folder under the user's application
        /// data; its name without extension also names the plugin's install folder.
        /// </summary>
        private string localFile;
        private WebClient webClient = null;
        /// <summary>
        /// Written by DoWork on the worker thread and read on the UI thread only after the worker
        /// completes; stays null if the list was empty or had no tables.
        /// </summary>
        private DataTable dataTablePluginsList;
        private string downloadedFileName;
        private ListViewItem listViewItemSelectedItem;
        /// <summary>
        /// Install folder of the selected plugin, the executable's folder plus Plugins plus the
        /// download's base name; whether it exists is the "already installed" test.
        /// </summary>
        private string extractFolder;

        public frmAddInsInstaller()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Needs at least one selected item, because SelectedItems[0] throws otherwise. For
        /// example, FileName "Foo.zip" gives localFile ...\AddIns\Foo.zip and extractFolder &lt;exe
        /// dir&gt;\Plugins\Foo. Path.GetFileName drops any directory part of the listed name. The
        /// key lookups rely on the named sub-items added in
        /// BackgroundWorkerFetchPlugins_RunWorkerCompleted.
        /// </summary>
        private void ResetVariables()
        {
            this.listViewItemSelectedItem = this.listviewPlugins.SelectedItems[0];
            this.localFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Gist");
            this.localFile = Path.Combine(this.localFile, "AddIns");
            if (!Directory.Exists(this.localFile))
            {
                Directory.CreateDirectory(this.localFile);
            }
            this.localFile = Path.Combine(this.localFile, Path.GetFileName(this.listViewItemSelectedItem.SubItems["FileName"].Text));
            this.downloadedFileName = Convert.ToString(this.listViewItemSelectedItem.SubItems["FileName"].Text);
            var loctionExecutable = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            this.extractFolder = Path.Combine(loctionExecutable, "Plugins", Path.GetFileNameWithoutExtension(this.localFile));
        }

        private void btnDownloadAndInstall_Click(object sender, EventArgs e)
        {
            if ((this.listviewPlugins.SelectedItems != null &&
                this.listviewPlugins.SelectedItems.Count > 0))
            {
                this.listViewItemSelectedItem = this.listviewPlugins.SelectedItems[0];

                this.pnlProgress.Visible = true;
                btnDownloadAndInstall.Enabled = false;
                this.ResetVariables();
                // The prompt appears only when the plugin folder already exists. Answering No
                // skips the download and goes straight to the run-or-Done step with the files
                // already installed.
                if (
                    Directory.Exists(extractFolder)
                    &&
                    MessageBox.Show("A downloaded version of Add-Ins already exist. Do you want to download a fresh copy?", "Overwrite Add-Ins", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    this.pnlProgress.Visible = false;
                    btnDownloadAndInstall.Enabled = true;
                    this.CompleteActionAfterDownload();
                }
                else if (this.listViewItemSelectedItem.Tag != null)
                {
                    using (webClient = new WebClient())
                    {
                        webClient.UseDefaultCredentials = true;
                        // The download runs asynchronously, and its progress and completion come
                        // back through the two handlers; completion leads on to extraction.
                        webClient.DownloadFileAsync(new Uri(this.listViewItemSelectedItem.Tag.ToString()), this.localFile);
                        webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(WebClient_DownloadProgressChanged);
                        webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(WebClient_DownloadFileCompleted);
                    }
                }
                else
                {
                    this.pnlProgress.Visible = false;
                    btnDownloadAndInstall.Enabled = true;
                }
            }
        }

        private void WebClient_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            this.AfterDownloadComplete(e.Error);
        }

        /// <summary>
        /// A null error means success. On failure only the message is shown, and extraction and the
        /// run step are skipped.
        /// </summary>
        private void AfterDownloadComplete(Exception error = null)
        {
            progressBar1.Value = 100;
            btnDownloadAndInstall.Enabled = true;
            if (error != null)
            {
                lblProgressLabel.Text = "Failed.";
                MessageBox.Show(error.Message);
            }
            else
            {
                lblProgressLabel.Text = "Download completed.";
                this.ExtractFileAndCopy();
            }
        }

        private void WebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // The reported percentage fits the bar's range of 0 to 100, which ExtractFileAndCopy
            // restores at its end.
            progressBar1.Value = e.ProgressPercentage;
            lblProgressLabel.Text = "Downloading.....";
        }

        private void frmAddInsMain_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on the UI thread. e.Error carries any exception thrown in DoWork, such as a failed
        /// list download, and installing stays disabled in that case. The IsDisposed check covers
        /// the form being closed while the worker ran.
        /// </summary>
        private void BackgroundWorkerFetchPlugins_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.pnlProgress.Visible = false;
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                this.btnDownloadAndInstall.Enabled = false;
            }
            else
            {
                this.btnDownloadAndInstall.Enabled = true;
                if (this.dataTablePluginsList != null && !this.IsDisposed)
                {
                    this.listviewPlugins.Items.Clear();
                    ListViewItem lvi;
                    foreach (DataRow item in this.dataTablePluginsList.Rows)
                    {
                        // The sub-items are added in the designer's column order. The last three
                        // are given names so that other methods can look them up by key rather
                        // than by position.
                        lvi = new ListViewItem() { Tag = item["DownloadUrl"], Text = Convert.ToString(item["DisplayName"]) };
                        lvi.SubItems.Add(Convert.ToString(item["Details"]));
                        lvi.SubItems.Add(Convert.ToString(item["Version"]));
                        lvi.SubItems.Add(Convert.ToString(item["Size"]));
                        lvi.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = Convert.ToString(item["FileType"]), Name = "FileType" });
                        lvi.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = Convert.ToString(item["FileName"]), Name = "FileName" });
                        lvi.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "RunAfterInstall", Text = Convert.ToString(item["RunAfterInstall"]) });
                        lvi.Selected = true;
                        this.listviewPlugins.Items.Add(lvi);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread, so it only fills dataTablePluginsList and touches no controls.
        /// The list URL comes from the AddInsPluginListURL app setting, with a built-in fallback.
        /// </summary>
        private void BackgroundWorkerFetchPlugins_DoWork(object sender, DoWorkEventArgs e)
        {

            using (WebClient client = new WebClient())
            {
                string fileXml = string.Empty;
                client.UseDefaultCredentials = true;
                fileXml = client.DownloadString(System.Configuration.ConfigurationManager.AppSettings["AddInsPluginListURL"] ?? "http://download.plugins.example/plugins/LorraDorPlugins.xml");
                if (!string.IsNullOrEmpty(fileXml))
                {
                    // The text is turned back into UTF-8 bytes so that XmlReader can read it from
                    // a stream. DTDs are ignored and no resolver is set, so no outside entities
                    // are fetched while parsing.
                    byte[] bytes = System.Text.Encoding.UTF8.GetBytes(fileXml);
                    using (var stream = new MemoryStream(bytes))
                    {
                        using (var dataSet = new System.Data.DataSet())
                        {
                            using (var xmlReader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                            {
                                dataSet.ReadXml(xmlReader);
                            }
                            if (dataSet != null && dataSet.Tables != null && dataSet.Tables.Count > 0)
                            {
                                // Only the table named Plugin is used; the string indexer returns
                                // null if the XML has no such element.
                                this.dataTablePluginsList = dataSet.Tables["Plugin"];
                            }
                        }
                    }
                }
            }
        }

        private void frmAddInsMain_Load(object sender, EventArgs e)
        {
            // The progress panel stays visible until
            // BackgroundWorkerFetchPlugins_RunWorkerCompleted hides it.
            backgroundWorkerFetchPlugins.RunWorkerAsync();
            this.pnlProgress.Visible = true;
            this.lblProgressLabel.Text = "Loading plugins...";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void backgroundWorkerFetchPlugins_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Unpacks a zip into a folder beside the download, or copies any other file type into it
        /// unchanged. It then copies that folder to &lt;exe dir&gt;\Plugins\&lt;base name&gt;. This
        /// local extractFolder is the staging copy under application data, not the field. Any
        /// exception is shown in a message box, and the finally block hides the panel and resets
        /// the bar to 0 to 100 either way.
        /// </summary>
        private void ExtractFileAndCopy()
        {
            //open downloaded file, extract into AddIns folder.
            try
            {
                int totalProgress = 0;
                var loctionExecutable = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                var folderName = Path.GetFileNameWithoutExtension(localFile);
                var extractFolder = Path.Combine(Path.GetDirectoryName(this.localFile), folderName);

                if (!Directory.Exists(extractFolder)) { Directory.CreateDirectory(extractFolder); }

                // ToLower makes the extension check case-insensitive, so both .ZIP and .zip are
                // unpacked.
                if (this.localFile.ToLower().EndsWith(".zip"))
                {
                    using (ZipFile zip = new ZipFile(localFile))
                    {
                        progressBar1.Maximum = zip.Count;
                        totalProgress = zip.Count;
                        foreach (ZipEntry e in zip)
                        {
                            // Files left by an earlier extraction are replaced without asking.
                            e.Extract(extractFolder, ExtractExistingFileAction.OverwriteSilently);
                        }
                    }
                }
                else
                {
                    File.Copy(localFile, Path.Combine(extractFolder, Path.GetFileName(localFile)), true);
                }

                string[] directoryPath = Directory.GetDirectories(extractFolder);
                loctionExecutable = Path.Combine(loctionExecutable, "Plugins");
                if (!Directory.Exists(loctionExecutable))
                {
                    Directory.CreateDirectory(loctionExecutable);
                }
                // AllDialogs shows the shell's progress and overwrite dialogs; cancelling them
                // raises an exception, which the catch below reports.
                FileSystem.CopyDirectory(
                    extractFolder,
                    Path.Combine(loctionExecutable, folderName), UIOption.AllDialogs);

                this.CompleteActionAfterDownload();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.pnlProgress.Visible = false;
                progressBar1.Value = 0;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = 100;
                lblProgressLabel.Text = string.Empty;
            }
        }

        /// <summary>
        /// Parses the RunAfterInstall text with bool.TryParse, so any text other than true or false
        /// in any case counts as false and only "Done" is shown. The path to run joins the install
        /// folder with the listed file's base name and FileType; FileName "Foo.zip" with FileType
        /// "exe" gives &lt;exe dir&gt;\Plugins\Foo\Foo.exe. It depends on localFile having been set
        /// by ResetVariables for the same row.
        /// </summary>
        private void CompleteActionAfterDownload()
        {
            if (this.listViewItemSelectedItem != null)
            {
                bool runAfterInstall = false;
                bool.TryParse(this.listViewItemSelectedItem.SubItems["RunAfterInstall"].Text, out runAfterInstall);
                if (runAfterInstall)
                {
                    var loctionExecutable = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    var folderName = Path.GetFileNameWithoutExtension(localFile);

                    string fileToRun = Path.Combine(
                            loctionExecutable,
                            "Plugins",
                            folderName,
                            Path.GetFileNameWithoutExtension(this.listViewItemSelectedItem.SubItems["FileName"].Text) + "."
                            + listViewItemSelectedItem.SubItems["FileType"].Text);

                    // This call blocks the calling thread for fifteen seconds before the prompt
                    // and the launch.
                    System.Threading.Thread.Sleep(TimeSpan.FromSeconds(15));
                    MessageBox.Show("Click 'OK' and wait till run file :" + fileToRun);
                    Process.Start(fileToRun);
                }
                else
                {
                    MessageBox.Show("Done");
                }
            }
        }

        /// <summary>
        /// Also fires when the selection is cleared, so the guard returns early with the RUN label
        /// left hidden.
        /// </summary>
        private void listviewPlugins_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lblRUN.Visible = false;

            if (!((this.listviewPlugins.SelectedItems != null &&
                this.listviewPlugins.SelectedItems.Count > 0)
                && this.listviewPlugins.SelectedItems[0].SubItems.Count > 0)) { return; }

            this.ResetVariables();
            bool runAfterInstall = false;
            bool.TryParse(this.listviewPlugins.SelectedItems[0].SubItems["RunAfterInstall"].Text, out runAfterInstall);
            // RUN is offered only for a plugin that is already installed and flagged to run after
            // install.
            this.lblRUN.Visible = Directory.Exists(this.extractFolder) & runAfterInstall;
        }

        /// <summary>
        /// The label is visible only while an item is selected, so SelectedItems[0] has an item to
        /// return.
        /// </summary>
        private void lblRUN_Click(object sender, EventArgs e)
        {
            this.lblRUN.Text = "Launching...";
            // Repaints now so that "Launching..." shows before CompleteActionAfterDownload blocks
            // during its wait.
            this.Refresh();
            this.listViewItemSelectedItem = this.listviewPlugins.SelectedItems[0];

            this.CompleteActionAfterDownload();
            this.lblRUN.Text = "RUN";
        }
    }
}
