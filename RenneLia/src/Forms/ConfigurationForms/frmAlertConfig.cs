/*
 * Loads the saved e-mail gateway, SMS gateway and per-event delivery switches into the form when
 * it opens, and on Save writes them back through the same AlertConfigOperations instance. Each
 * gateway is one AlertConfigEntity keyed by AlertTypeId, and the SMS row reuses SenderName for its
 * sender id and SenderPassword for its auth key. Saving runs the panel validation, checks the
 * e-mail fields only when a host is given, writes the gateways and options, has the main menu
 * reload its configuration, and closes with OK. However the form closes, WindowManager is told the
 * window is gone.
 */
using System;
using System.Windows.Forms;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BusinessEntities;
using RenneLia.Enums;

namespace RenneLia.Utility.AlertUI
{
    /// <summary>
    /// Alert delivery settings (WindowInstances.AlertConfiguration): the e-mail (SMTP) and SMS
    /// gateways and which events send an alert, saved through AlertConfigOperations. The templates
    /// of the messages are kept in frmAlertTemplateConfig.
    /// </summary>
    public partial class frmAlertConfig : RenneLia.BaseWindow
    {
        /// <summary>
        /// Created once in the constructor and shared by load and save, so every read and write
        /// goes through the same operations object.
        /// </summary>
        private readonly AlertConfigOperations alertConfigOperations;

        public frmAlertConfig()
        {
            InitializeComponent();
            alertConfigOperations = new AlertConfigOperations();
        }

        private void frmAlertConfig_Load(object sender, EventArgs e)
        {
            // A null result means no e-mail gateway has been saved yet, and the fields keep their
            // designer values.
            AlertConfigEntity email = alertConfigOperations.GetAlertConfig((short)AlertTypeIdEnum.EmailAlert);
            if (email != null)
            {
                txtEmailHost.Text = email.HostName;
                // A null port shows as an empty box, not as 0.
                txtEmailPort.Text = email.Port.HasValue ? email.Port.Value.ToString() : string.Empty;
                // IsSSL is nullable, and comparing with true turns both null and false into an
                // unticked box.
                txtEmailSSL.TextBoxBoolean = email.IsSSL == true;
                txtEmailUserId.Text = email.SenderUserId;
                txtEmailPassword.Text = email.SenderPassword;
                txtEmailSenderName.Text = email.SenderName;
            }
            // The SMS row stores the sender id in SenderName and the auth key in SenderPassword.
            AlertConfigEntity sms = alertConfigOperations.GetAlertConfig((short)AlertTypeIdEnum.SMS);
            if (sms != null)
            {
                txtSMSSenderId.Text = sms.SenderName;
                txtSMSAuthKey.Text = sms.SenderPassword;
            }
            AlertDeliveryOptionEntity options = alertConfigOperations.GetDeliveryOptions();
            if (options != null)
            {
                txtSalesInvoice.TextBoxBoolean = options.SalesInvoice;
                txtReceipt.TextBoxBoolean = options.Receipt;
                txtPayment.TextBoxBoolean = options.Payment;
                txtAmountReceive.TextBoxBoolean = options.AmountReceive;
                txtAmountDue.TextBoxBoolean = options.AmountDue;
                txtRepaireReceive.TextBoxBoolean = options.RepaireReceive;
                txtRepaireCompleted.TextBoxBoolean = options.RepaireCompleted;
                txtDailySummary.TextBoxBoolean = options.DailySummary;
                txtOwnerMobile.Text = options.OwnerMobile;
            }
            txtEmailHost.SetFocus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Panel-wide validation runs first; the checks below add rules that apply only when
            // e-mail is being set up.
            if (!ValidateInput(pnlMain))
                return;

            // port stays 0 when no host is given, and it is written only when emailGiven, where
            // TryParse has already set it.
            short port = 0;
            bool emailGiven = !string.IsNullOrWhiteSpace(txtEmailHost.Text);
            // The port must parse as a positive short: "587" passes, while "0", "-5" and "70000"
            // (above 32767) are rejected.
            if (emailGiven && (!short.TryParse(txtEmailPort.Text, out port) || port <= 0))
            {
                ShowMessage(txtEmailPort, "Alert Configuration", "Enter the SMTP port of the e-mail server (for example 587).", MessageBoxIcon.Error);
                txtEmailPort.SetFocus();
                return;
            }
            if (emailGiven && string.IsNullOrWhiteSpace(txtEmailUserId.Text))
            {
                ShowMessage(txtEmailUserId, "Alert Configuration", "Enter the e-mail id that sends the alerts.", MessageBoxIcon.Error);
                txtEmailUserId.SetFocus();
                return;
            }

            // With an empty host the e-mail save is skipped and any stored e-mail row stays
            // unchanged.
            if (emailGiven)
            {
                alertConfigOperations.AddUpdateConfig(new AlertConfigEntity
                {
                    AlertTypeId = (short)AlertTypeIdEnum.EmailAlert,
                    HostName = txtEmailHost.Text,
                    Port = port,
                    IsSSL = txtEmailSSL.TextBoxBoolean,
                    SenderUserId = txtEmailUserId.Text,
                    SenderPassword = txtEmailPassword.Text,
                    SenderName = txtEmailSenderName.Text
                });
            }
            // The SMS row is saved only when an auth key is entered; a sender id on its own is not
            // stored.
            if (!string.IsNullOrWhiteSpace(txtSMSAuthKey.Text))
            {
                alertConfigOperations.AddUpdateConfig(new AlertConfigEntity
                {
                    AlertTypeId = (short)AlertTypeIdEnum.SMS,
                    SenderName = txtSMSSenderId.Text,
                    SenderPassword = txtSMSAuthKey.Text
                });
            }
            // Delivery options are written on every save, even when neither gateway was saved.
            alertConfigOperations.AddUpdateDeliveryOptions(new AlertDeliveryOptionEntity
            {
                SalesInvoice = txtSalesInvoice.TextBoxBoolean,
                Receipt = txtReceipt.TextBoxBoolean,
                Payment = txtPayment.TextBoxBoolean,
                AmountReceive = txtAmountReceive.TextBoxBoolean,
                AmountDue = txtAmountDue.TextBoxBoolean,
                RepaireReceive = txtRepaireReceive.TextBoxBoolean,
                RepaireCompleted = txtRepaireCompleted.TextBoxBoolean,
                DailySummary = txtDailySummary.TextBoxBoolean,
                OwnerMobile = txtOwnerMobile.Text
            });

            // The main menu keeps which alert channels are configured; reload it.
            RenneLia.Menu.frmMainEntryMenu.LoadAllConfigurations();
            // Lets a caller that showed the form modally tell that the settings were saved.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs for Save, Close and the title-bar button alike, so WindowManager releases the
        /// AlertConfiguration instance in every case.
        /// </summary>
        private void frmAlertConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.AlertConfiguration);
        }
    }
}
