/*
 * Licenses this installation against a remote web service, in a fixed order. The host calls
 * SetProductCode with the device identifiers and any saved credentials; this picks the panel to
 * show. A Login or Register click posts JSON to the "RegisterSoftwareEndPoint" app setting joined
 * with an action name. On success, both clicks go on to RegisterSoftware, which posts the device
 * details and passes the returned registration key to SaveAccountEvent subscribers. A service
 * reply whose IsSuccess is false is thrown as an Exception carrying ResponseMessage, and nothing
 * in this class catches it.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RenneLia.BAL.SqlHelper;
using RenneLia.EventArguments;
using System;
using System.Configuration;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace RenneLia.Controls
{
    public partial class ctlAutoRegister : UserControl
    {
        #region Private Variables

        /// <summary>
        /// Set by SetProductCode and read by RegisterSoftware, so that call must come before either
        /// button is clicked.
        /// </summary>
        private string productCode;
        private string serialNumber;
        private string processorId;
        private string businessName;
        private string userId;
        private string password;
        /// <summary>
        /// Holds the RegistrationKey from the last device registration reply, or null before one
        /// succeeds.
        /// </summary>
        private string key;

        #endregion

        #region Events

        /// <summary>
        /// Receives the registration key in Text, with DialogAnswer set to OK.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        #endregion

        #region Constructor
        public ctlAutoRegister()
        {
            InitializeComponent();
            // Until SetProductCode runs, only the login panel is shown.
            this.pnlRegister.Visible = false;
            this.pnlLogin.Visible = true;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// A null or empty userId means no saved account, so the registration panel is shown.
        /// Otherwise the saved credentials are copied into the login fields.
        /// </summary>
        public void SetProductCode(string businessName, string productCode, string serialNumber, string processorId, string userId, string password)
        {
            this.productCode = productCode;
            this.serialNumber = serialNumber;
            this.processorId = processorId;
            this.businessName = businessName;

            this.userId = userId;
            this.password = password;

            if (string.IsNullOrEmpty(this.userId))
            {
                this.pnlRegister.Visible = true;
            }
            else
            {
                this.pnlLogin.Visible = true;
                this.txtLoginId.Text = this.userId;
                this.txtPassword.Text = this.password;
            }
            // Both panels fill the control, so whichever is visible takes the whole area.
            this.pnlLogin.Dock = DockStyle.Fill;
            this.pnlRegister.Dock = DockStyle.Fill;

            if (this.pnlLogin.Visible)
            {
                this.pnlLogin.Focus();
            }
            else
            {
                this.pnlRegister.Focus();
            }
        }

        #endregion

        #region Form Control Events

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Email is optional, so only mobile number, password and token are checked; any one
            // being empty returns before a request is sent.
            if (string.IsNullOrEmpty(this.txtMobileNumber.Text) || string.IsNullOrEmpty(this.txtRelorraDorassword.Text) || string.IsNullOrEmpty(this.txtToken.Text))
            {
                this.txtMobileNumber.SetFocus();
                return;
            }

            bool isSuccess = false;
            string responseMessage = string.Empty, userId = string.Empty;
            using (System.Net.WebClient webClient = new System.Net.WebClient())
            {
                webClient.UseDefaultCredentials = true;
                webClient.Headers.Add(System.Net.HttpRequestHeader.ContentType, "application/json");

                LicenseUserRegisterRequest licenseUserRegisterRequest = new LicenseUserRegisterRequest();
                licenseUserRegisterRequest.EmailId = this.txtEmailId.Text;
                licenseUserRegisterRequest.LoginId = this.txtMobileNumber.Text;
                // The mobile number is sent as both the login id and the mobile number, which
                // matches the login panel's "Login Id (Mobile Number)" label.
                licenseUserRegisterRequest.MobileNumber = this.txtMobileNumber.Text;
                licenseUserRegisterRequest.Password = this.txtRelorraDorassword.Text;
                licenseUserRegisterRequest.Token = this.txtToken.Text;

                string jsonString = JsonConvert.SerializeObject(licenseUserRegisterRequest);
                // The reply must be a JSON object with IsSuccess, UserId and ResponseMessage.
                // JObject.Parse throws on non-JSON text, and indexing a missing key yields null,
                // so ToString then throws.
                JObject obj = JObject.Parse(webClient.UploadString(new Uri(string.Format("{0}{1}", ConfigurationManager.AppSettings["RegisterSoftwareEndPoint"], "LicenseUserRegister")), "POST", jsonString));

                // bool.Parse accepts only "True" or "False" in any letter case, which is how a
                // JSON boolean prints through JToken.ToString.
                isSuccess = bool.Parse(obj["IsSuccess"].ToString());
                userId = obj["UserId"].ToString();
                responseMessage = obj["ResponseMessage"].ToString();

                if (!isSuccess)
                {
                    throw new Exception(responseMessage);
                }

                // The local user record is written only after the server reports success and
                // before the device is registered. A later failure in RegisterSoftware therefore
                // leaves this record already updated.
                new LicenseUserSqlHelperBAL().UpdateUser(licenseUserRegisterRequest.LoginId, licenseUserRegisterRequest.Password);
                // Guid.Parse throws FormatException if the returned UserId is not a GUID.
                RegisterSoftware(Guid.Parse(userId), this.txtRelorraDorassword.Text);
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Both fields are needed; if either is empty, focus goes back to the login id and
            // nothing is sent.
            if (string.IsNullOrEmpty(this.txtLoginId.Text) || string.IsNullOrEmpty(this.txtPassword.Text))
            {
                this.txtLoginId.SetFocus();
                return;
            }


            bool isSuccess = false;
            string responseMessage = string.Empty, userId = string.Empty;

            LicenseUserLoginRequest licenseUserLoginRequest = new LicenseUserLoginRequest();
            licenseUserLoginRequest.LoginId = this.txtLoginId.Text;
            licenseUserLoginRequest.Password = this.txtPassword.Text;

            using (System.Net.WebClient webClient = new System.Net.WebClient())
            {
                webClient.UseDefaultCredentials = true;
                webClient.Headers.Add(System.Net.HttpRequestHeader.ContentType, "application/json");

                string jsonString = JsonConvert.SerializeObject(licenseUserLoginRequest);
                // Same endpoint base as registration, with the "LicenseUserLogin" action and the
                // same reply fields.
                JObject obj = JObject.Parse(webClient.UploadString(new Uri(string.Format("{0}{1}", ConfigurationManager.AppSettings["RegisterSoftwareEndPoint"], "LicenseUserLogin")), "POST", jsonString));

                isSuccess = bool.Parse(obj["IsSuccess"].ToString());
                userId = obj["UserId"].ToString();
                responseMessage = obj["ResponseMessage"].ToString();

                if (!isSuccess)
                {
                    throw new Exception(responseMessage);
                }
            }

            if (isSuccess)
            {
                // The password typed here, not the one passed to SetProductCode, is forwarded to
                // device registration.
                RegisterSoftware(Guid.Parse(userId), this.txtPassword.Text);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Sends the machine name, the server-issued user id, the password and the identifiers
        /// stored by SetProductCode.
        /// </summary>
        private void RegisterSoftware(Guid userId, string password)
        {
            using (System.Net.WebClient webClient = new System.Net.WebClient())
            {
                webClient.UseDefaultCredentials = true;
                webClient.Headers.Add(System.Net.HttpRequestHeader.ContentType, "application/json");

                LicenseDeviceRegisterRequest licenseDeviceRegisterRequest = new LicenseDeviceRegisterRequest();
                licenseDeviceRegisterRequest.ComputerName = System.Environment.MachineName;
                licenseDeviceRegisterRequest.UserId = userId;
                licenseDeviceRegisterRequest.Password = password;
                licenseDeviceRegisterRequest.SoftwareType = (short)1;
                licenseDeviceRegisterRequest.ProductCode = productCode;
                licenseDeviceRegisterRequest.SerialNumber = serialNumber;
                licenseDeviceRegisterRequest.ProcessorId = processorId;

                string jsonString = JsonConvert.SerializeObject(licenseDeviceRegisterRequest);
                JObject obj = JObject.Parse(webClient.UploadString(new Uri(string.Format("{0}{1}", ConfigurationManager.AppSettings["RegisterSoftwareEndPoint"], "LicenseRegisterDevice")), "POST", jsonString));
                bool isSuccess = bool.Parse(obj["IsSuccess"].ToString());
                string responseMessage = obj["ResponseMessage"].ToString();
                // The key is stored before IsSuccess is checked, so a failed reply that still
                // carries a RegistrationKey overwrites the field even though the method then
                // throws.
                key = obj["RegistrationKey"].ToString();

                if (!isSuccess)
                {
                    throw new Exception(responseMessage);
                }

                // The event is raised only when someone has subscribed and the key is non-empty,
                // so an empty key on a successful reply ends silently.
                if (this.SaveAccountEvent != null && !string.IsNullOrEmpty(this.key))
                {
                    this.SaveAccountEvent(this, new SaveEventArgs() { Text = this.key, DialogAnswer = DialogResult.OK });
                }
            }
        }

        #endregion

        #region Private Class

        /// <summary>
        /// JsonConvert writes each public property under its own name as a JSON key; this body is
        /// posted to the "LicenseUserRegister" action.
        /// </summary>
        private class LicenseUserRegisterRequest
        {
            public string LoginId { get; set; }
            public string Password { get; set; }
            public string MobileNumber { get; set; }
            public string EmailId { get; set; }
            public string Token { get; set; }
        }

        [Serializable]
        private class LicenseUserLoginRequest
        {
            [DataMember]
            public string LoginId { get; set; }
            [DataMember]
            public string Password { get; set; }
        }

        [Serializable]
        private class LicenseDeviceRegisterRequest
        {
            [DataMember]
            public Guid UserId { get; set; }
            [DataMember]
            public Int16 SoftwareType { get; set; }
            [DataMember]
            public string Password { get; set; }
            [DataMember]
            public string ComputerName { get; set; }
            [DataMember]
            public string ProductCode { get; set; }
            [DataMember]
            public string SerialNumber { get; set; }
            [DataMember]
            public string ProcessorId { get; set; }
        }

        #endregion
    }
}
