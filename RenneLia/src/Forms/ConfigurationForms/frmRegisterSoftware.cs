/*
 * Registers the software from license text that the user pastes, loads from a .lic file or
 * receives from an auto-register control. The text is written to a license file, and the process
 * then exits so the license is read on the next start. A caller must invoke SetProductCode to fill
 * the read-only product-code box. The first such call that has a code and two hardware values also
 * shows the auto-register control. That control's save event feeds license text back and can
 * trigger registration directly. On close, registerHit decides the main menu's OpenBuyingWindow
 * flag.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Radev.Licensing;
using Radev.Licensing.Client;
using Radev.Licensing.Security;
using RenneLia.BAL.SqlHelper;
using RenneLia.BaseDialogs;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.EventArguments;
using RenneLia.Menu;
using static RenneLia.WindowManager;
using RenneLia.Classes;
using RenneLia.Controls;
using RenneLia.Properties;

namespace RenneLia.Forms.ConfigurationForms
{
    public partial class frmRegisterSoftware : BaseEntryForm
    {
        string productCode, licenseFilePath;
        /// <summary>
        /// Set only when license text is actually written; read on close.
        /// </summary>
        bool registerHit;
        /// <summary>
        /// Lets the auto-register control appear on just one SetProductCode call, the first one
        /// that has a product code and both hardware values.
        /// </summary>
        bool loadingFirstTime = true;
        public frmRegisterSoftware()
        {
            InitializeComponent();
            HideShortKeyActions = true;

            // Created hidden and added to the form, not pnlMain; SetProductCode positions and
            // shows it.
            autoRegisterControl = new ctlAutoRegister { Visible = false };
            autoRegisterControl.SaveAccountEvent += new System.EventHandler<SaveEventArgs>(AutoRegisterControl_SaveAccountEvent);
            Controls.Add(autoRegisterControl);
        }

        void AutoRegisterControl_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            txtLicenseContent.Text = e.Text;
            autoRegisterControl.Visible = false;
            // Text longer than 50 characters that ends in '=' is registered at once, which writes
            // the file and exits; anything else stays in the box for the user.
            if (e.Text.Length > 50 && e.Text.EndsWith("="))
            {
                btnRegister_Click(sender, e);
            }
            txtLicenseContent.Focus();
        }

        private void btnLoadLicense_Click(object sender, EventArgs e)
        {
            // Clearing FileName keeps the designer default or an earlier pick out of the dialog.
            openFileDialog1.FileName = string.Empty;
            openFileDialog1.Filter = "Licence file |*.lic";
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                licenseFilePath = openFileDialog1.FileName;
                // Loading only fills the box; nothing is registered until Register Now is pressed.
                txtLicenseContent.Text = File.ReadAllText(licenseFilePath);
            }
        }
        public void SetProductCode(string productCode)
        {
            string procId1 = String.Empty;
            string procId2 = String.Empty;
            this.productCode = productCode;
            StringBuilder builder = new StringBuilder();

            Contact contact = ContactFactory.Create<Contact>();
            // With hardware values A and B, the box reads: code, A, B, the current time as
            // dd-MMM-yyyy hh:mm tt, then "BusinessName [Phone1]".
            builder.AppendLine(productCode);

            if (contact != null)
            {
                int i = 0;
                foreach (var key in contact.RequiredHardwareConfiguration)
                {
                    // The first hardware value goes to procId2 and the second to procId1; any
                    // further values are only printed.
                    if (i == 0)
                    {
                        procId2 = contact.RequiredHardwareConfiguration[key.Key];
                    }
                    else if (i == 1)
                    {
                        procId1 = contact.RequiredHardwareConfiguration[key.Key];
                    }
                    builder.AppendLine(contact.RequiredHardwareConfiguration[key.Key]);
                    i++;
                }
            }
            builder.AppendLine(DateTime.Now.ToString("dd-MMM-yyyy hh:mm tt"));
            builder.AppendLine(String.Format("{0} [{1}]", SettingVariables.Business.BusinessDetail.BusinessName, SettingVariables.Business.BusinessDetail.Phone1));
            txtKeys.Text = builder.ToString();

            if (loadingFirstTime && !String.IsNullOrEmpty(productCode) && !String.IsNullOrEmpty(procId1) && !String.IsNullOrEmpty(procId2))
            {
                loadingFirstTime = false;
                autoRegisterControl.Visible = true;
                LicenseUserEntity entity = new LicenseUserSqlHelperBAL().GetLicenseUser();
                autoRegisterControl.SetProductCode(SettingVariables.Business.BusinessDetail.BusinessName, productCode, procId1, procId2, entity.UserId, entity.UserPassword);
                // Centres the control horizontally and sets it 50 pixels above the bottom. For
                // example, form width 1175 and control width 400 give Left 387.
                autoRegisterControl.Left = (Width / 2) - (autoRegisterControl.Width / 2);
                autoRegisterControl.Top = Height - autoRegisterControl.Height - 50;
                autoRegisterControl.BringToFront();
            }
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Empty text does nothing, so registerHit stays false.
            if (!String.IsNullOrEmpty(txtLicenseContent.Text))
            {
                registerHit = true;
                // Strips at most one double quote from each end, e.g. "abc=" in quotes becomes
                // abc=.
                if (txtLicenseContent.Text.StartsWith("\""))
                {
                    txtLicenseContent.Text = txtLicenseContent.Text.Substring(1, txtLicenseContent.Text.Length - 1);
                }
                if (txtLicenseContent.Text.EndsWith("\""))
                {
                    txtLicenseContent.Text = txtLicenseContent.Text.Substring(0, txtLicenseContent.Text.Length - 1);
                }
                // Overwrites the license file in the registration folder. Environment.Exit then
                // ends the process at once, after the message box.
                File.WriteAllText(Path.Combine(SoftwareRegistration.GetCreatePath(), "Gist.lic"), txtLicenseContent.Text);
                SyncServerLog.AddLogToServer("Registration Clicked", false);
                MessageBox.Show("Restart software to complete the registration process.");
                Environment.Exit(0);
            }
        }

        private void frmRegisterSoftware_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Without a registration, the main menu's OpenBuyingWindow is set true; after one,
            // false.
            frmMainEntryMenu.OpenBuyingWindow = !registerHit;
            WindowManager.WindowClosed(WindowManager.WindowInstances.RegisterSoftware);
        }

        private void txtKeys_Enter(object sender, EventArgs e)
        {
        }

        private void frmRegisterSoftware_Enter(object sender, EventArgs e)
        {
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txtLicenseContent_Click(object sender, EventArgs e)
        {
            // Once hidden here, the auto-register control does not come back, because
            // loadingFirstTime is already false.
            autoRegisterControl.Visible = false;
        }

        private void txtKeys_Click(object sender, EventArgs e)
        {
            autoRegisterControl.Visible = false;
        }

        private void pictureBoxPayTM_Logo_Click(object sender, EventArgs e)
        {
            // Toggles the larger image; BringToFront draws it above pnlMain's other controls.
            pictureBoxPayTM.Visible = !pictureBoxPayTM.Visible;
            pictureBoxPayTM.BringToFront();
        }
    }
}
