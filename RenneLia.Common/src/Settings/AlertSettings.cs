/*
 * Alert settings: on/off flags for SMS, email and WhatsApp, a URL template, and a DeliveryOptions
 * object that the constructor creates so it starts non-null.
 */
namespace RenneLia.Common.Settings
{
    public class AlertSettings
    {
        public AlertSettings()
        {
            this.DeliveryOptions = new DeliveryOptions();
        }
        /// <summary>
        /// Tokens in braces are placeholders for the sender, mobile numbers, key and message text;
        /// nothing in this class fills them in.
        /// </summary>
        public const string DefaultURL = "http://api.msg91.com/api/sendhttp.php?sender={sender}&route=4&mobiles={mobilenumebers}&authkey={key}&country=91&message={message}";
        public bool SMSConfigured { get; set; }

        public bool EmailConfigured { get; set; }

        public bool WhatsAppConfigured { get; set; }

        public DeliveryOptions DeliveryOptions { get; set; }
    }
}
