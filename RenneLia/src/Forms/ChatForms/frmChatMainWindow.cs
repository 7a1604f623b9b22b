/*
 * Shows the business chat in a list view by polling the service on a background worker, and posts
 * new lines typed into the text box. The constructor fixes chatServiceUrl. Load starts the first
 * fetch and the timer, and every tick goes through RefreshMessages, which starts the worker only
 * when it is idle. DoWork fetches and parses off the UI thread. RunWorkerCompleted then runs back
 * on the UI thread, updates the status and rebuilds the list, keeping the last list drawn in
 * messages. Sending runs on the UI thread and then asks for an immediate refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows.Forms;
using RenneLia.Common;

namespace RenneLia.ChatForms
{
    /// <summary>
    /// One chat line exchanged with the message service.
    /// </summary>
    [DataContract]
    public class ChatMessageEntity
    {
        [DataMember]
        public Guid BusinessId { get; set; }

        [DataMember]
        public Guid UserId { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public DateTime SentOn { get; set; }
    }

    /// <summary>
    /// Chat between the users of the current business through the message service named by the
    /// AppSetting MessageAPIURL: GET {MessageAPIURL}/chat?businessId= returns the messages as a
    /// JSON array, POST {MessageAPIURL}/chat takes one message. The list refreshes every few seconds
    /// while the window is open. Without the setting, or when the service cannot be reached, the
    /// window says so and sends nothing.
    /// </summary>
    public partial class frmChatMainWindow : BaseWindow
    {
        /// <summary>
        /// Applies only to the GET in DoWork; the POST in btnSend_Click is made by WebClient, which
        /// does not use it.
        /// </summary>
        const int TimeoutMilliseconds = 5000;
        /// <summary>
        /// Null means no service: Load disables sending and never starts the timer, and
        /// RefreshMessages and btnSend_Click do nothing.
        /// </summary>
        readonly string chatServiceUrl;
        /// <summary>
        /// Last list drawn; null until the first successful fetch, so that fetch always draws, even
        /// when it returns no messages.
        /// </summary>
        List<ChatMessageEntity> messages;

        public frmChatMainWindow()
        {
            InitializeComponent();
            DonotConfirmForClose = true;
            string messageApiUrl = ConfigurationManager.AppSettings["MessageAPIURL"];
            chatServiceUrl = string.IsNullOrWhiteSpace(messageApiUrl) ? null : messageApiUrl.TrimEnd('/') + "/chat";
            lblUser.Text = string.Format("{0} - {1}", GlobalVariables.BusinessName, string.IsNullOrEmpty(GlobalVariables.UserFullName) ? GlobalVariables.LoginName : GlobalVariables.UserFullName);
        }

        /// <summary>
        /// The fixed pattern makes SentOn travel as plain date-time text with whole seconds and no
        /// zone, instead of the serializer's default /Date(...)/ form. Reading and writing must
        /// both use it.
        /// </summary>
        private static DataContractJsonSerializer Serializer(Type type)
        {
            return new DataContractJsonSerializer(type, new DataContractJsonSerializerSettings { DateTimeFormat = new DateTimeFormat("yyyy-MM-ddTHH:mm:ss") });
        }

        private void frmChatMainWindow_Load(object sender, EventArgs e)
        {
            if (chatServiceUrl == null)
            {
                lblStatus.Text = "No chat service is configured (app setting MessageAPIURL).";
                btnSend.Enabled = false;
                return;
            }
            RefreshMessages();
            timerRefresh.Start();
        }

        private void RefreshMessages()
        {
            // RunWorkerAsync throws while the worker is still running, so a tick that arrives
            // during a slow fetch is skipped, not queued.
            if (chatServiceUrl != null && !backgroundWorkerReceive.IsBusy)
            {
                backgroundWorkerReceive.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on a pool thread and must not touch controls; a timeout, HTTP error or unparsable
        /// JSON thrown here reaches RunWorkerCompleted as e.Error.
        /// </summary>
        private void backgroundWorkerReceive_DoWork(object sender, DoWorkEventArgs e)
        {
            var request = (HttpWebRequest)WebRequest.Create(string.Format("{0}?businessId={1}", chatServiceUrl, GlobalVariables.BusinessId));
            request.Method = "GET";
            request.Timeout = TimeoutMilliseconds;
            using (var response = (HttpWebResponse)request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            {
                e.Result = Serializer(typeof(List<ChatMessageEntity>)).ReadObject(stream) as List<ChatMessageEntity>;
            }
        }

        private void backgroundWorkerReceive_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The window can be closed while a fetch is in flight; its completion must then not
            // touch disposed controls.
            if (IsDisposed)
            {
                return;
            }
            // On failure the list already shown is left as it is.
            if (e.Error != null)
            {
                lblStatus.Text = string.Format("The chat service cannot be reached: {0}", e.Error.Message);
                return;
            }
            lblStatus.Text = string.Format("Updated {0:HH:mm:ss}", DateTime.Now);
            var received = (e.Result as List<ChatMessageEntity>) ?? new List<ChatMessageEntity>();
            // Redraws only when the count changes: with 12 held and 12 received it returns here;
            // with 12 held and 13 received it rebuilds the whole list.
            if (messages != null && messages.Count == received.Count)
            {
                return;
            }
            messages = received;
            listViewMessages.BeginUpdate();
            listViewMessages.Items.Clear();
            // Sorted by SentOn so the display order does not depend on the order the service
            // returns.
            foreach (ChatMessageEntity message in messages.OrderBy(o => o.SentOn))
            {
                var item = new ListViewItem(message.SentOn.ToString("dd-MM HH:mm"));
                item.SubItems.Add(message.UserName);
                item.SubItems.Add(message.Message);
                listViewMessages.Items.Add(item);
            }
            listViewMessages.EndUpdate();
            if (listViewMessages.Items.Count > 0)
            {
                listViewMessages.EnsureVisible(listViewMessages.Items.Count - 1);
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            string text = txtMessage.Text.Trim();
            if (text.Length == 0 || chatServiceUrl == null)
            {
                return;
            }
            var message = new ChatMessageEntity
            {
                BusinessId = GlobalVariables.BusinessId,
                UserId = GlobalVariables.UserId,
                UserName = string.IsNullOrEmpty(GlobalVariables.UserFullName) ? GlobalVariables.LoginName : GlobalVariables.UserFullName,
                Message = text,
                SentOn = DateTime.Now
            };
            // UploadString blocks the UI thread until the POST returns; only WebException is
            // handled here.
            try
            {
                using (var stream = new MemoryStream())
                {
                    // The serializer writes UTF-8 bytes; they are decoded to a string, and
                    // UploadString encodes that again with client.Encoding.
                    Serializer(typeof(ChatMessageEntity)).WriteObject(stream, message);
                    using (var client = new WebClient())
                    {
                        client.Encoding = Encoding.UTF8;
                        client.Headers[HttpRequestHeader.ContentType] = "application/json";
                        client.UploadString(chatServiceUrl, "POST", Encoding.UTF8.GetString(stream.ToArray()));
                    }
                }
                // The text is cleared only after a successful POST, so a failed message stays in
                // the box to be sent again.
                txtMessage.Clear();
                // Fetches at once so the sent line shows without waiting for the next tick; if a
                // fetch is already running, a later tick picks it up.
                RefreshMessages();
            }
            catch (WebException ex)
            {
                lblStatus.Text = string.Format("The message was not sent: {0}", ex.Message);
            }
            txtMessage.Focus();
        }

        private void txtMessage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Stops the Enter key from reaching the text box, so no beep or line break follows
                // the send.
                e.SuppressKeyPress = true;
                btnSend_Click(sender, e);
            }
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            RefreshMessages();
        }

        private void frmChatMainWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // No more ticks come after closing; a fetch already running still completes and is
            // caught by the IsDisposed check.
            timerRefresh.Stop();
        }
    }
}
