/*
 * Downloads an update archive, unpacks it and copies its contents into place, from a control that
 * the host creates with a URL, a destination path and a copy flag. Ticking the agreement box
 * enables the update button. The click handler downloads the zip into a per-user application data
 * folder, and the completion handler then calls the extraction step. The downloadedLocalFile field
 * carries the archive path through all three stages. DownloadCompletedEvent reports where the
 * files ended up, or an empty string if they were copied over the application folder or not copied
 * at all.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Ionic.Zip;
using RenneLia.OnlineUpdater.Lib;

namespace RenneLia.OnlineUpdater
{
    public partial class ctlUpdater : UserControl
    {
        /// <summary>
        /// Kept as a field so the completion handler can unsubscribe its own handlers from the same
        /// client.
        /// </summary>
        WebClient webClient;
        string downloadUrl;
        string fileCopyDestinationPath;
        bool copyToDestinationAfterDownload;
        /// <summary>
        /// Set by the click handler, then read by the completion handler and the extraction step,
        /// so it must be assigned before either of them runs.
        /// </summary>
        string downloadedLocalFile = string.Empty;
        /// <summary>
        /// The arguments are stored without checks. The URL is only parsed into a Uri on click, so
        /// a malformed URL appears later as text in the error label.
        /// </summary>
        public ctlUpdater(string downloadURL, string fileCopyDestinationPath, bool copyToDestinationAfterDownload)
        {
            InitializeComponent();
            this.downloadUrl = downloadURL;
            this.fileCopyDestinationPath = fileCopyDestinationPath;
            this.copyToDestinationAfterDownload = copyToDestinationAfterDownload;
        }

        private void chkAgree_CheckedChanged(object sender, EventArgs e)
        {
            // The button is enabled only while the box is ticked; the designer also starts it
            // disabled.
            btnUpdateNow.Enabled = chkAgree.Checked;
        }

        private void btnUpdateNow_Click(object sender, EventArgs e)
        {
            try
            {
                // Locking the checkbox and button stops a second click from starting another
                // download while one is in progress.
                lblErrorToConnect.Visible = false;
                chkAgree.Enabled = false;
                btnUpdateNow.Enabled = false;
                pnlProgress.Visible = true;
                progressBar1.Value = 1;
                lblUpdateMessages.Text = UpdateResource.Downloading;
                // The archive folder is ApplicationData\Gist\OnlineUpdates.
                downloadedLocalFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Gist");
                downloadedLocalFile = Path.Combine(downloadedLocalFile, "OnlineUpdates");
                if (!Directory.Exists(downloadedLocalFile))
                {
                    Directory.CreateDirectory(downloadedLocalFile);
                }
                else
                {
                    // An existing folder is wiped so earlier archives and extractions are cleared.
                    // A failed delete is swallowed, and CreateDirectory then succeeds on whatever
                    // folder is left.
                    try
                    {
                        Directory.Delete(downloadedLocalFile, true);
                    }
                    catch { }
                    Directory.CreateDirectory(downloadedLocalFile);
                }
                // The archive name is the current day in ddMMyyyy form plus .zip, so runs on the
                // same day reuse the same name.
                downloadedLocalFile = Path.Combine(downloadedLocalFile, DateTime.Now.ToString("ddMMyyyy") + ".zip");
                if (File.Exists(downloadedLocalFile))
                {
                    // Yes deletes the archive and downloads it again; No skips the download and
                    // extracts the archive already on disk.
                    if (MessageBox.Show(UpdateResource.OverWriteConfirmation, UpdateResource.OverWriteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        File.Delete(downloadedLocalFile);
                    else
                    {
                        this.Refresh();
                        ExtractFileAndOverWriteInstall();
                        return;
                    }
                }
                using (webClient = new WebClient())
                {
                    // Returns at once; WebClient raises the progress and completion events later
                    // on the UI thread.
                    webClient.DownloadFileAsync(new Uri(downloadUrl), downloadedLocalFile);
                    webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(webClient_DownloadProgressChanged);
                    webClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(webClient_DownloadFileCompleted);
                }
            }
            catch (Exception ex)
            {
                // Failures from folder setup, from parsing the Uri or from starting the download
                // are shown in the red label.
                lblErrorToConnect.Visible = true;
                lblErrorToConnect.Text = ex.Message;
            }

        }

        void webClient_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // Returns the controls to their starting state, so the user must tick the box again
            // before another update.
            chkAgree.Checked = false;
            btnUpdateNow.Enabled = false;
            webClient.DownloadProgressChanged -= new DownloadProgressChangedEventHandler(webClient_DownloadProgressChanged);
            webClient.DownloadFileCompleted -= new System.ComponentModel.AsyncCompletedEventHandler(webClient_DownloadFileCompleted);
            progressBar1.Value = 100;
            lblUpdateMessages.Text = UpdateResource.DownloadFileCompleted;
            progressBar1.Value = 0;
            chkAgree.Enabled = true;
            chkAgree.Checked = false;
            btnUpdateNow.Enabled = false;
            pnlProgress.Visible = false;
            // Extraction runs only when the download reports no error and the file exists;
            // otherwise the user gets a failure message.
            if (e.Error == null)
            {
                if (File.Exists(downloadedLocalFile))
                {
                    ExtractFileAndOverWriteInstall();
                }
            }
            else
            {
                MessageBox.Show(UpdateResource.DownloadFailed);
            }
        }

        void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // ProgressPercentage runs from 0 to 100, which matches the bar's default Maximum.
            progressBar1.Value = e.ProgressPercentage;
        }

        private void ExtractFileAndOverWriteInstall()
        {
            try
            {
                // For example, an archive at OnlineUpdates\x.zip is extracted into
                // OnlineUpdates\x.zip_Extracted.
                String extractDirectory = downloadedLocalFile;
                extractDirectory += "_Extracted";
                if (!Directory.Exists(extractDirectory))
                {
                    Directory.CreateDirectory(extractDirectory);
                }
                using (ZipFile zip = new ZipFile(downloadedLocalFile))
                {
                    // During extraction the bar's Maximum becomes the number of entries; the
                    // finally block sets it back to 100.
                    progressBar1.Maximum = zip.Count;
                    pnlProgress.Visible = true;
                    foreach (ZipEntry zipItem in zip)
                    {
                        lblUpdateMessages.Text = UpdateResource.ExtractingFiles;
                        pnlProgress.Refresh();
                        // OverwriteSilently lets the same archive be extracted again over a
                        // previous extraction without throwing.
                        zipItem.Extract(extractDirectory, ExtractExistingFileAction.OverwriteSilently);
                    }
                }
                lblUpdateMessages.Text = UpdateResource.CopyingFiles;
                pnlProgress.Refresh();

                // The folder of the running assembly is the copy target when no destination path
                // was given.
                string currentDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // Only directories[0], the first top-level folder of the extracted archive, is
                // copied later; files at the archive root are not.
                var directories = Directory.GetDirectories(extractDirectory);

                string backUpDirectory = Path.Combine(currentDirectory, DateTime.Now.ToString("ddMMyyyy"));
                if (Directory.Exists(backUpDirectory))
                {
                    Directory.Delete(backUpDirectory, true);
                }
                string destinationString = string.Empty;
                // The copy into place happens only when the flag is set and the user confirms.
                // With AllDialogs, the Visual Basic copy shows the Windows progress and overwrite
                // dialogs.
                if (copyToDestinationAfterDownload && MessageBox.Show(UpdateResource.WarningToCloseGistBeforeCopy, UpdateResource.FinalCommitTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (string.IsNullOrEmpty(fileCopyDestinationPath))
                    {
                        Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(directories[0], currentDirectory, Microsoft.VisualBasic.FileIO.UIOption.AllDialogs);
                    }
                    else
                    {
                        lblDestination.Text = fileCopyDestinationPath;
                        lblDestination.Visible = true;
                        Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(directories[0], fileCopyDestinationPath, Microsoft.VisualBasic.FileIO.UIOption.AllDialogs);
                        destinationString = fileCopyDestinationPath;
                    }
                    this.Refresh();
                    MessageBox.Show(UpdateResource.UpdateSuccessful);
                }
                else
                {
                    // When the flag is off and a destination is given, the files go into a freshly
                    // recreated dated subfolder instead. ddMMMyyyy uses the abbreviated month
                    // name.
                    if (!copyToDestinationAfterDownload && !string.IsNullOrEmpty(fileCopyDestinationPath))
                    {
                        string destinationPath = Path.Combine(fileCopyDestinationPath, DateTime.Now.ToString("ddMMMyyyy"));
                        if (!Directory.Exists(destinationPath))
                        {
                            Directory.CreateDirectory(destinationPath);
                        }
                        else
                        {
                            Directory.Delete(destinationPath, true);
                            Directory.CreateDirectory(destinationPath);
                        }
                        Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(directories[0], destinationPath, Microsoft.VisualBasic.FileIO.UIOption.AllDialogs);
                        destinationString = destinationPath;
                    }
                }
                // destinationString stays empty when the files were copied over the application
                // folder or nothing was copied.
                if (DownloadCompletedEvent != null)
                {
                    DownloadCompletedEvent(destinationString, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                // The error is shown both in the label and in a message box.
                lblErrorToConnect.Text = string.Format(UpdateResource.ErrorInCompletingOperation, ex.Message);
                MessageBox.Show(string.Format(UpdateResource.ErrorInCompletingOperation, ex.Message));
            }
            finally
            {
                // Runs on success and failure alike, returning the bar and the controls to their
                // idle state.
                this.progressBar1.Maximum = 100;
                this.pnlProgress.Visible = false;
                this.progressBar1.Value = 0;
                this.chkAgree.Enabled = true;
                this.chkAgree.Checked = false;
                this.btnUpdateNow.Enabled = false;
                this.pnlProgress.Visible = false;
            }
        }
        /// <summary>
        /// Raised with the destination path string as the sender argument.
        /// </summary>
        public event EventHandler<EventArgs> DownloadCompletedEvent;

    }
}
