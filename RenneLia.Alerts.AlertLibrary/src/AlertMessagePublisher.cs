/*
 * Polls on a fixed interval for undelivered alert messages and sends each one by SMTP email or
 * through a WhatsApp session, recording each attempt as delivered or as an error. Start runs the
 * loop: it sleeps, reloads the database connection into the shared BaseClass.ConnectionStringInfo,
 * then calls PublishMessages. PublishMessages reads the email and WhatsApp settings, logs the
 * WhatsApp client in again when needed, and sends each message by its alert type. The WhatsApp
 * client and its sender id are kept across polls, and Stop ends the loop and disconnects.
 */
using System;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Net.Mail;
using System.Threading;
using RenneLia.Alerts.AlertBusinessLayer;
using RenneLia.BusinessLayer;
using RenneLia.Common;
using Hostp.ErrorLogging;

namespace RenneLia.Alerts.AlertLibrary
{
    public class AlertMessagePublisher
    {
        #region Variables

        /// <summary>
        /// Checked once per loop pass, so after Stop the loop ends only when the current sleep and
        /// publish have finished.
        /// </summary>
        private bool stop;
        /// <summary>
        /// Holds the sender id of the current WhatsApp session and is compared with the configured
        /// sender id to decide whether to log in afresh.
        /// </summary>
        private string userName = string.Empty;
        private WhatsAppApi.WhatsApp wa = null;

        #endregion

        #region Public Methods

        public void Start()
        {
            string connectionString = String.Empty;

            stop = false;

            try
            {

                while (!stop)
                {                    
                    // The sleep comes before each publish, so the first batch goes out one
                    // interval after Start. A missing or non-numeric IntervalMinutes throws here,
                    // and the outer catch then ends the loop.
                    Thread.Sleep(TimeSpan.FromMinutes(Int32.Parse(ConfigurationManager.AppSettings["IntervalMinutes"])));

                    // Connection details are reloaded on every pass, so registry changes take
                    // effect without a restart.
                    DatabaseConnection connSettings = RegistryOperations.GetConnectionFromRegistry();
                    connectionString = RegistryOperations.GetConnectionString();
                    BaseClass.ConnectionStringInfo = new ConnectionInfo
                    {
                        DatabaseProvider = (short) connSettings.DatabaseProvider,
                        ConnectionString = connectionString
                    };
                    

                    if (String.IsNullOrEmpty(BaseClass.ConnectionStringInfo.ConnectionString))
                    {
                        ErrorLogger.WriteError(new Exception("Connection string not defined"));
                        // With no connection string, this pass is skipped and the loop waits for
                        // the next interval.
                        continue;
                    }


                    PublishMessages();
                }
            }
            catch (Exception err)
            {
                // Any exception that reaches this catch ends the polling loop, and Start returns.
                ErrorLogger.WriteError(err);
            }
        }

        public void PublishMessages()
        {

            try
            {
                var ops = new MessageOperations();

                var aConfig = new AlertConfigOperations();
                var emailConfig = aConfig.GetAlertConfig((short) AlertType.Email);

                var waConfig = aConfig.GetAlertConfig((short) AlertType.WhatsApp);

                // Only a change of sender id starts a new session, so a changed password or name
                // alone does not cause a new login.
                if (waConfig != null && userName != waConfig.SenderUserId)
                {
                    //Close any existing session before logging in again
                    if (wa != null)
                    {
                        wa.Disconnect();
                    }
                    userName = waConfig.SenderUserId;
                    string pushname = waConfig.SenderName;
                    string password = waConfig.SenderPassword;
                    string mynumber = waConfig.SenderUserId;
                    wa = new WhatsAppApi.WhatsApp(mynumber, password, pushname, true, false);
                    wa.Connect();
                    wa.Login();
                }
                else if (wa != null && wa.ConnectionStatus == WhatsAppApi.ApiBase.CONNECTION_STATUS.DISCONNECTED)
                {
                    wa.Connect();
                    wa.Login();
                }

                ReadOnlyCollection<MessageEntity> messages = ops.GetUndeliveredMessages();

                if (messages != null)
                {
                    
                    foreach (MessageEntity message in messages)
                    {

                        // A message whose type has no configuration, or a WhatsApp message while
                        // the session is neither connected nor logged in, is neither marked
                        // delivered nor marked as an error.
                        if (message.AlertTypeId == (int) AlertType.Email && emailConfig != null)
                        {

                            
                            var server = emailConfig.HostName;
                            try
                            {
                                // If Port or IsSSL is null, .Value throws inside this try, so the
                                // message is marked as an error.
                                using (var sender = new SmtpClient(server, emailConfig.Port.Value))
                                {
                                    sender.EnableSsl = emailConfig.IsSSL.Value;
                                    sender.Credentials = new System.Net.NetworkCredential(emailConfig.SenderUserId, emailConfig.SenderPassword);

                                    sender.Send(emailConfig.SenderUserId, message.SendTo, message.Subject, message.MessageBody);

                                    // SMTP gives back no message id, so an empty id is stored.
                                    ops.MarkDelivered(message.MessageId,String.Empty);
                                }
                            }
                            catch (Exception err)
                            {
                                ops.MarkAsError(message.MessageId, err.Message);
                                ErrorLogger.WriteError(err);
                            }
                        }
                        else if (message.AlertTypeId == (int) AlertType.WhatsApp && waConfig != null &&
                                    (wa != null &&
                                     (wa.ConnectionStatus == WhatsAppApi.ApiBase.CONNECTION_STATUS.CONNECTED
                                      || wa.ConnectionStatus == WhatsAppApi.ApiBase.CONNECTION_STATUS.LOGGEDIN))
                            )
                        {
                            try
                            {
                                // The subject and body are joined by a newline, for example
                                // "Alert" and "Disk full" become "Alert \nDisk full".
                                var messageToSend = String.Format("{0} \n{1}",message.Subject,message.MessageBody);
                                var messageid = wa.SendMessage(message.SendTo, messageToSend);
                                ops.MarkDelivered(message.MessageId,messageid);
                            }
                            catch (Exception err)
                            {
                                ops.MarkAsError(message.MessageId, err.Message);
                                ErrorLogger.WriteError(err);
                            }
                        }
                    }
                }
            }
            catch(Exception err)
            {
                // A failure while loading the settings or logging in aborts the whole batch, and
                // Start retries on its next pass.
                ErrorLogger.WriteError(err);
            }
        }

        public void Stop()
        {
            stop = true;
            // The client is disconnected only in the CONNECTED state, and a session in any other
            // state is left as it is.
            if (wa != null && wa.ConnectionStatus == WhatsAppApi.ApiBase.CONNECTION_STATUS.CONNECTED)
            {
                wa.Disconnect();    
            }
        }
        #endregion
    }
}
