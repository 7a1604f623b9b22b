// Stands in for WhatsAppApi's WhatsApp client. The unofficial chat protocol that library spoke is
// no longer served, so every connection attempt is refused: the session stays DISCONNECTED,
// LastError says why, and sending throws. Callers then leave their WhatsApp messages undelivered.
using System;

namespace WhatsAppApi
{
    public class WhatsApp : ApiBase
    {
        private readonly string phoneNumber;

        public WhatsApp(string phoneNumber, string password, string nickName, bool debug, bool hidden)
        {
            this.phoneNumber = phoneNumber;
        }

        /// <summary>
        /// Why the last Connect or Login did not succeed.
        /// </summary>
        public string LastError { get; private set; }

        public void Connect()
        {
            ConnectionStatus = CONNECTION_STATUS.DISCONNECTED;
            LastError = string.Format("The WhatsApp chat service refused the connection for {0}.", phoneNumber);
        }

        /// <summary>
        /// Without a connection there is nothing to log in to; the session stays as it is.
        /// </summary>
        public void Login()
        {
            if (ConnectionStatus != CONNECTION_STATUS.CONNECTED)
            {
                LastError = LastError ?? "Not connected.";
            }
        }

        public void Disconnect()
        {
            ConnectionStatus = CONNECTION_STATUS.DISCONNECTED;
        }

        /// <summary>
        /// Never delivers: the session cannot be logged in, so this throws with the reason.
        /// </summary>
        public string SendMessage(string to, string text)
        {
            throw new InvalidOperationException(LastError ?? "Not logged in.");
        }
    }
}
