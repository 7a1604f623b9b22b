using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using InventoryControls.StockVouchers;
using netDumbster.smtp;
using RenneLia.Alerts.AlertBusinessLayer;
using RenneLia.Alerts.AlertLibrary;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.Forms.ConfigurationForms;
using RenneLia.InventoryForms.StockForms;
using RenneLia.Utility.AlertUI;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// A repair received with its alert asked for queues an e-mail to the customer; the publisher the
    /// program starts sends it through the SMTP server saved in frmAlertConfig and marks it delivered,
    /// or marks it as failed when the server cannot be reached.
    /// </summary>
    [Collection("program database")]
    public class AlertTests
    {
        private static readonly DateTime Dated = new DateTime(2026, 9, 3);
        private const string CustomerEmail = "mixer.owner@example.test";

        public AlertTests(ProgramDatabase database)
        {
            database.LogIn(Dated);
        }

        /// <summary>
        /// Saves the e-mail sender in frmAlertConfig as a user fills it in.
        /// </summary>
        private static void SaveEmailConfig(int port)
        {
            Ui.Run(() =>
            {
                var form = new frmAlertConfig();
                form.Show();
                Ui.Field<Control>(form, "txtEmailHost").Text = "127.0.0.1";
                Ui.Field<Control>(form, "txtEmailPort").Text = port.ToString();
                Ui.Field<Control>(form, "txtEmailUserId").Text = "alerts@shreetraders.test";
                Ui.Field<Control>(form, "txtEmailPassword").Text = "mail-secret";
                Ui.Field<Control>(form, "txtEmailSenderName").Text = "Shree Traders";
                Ui.Field<Button>(form, "btnSave").PerformClick();
                var shown = Ui.Field<Control>(form, "lblMessageText");
                Assert.True(form.IsDisposed || !form.Visible, shown != null ? shown.Text : "no label");
            });
        }

        /// <summary>
        /// Saves a repair receipt of one line in frmRepaire with "Send alert" ticked; gives back the
        /// message the repair queued for the customer.
        /// </summary>
        private static MessageEntity SaveRepaireWithAlert(Guid customerId, Guid batchId, string reference)
        {
            Guid? id = null;
            Ui.Run(() =>
            {
                var form = new frmRepaire();
                form.Show();
                var entry = Ui.Field<ctlRepaire>(form, "repaireControl");
                entry.GetType().GetEvent("SaveAccountEvent").AddEventHandler(entry,
                    new EventHandler<EventArguments.SaveEventArgs>((s, e) => id = (Guid)e.Id));
                Ui.Field<CustomControls.ctlGistTextBox>(entry, "txtBuyer").SelectedId = customerId;
                Ui.Field<DateTimePicker>(entry, "dtpReceiveDate").Value = Dated;
                Ui.Field<Control>(entry, "txtReferenceNumber").Text = reference;
                Ui.Field<CheckBox>(entry, "chkSendAlert").Checked = true;
                Ui.Field<ComboBox>(entry, "cmbBatch").SelectedValue = batchId;
                Ui.Field<NumericUpDown>(entry, "nudQuantity").Value = 1;
                Ui.Field<Button>(entry, "btnAddLine").PerformClick();
                Ui.Field<Button>(entry, "btnSave").PerformClick();
                form.Close();
            });
            Assert.NotNull(id);
            string subject = "Item Received for Repaire# " + reference;
            return Assert.Single(new MessageOperations().GetUndeliveredMessages(), m => m.Subject == subject);
        }

        [Fact]
        public void ARepairAlertIsMailedToTheCustomerAndAFailedSendIsMarked()
        {
            Guid batchId, godownId;
            StockTests.AddProduct("Alert Mixer Grinder 750W", 3, 2100, out batchId, out godownId);
            Guid groupId = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                .GetAccountGroupBySystemDefinedId(Enums.AccountGroupSystemIdEnum.SundryDebtors).GroupId;
            Guid customerId = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).AddDebtorsCreditors(
                groupId, "Alert Mixer Customer", "Alert Mixer Customer", (short)Enums.AccountTypeEnum.Debtor, (short)Enums.DivisionStatusTypeEnum.Active,
                (short)Enums.CurrenciesEnum.INR, 0, GlobalVariables.YearStartDate, Enums.AmountTypeEnum.Dr, 0, Enums.AmountTypeEnum.Dr, "4 Canal Road",
                string.Empty, "Pune", null, (short)Enums.CountryIdEnum.India, string.Empty, string.Empty, CustomerEmail, string.Empty, string.Empty,
                string.Empty, false, 0, 0, 0, true, string.Empty, false, string.Empty, string.Empty, string.Empty, false, string.Empty, null,
                string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, null, false, string.Empty, string.Empty, false);

            // The repair-received text is the one a new company is given; {0} takes the product lines.
            using (SimpleSmtpServer smtp = SimpleSmtpServer.Start(FreePort(2525)))
            {
                SaveEmailConfig(smtp.Configuration.Port);
                MessageEntity queued = SaveRepaireWithAlert(customerId, batchId, "RP-ALERT-1");
                Assert.Equal(CustomerEmail, queued.SendTo);
                Assert.Contains("Alert Mixer Grinder 750W Qty:1", queued.MessageBody);

                new AlertMessagePublisher().PublishMessages();

                SmtpMessage mail = Assert.Single(smtp.ReceivedEmail, m => m.ToAddresses.Any(a => a.Address == CustomerEmail));
                Assert.Equal("alerts@shreetraders.test", mail.FromAddress.Address);
                Assert.Equal(queued.Subject, mail.Headers["Subject"]);
                Assert.Equal(queued.MessageBody.Trim(), mail.MessageParts[0].BodyData.Trim());
                Assert.DoesNotContain(new MessageOperations().GetUndeliveredMessages(), m => m.MessageId == queued.MessageId);
            }

            // With nothing listening on the saved port, the message stays queued with the error kept.
            SaveEmailConfig(FreePort(2625));
            MessageEntity failed = SaveRepaireWithAlert(customerId, batchId, "RP-ALERT-2");
            new AlertMessagePublisher().PublishMessages();
            MessageEntity kept = Assert.Single(new MessageOperations().GetUndeliveredMessages(), m => m.MessageId == failed.MessageId);
            Assert.False(string.IsNullOrEmpty(kept.ErrorMessage));
        }

        /// <summary>
        /// A port nothing listens on; the screen takes ports up to 32767 (a short).
        /// </summary>
        private static int FreePort(int from)
        {
            for (int port = from; ; port++)
            {
                var listener = new TcpListener(IPAddress.Loopback, port);
                try
                {
                    listener.Start();
                    listener.Stop();
                    return port;
                }
                catch (SocketException)
                {
                }
            }
        }
    }
}
