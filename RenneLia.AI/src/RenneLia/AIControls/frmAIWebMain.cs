/*
 * Shows the upload server fields, lets a stored upload config override the setting defaults, and
 * runs the upload on a BackgroundWorker so the form stays responsive. Upload is the only path into
 * the worker and stays disabled when no business id was parsed, so uploadOperations is always set
 * when DoWork runs.
 */
using RenneLia.AI.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Windows.Forms;

namespace RenneLia.AIControls
{
    /// <summary>
    /// Started by the home screen's "ML (Beta)" as Gist.AI.exe [BusinessId]: uploads that
    /// business's sales data to the AI server over SFTP. The server details come from the last
    /// upload's UploadConfig.obj, else from the AIHost, AIUserId and AIUserPassword settings; the
    /// SFTP port from AISftpPort.
    /// </summary>
    public partial class frmAIWebMain : Form
    {
        private Guid businessId;
        private AIDataUploadOperations uploadOperations;

        public frmAIWebMain(string[] args)
        {
            InitializeComponent();
            txtHost.Text = ConfigurationManager.AppSettings["AIHost"];
            txtUserId.Text = ConfigurationManager.AppSettings["AIUserId"];
            txtPassword.Text = ConfigurationManager.AppSettings["AIUserPassword"];

            // Only the first argument is read; a missing or non-Guid one leaves uploadOperations
            // null.
            if (args != null && args.Length > 0 && Guid.TryParse(args[0], out businessId))
            {
                lblBusiness.Text = string.Format("Business: {0}", businessId);
                uploadOperations = new AIDataUploadOperations(businessId);
                DataRow uploadConfig = uploadOperations.GetUploadConfig();
                if (uploadConfig != null)
                {
                    // Convert.ToString turns a DBNull column into an empty string.
                    txtHost.Text = Convert.ToString(uploadConfig["AIHost"]);
                    txtUserId.Text = Convert.ToString(uploadConfig["AIUserId"]);
                    txtPassword.Text = Convert.ToString(uploadConfig["AIUserPassword"]);
                    lstStatus.Items.Add(string.Format("Last upload: {0}", uploadConfig["UploadDate"]));
                }
            }
            else
            {
                lblBusiness.Text = "No business given: start this program from the home screen.";
                btnUpload.Enabled = false;
            }
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            // Kept disabled until RunWorkerCompleted, since RunWorkerAsync throws while the worker
            // is busy.
            btnUpload.Enabled = false;
            lstStatus.Items.Add("Reading and uploading the sales data...");
            // The values are read here on the UI thread because DoWork runs on another thread;
            // host and user id are trimmed, and the password is sent as typed.
            backgroundWorkerUpload.RunWorkerAsync(new string[] { txtHost.Text.Trim(), txtUserId.Text.Trim(), txtPassword.Text });
        }

        private void backgroundWorkerUpload_DoWork(object sender, DoWorkEventArgs e)
        {
            string[] server = (string[])e.Argument;
            // A missing or non-numeric AISftpPort, like any upload error, reaches
            // RunWorkerCompleted as e.Error.
            e.Result = uploadOperations.UploadData(server[0], short.Parse(ConfigurationManager.AppSettings["AISftpPort"]), server[1], server[2]);
        }

        private void backgroundWorkerUpload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Result is read only on success, since it throws when the work failed.
            if (e.Error == null)
            {
                foreach (string fileName in (List<string>)e.Result)
                {
                    lstStatus.Items.Add(string.Format("Uploaded {0}", fileName));
                }
                lstStatus.Items.Add("Upload completed.");
            }
            else
            {
                lstStatus.Items.Add(string.Format("Upload failed: {0}", e.Error.Message));
            }
            // Re-enabled after either outcome so a failed upload can be retried.
            btnUpload.Enabled = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
