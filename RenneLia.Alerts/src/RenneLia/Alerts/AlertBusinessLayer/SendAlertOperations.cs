using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using Newtonsoft.Json;
using RenneLia.Alerts.AlertLibrary;
using RenneLia.Common.Settings;
using RenneLia.Enums;

namespace RenneLia.Alerts.AlertBusinessLayer
{
    /// <summary>
    /// Sends one alert at once to one receiver: an email with the invoice attached over the saved
    /// email sender config, an SMS over the SMS gateway, or a WhatsApp message with the
    /// invoice file through the message API.
    /// </summary>
    public class SendAlertOperations
    {
        #region Variables

        private readonly string sendTo;
        private readonly string message;
        private readonly string invoiceType;
        private readonly string attachmentPath;

        #endregion

        #region Constructors

        public SendAlertOperations(string sendTo, string message)
            : this(sendTo, message, string.Empty, string.Empty)
        { }

        public SendAlertOperations(string sendTo, string message, string invoiceType, string attachmentPath)
        {
            this.sendTo = sendTo;
            this.message = message;
            this.invoiceType = invoiceType;
            this.attachmentPath = attachmentPath;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// success is true only when the SMTP server took the mail; false when no email sender is
        /// configured or the send failed.
        /// </summary>
        public void SendEmail(out bool success)
        {
            success = false;
            AlertConfigEntity emailConfig;
            using (AlertConfigOperations alertConfigOperations = new AlertConfigOperations())
            {
                emailConfig = alertConfigOperations.GetAlertConfig((short)AlertTypeIdEnum.EmailAlert);
            }
            if (emailConfig == null || string.IsNullOrEmpty(emailConfig.HostName))
            {
                return;
            }

            try
            {
                using (SmtpClient sender = new SmtpClient(emailConfig.HostName, emailConfig.Port ?? 25))
                using (MailMessage mail = new MailMessage(emailConfig.SenderUserId, sendTo))
                {
                    sender.EnableSsl = emailConfig.IsSSL ?? false;
                    sender.Credentials = new NetworkCredential(emailConfig.SenderUserId, emailConfig.SenderPassword);
                    mail.Subject = string.IsNullOrEmpty(invoiceType) ? emailConfig.SenderName : invoiceType;
                    mail.Body = message;
                    if (!string.IsNullOrEmpty(attachmentPath) && File.Exists(attachmentPath))
                    {
                        mail.Attachments.Add(new Attachment(attachmentPath));
                    }
                    sender.Send(mail);
                    success = true;
                }
            }
            catch (SmtpException)
            {
                success = false;
            }
        }

        /// <summary>
        /// Sends the text over the SMS gateway URL template (AlertSettings.DefaultURL) with the SMS
        /// sender config: SenderName is the sender id and SenderPassword the gateway key. success
        /// is false when no SMS sender is configured or the gateway could not be reached.
        /// </summary>
        public void SendSMS(out bool success)
        {
            success = false;
            AlertConfigEntity smsConfig;
            using (AlertConfigOperations alertConfigOperations = new AlertConfigOperations())
            {
                smsConfig = alertConfigOperations.GetAlertConfig((short)AlertTypeIdEnum.SMS);
            }
            if (smsConfig == null || string.IsNullOrEmpty(smsConfig.SenderPassword))
            {
                return;
            }

            string url = AlertSettings.DefaultURL
                .Replace("{sender}", Uri.EscapeDataString(smsConfig.SenderName ?? string.Empty))
                .Replace("{mobilenumebers}", Uri.EscapeDataString(sendTo ?? string.Empty))
                .Replace("{key}", Uri.EscapeDataString(smsConfig.SenderPassword))
                .Replace("{message}", Uri.EscapeDataString(message ?? string.Empty));
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadString(url);
                    success = true;
                }
            }
            catch (WebException)
            {
                success = false;
            }
        }

        /// <summary>
        /// Posts the message and the invoice file (Base64) as JSON to the message API.
        /// </summary>
        public void SendWhatsApp(string apiVersion, string senderPhone, Guid businessId, string apiUrl)
        {
            if (string.IsNullOrEmpty(apiUrl))
            {
                throw new InvalidOperationException("The message API URL (MessageAPIURL) is not configured.");
            }

            bool hasAttachment = !string.IsNullOrEmpty(attachmentPath) && File.Exists(attachmentPath);
            var request = new
            {
                ApiVersion = apiVersion,
                BusinessId = businessId,
                SenderPhone = senderPhone,
                SendTo = sendTo,
                Message = message,
                InvoiceType = invoiceType,
                FileName = hasAttachment ? Path.GetFileName(attachmentPath) : null,
                FileContent = hasAttachment ? Convert.ToBase64String(File.ReadAllBytes(attachmentPath)) : null
            };

            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                client.UploadString(apiUrl, "POST", JsonConvert.SerializeObject(request, Gist.AlertsAPI.Converter.Settings));
            }
        }

        #endregion
    }
}
